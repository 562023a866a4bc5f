/*
 * The palette files that the program carries: the colour XAMLs of each theme, put into the
 * program's resources from 006_Client/src/Controls/Themes/PallettedColors/{theme}/.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;

namespace Client.Basic.Basic
{
    public static class PaletteHelper
    {
        /// <summary>The names (lower-cased, as the resources hold them) of the theme's palette files.</summary>
        public static List<string> GetXamls(ref string theme)
        {
            var folder = ("006_Client/src/Controls/Themes/PallettedColors/" + theme + "/").ToLowerInvariant();
            var assembly = typeof(PaletteHelper).Assembly;
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources")))
                return reader.Cast<DictionaryEntry>().Select(T => (string)T.Key).Where(T => T.StartsWith(folder))
                    .Select(T => Path.GetFileNameWithoutExtension(T)).ToList();
        }
    }
}

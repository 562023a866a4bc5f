/*
 * The shared helpers of the components that the login module uses: the file-translate modes, the
 * settings pages and the file types that can be translated.
 */
using Client.Common.Base;
using Client.Controls.Base;

namespace Client.Modules.Components.LocalHelper
{
    public partial class LocalHelper
    {
        /// <summary>How the filestranslate menu translates files.</summary>
        public enum FileTranslateMode
        {
            Basic,
            File,
            Normal,
            WinForm,
        }

        /// <summary>The pages of the settings.</summary>
        public enum LocalSetType
        {
            UI,
            Basic,
        }

        /// <summary>The extensions of the files that can be translated.</summary>
        public static string TranslateFileFormats = ".doc,.docx,.xls,.xlsx,.ppt,.pptx,.bmp,.jpeg,.jpg,.gif,.jfif,.jp2,.png,.tif,.tiff,.txt,.odt,.pdf";

        /// <summary>Asks the main view for the settings, open on the given page.</summary>
        public static void ShowLocalSet(LocalSetType type)
        {
            RaiseViewBase.ShowWithPara("ShowSetting", LangHelper.Language.StringWindow_Settings, type, null);
        }
    }
}

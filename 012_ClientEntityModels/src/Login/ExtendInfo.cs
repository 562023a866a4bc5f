using System;
using System.Collections.Generic;

namespace Client.EntityModels.Login
{
    /// <summary>Lookups keyed by program version.</summary>
    public class ExtendInfo
    {
        /// <summary>The Pro edition's domain chosen, by edition.</summary>
        public Dictionary<string, int> DVersionToGuids { get; set; } = new Dictionary<string, int>();
        public Dictionary<string, List<PaletteModel>> DVersionToThemes { get; set; }
    }
}

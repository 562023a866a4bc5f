using System;
using System.Collections.Generic;

namespace Client.EntityModels.Login
{
    /// <summary>Lookups keyed by program version.</summary>
    public class ExtendInfo
    {
        public Dictionary<string, Guid> DVersionToGuids { get; set; }
        public Dictionary<string, List<PaletteModel>> DVersionToThemes { get; set; }
    }
}

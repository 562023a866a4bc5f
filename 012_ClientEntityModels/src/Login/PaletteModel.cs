/*
 * Plain data holder with six settable properties and no logic; every property starts at its
 * default, false or null.
 */
namespace Client.EntityModels.Login
{
    /// <summary>A colour palette of a theme.</summary>
    public class PaletteModel
    {
        public bool IsCustom { get; set; }
        public bool IsChecked { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
        public string CurrentName { get; set; }
        public string CoreColor { get; set; }
    }
}

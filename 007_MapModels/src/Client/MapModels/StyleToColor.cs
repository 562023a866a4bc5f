using Client.EntityModels.Login;
using System.Collections.Generic;

namespace Client.MapModels
{
    /// <summary>A theme with its colour sets, as a user's ThemeColors row keeps them; the checked ones are in use.</summary>
    public class StyleToColor
    {
        public string StyleName { get; set; }
        public bool IsChecked { get; set; }
        public List<PaletteModel> ColorNames { get; set; }
    }
}

namespace Client.MapModels
{
    /// <summary>One colour of a palette: the palette's colour name and its value as text (#AARRGGBB).</summary>
    public class BrushModel
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}

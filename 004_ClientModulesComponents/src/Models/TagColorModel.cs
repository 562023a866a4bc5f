namespace Client.Modules.Components.Models
{
    /// <summary>A colour the tags of the file libraries are drawn in, as an element's style gives it (#AARRGGBB).</summary>
    public class TagColorModel
    {
        public TagColorModel(string backgroundBrush)
        {
            Style = new TagStyle { BackgroundBrush = backgroundBrush };
        }

        public TagStyle Style { get; }

        public class TagStyle
        {
            public string BackgroundBrush { get; set; }
        }
    }
}

namespace Core.Model
{
    /// <summary>
    /// How the server lays out both languages in a translated document (None: the translation
    /// only). The settings and the translation read a layout by its name, so each name is its own
    /// value.
    /// </summary>
    public enum EBilingualType
    {
        None,
        CrossParagraphAndSourceFirst,
        CrossParagraphAndDestinationFirst,
        CrossSentenceAndSourceFirst,
        CrossSentenceAndDestinationFirst,
        CrossPageAndSourceFirst,
        CrossPageAndDestinationFirst,
        OnlySourceLang,
        OnlyDestinationLang,
        Bilingual,
    }
}

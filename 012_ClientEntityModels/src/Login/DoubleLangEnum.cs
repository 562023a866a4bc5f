namespace Client.EntityModels.Login
{
    /// <summary>
    /// How a translated document shows both languages. The callers name the same layouts in
    /// several ways; each name of one layout has that layout's value.
    /// </summary>
    public enum DoubleLangEnum
    {
        None = 0,
        CloseDuiLang = None,
        CloseDoubleLang = None,
        Disable = None,
        NotDoubleShow = None,
        No = None,

        CrossParagraphAndSourceFirst = 1,
        BeforeParagraph = CrossParagraphAndSourceFirst,
        CrossParagraph_Sentence_First_Begin_A = CrossParagraphAndSourceFirst,
        BilingualParagraph = CrossParagraphAndSourceFirst,
        BeforeTrans = CrossParagraphAndSourceFirst,
        Yes = CrossParagraphAndSourceFirst,

        CrossParagraphAndDestinationFirst = 2,
        AfterParagraph = CrossParagraphAndDestinationFirst,
        CrossParagraph_Sentence_First_Begin_B = CrossParagraphAndDestinationFirst,
        BilingualReverseParagraph = CrossParagraphAndDestinationFirst,

        CrossSentenceAndSourceFirst = 3,
        BeforeSentence = CrossSentenceAndSourceFirst,
        CrossSentence_First_Begin_A = CrossSentenceAndSourceFirst,
        BilingualSentence = CrossSentenceAndSourceFirst,

        CrossSentenceAndDestinationFirst = 4,
        AfterSentence = CrossSentenceAndDestinationFirst,
        CrossSentence_First_Begin_B = CrossSentenceAndDestinationFirst,
        BilingualReverseSentence = CrossSentenceAndDestinationFirst,

        CrossPageAndSourceFirst = 5,
        BeforePage = CrossPageAndSourceFirst,
        CrossPage_First_Begin_A = CrossPageAndSourceFirst,

        CrossPageAndDestinationFirst = 6,
        AfterPage = CrossPageAndDestinationFirst,
        CrossPage_First_Begin_B = CrossPageAndDestinationFirst,

        OnlySourceLang = 7,
        OnlyOriginal = OnlySourceLang,

        OnlyDestinationLang = 8,
        OnlyTarget = OnlyDestinationLang,

        OnlyBilingual = 9,

        KRCIE = 10,
        OWN,
        ICIBA,
        ICIBAOWN,
        KRCIEOWN,
        ICIBAKRCIE,
        ICIBAKRCIEOWN,
    }
}

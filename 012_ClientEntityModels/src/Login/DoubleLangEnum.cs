namespace Client.EntityModels.Login
{
    /// <summary>
    /// How a translated document shows both languages. The layouts that the menus, the settings and
    /// the translation use are the first ten names (CloseDoubleLang is off); callers use those
    /// names, because the code also reads a layout by its name (ToString). The other names are the
    /// bilingual dictionaries of the memories (KRCIE...) and names that older callers used.
    /// </summary>
    public enum DoubleLangEnum
    {
        CloseDoubleLang = 0,
        BeforeParagraph,
        AfterParagraph,
        BeforeSentence,
        AfterSentence,
        BeforePage,
        AfterPage,
        OnlySourceLang,
        OnlyDestinationLang,
        OnlyBilingual,

        KRCIE,
        OWN,
        ICIBA,
        ICIBAOWN,
        KRCIEOWN,
        ICIBAKRCIE,
        ICIBAKRCIEOWN,

        None,
        CloseDuiLang,
        Disable,
        NotDoubleShow,
        No,
        Yes,
        BeforeTrans,
        CrossParagraphAndSourceFirst,
        CrossParagraphAndDestinationFirst,
        CrossSentenceAndSourceFirst,
        CrossSentenceAndDestinationFirst,
        CrossPageAndSourceFirst,
        CrossPageAndDestinationFirst,
        CrossParagraph_Sentence_First_Begin_A,
        CrossParagraph_Sentence_First_Begin_B,
        CrossSentence_First_Begin_A,
        CrossSentence_First_Begin_B,
        CrossPage_First_Begin_A,
        CrossPage_First_Begin_B,
        BilingualParagraph,
        BilingualReverseParagraph,
        BilingualSentence,
        BilingualReverseSentence,
        OnlyOriginal,
        OnlyTarget,
    }
}

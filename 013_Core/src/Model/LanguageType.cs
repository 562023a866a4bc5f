namespace Core.Model
{
    /// <summary>
    /// The languages. The lower-case names are the language codes of the flags (a flag's LangCode,
    /// its pictures and its StringFlags_ text); the first twelve are the default languages, the
    /// first two the default source and target. The other names are distinct members, so that each
    /// gives its own name back.
    /// </summary>
    public enum LanguageType
    {
        zs,
        en,
        zt,
        ko,
        th,
        ja,
        fr,
        de,
        ru,
        es,
        pt,
        ar,
        be,
        bg,
        bo,
        cs,
        da,
        el,
        fa,
        fi,
        he,
        hi,
        id,
        it,
        km,
        lo,
        mn,
        ms,
        my,
        nl,
        no,
        pl,
        sr,
        ta,
        tr,
        ug,
        ur,
        vi,

        /// <summary>The codes of the offline editions.</summary>
        BO,
        UG,
        MG,
        PT,

        Auto,
        SourceLanguage,
        Undefined,

        English,
        Korean,
        Thai,
        Chinese,
        ChineseSimplified,
        SimpleChinese,
        SimplifiedChinese,
        TraditionalChinese,
        ZH_CN,
        zh_CN,
    }
}

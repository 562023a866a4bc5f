namespace Client.Base.LanguageManager
{
    /// <summary>
    /// 项目
    /// </summary>
    public enum AppType
    {
        None,

        /// <summary>
        /// TELBEZO2
        /// </summary>
        TELBEZO2,

        /// <summary>
        /// TELBEZO3
        /// </summary>
        TELBEZO3,

        /// <summary>
        /// 智译
        /// </summary>
        Idea,

        SG,

        /// <summary>
        /// 基于TELBEZO
        /// </summary>
        BasedTelbezo,

        Wh,

        Client,

        PhoneClient
    }
}

namespace Client.Base.Base
{
    /// <summary>
    /// 翻译错误时的错误码
    /// </summary>
    public enum TranslateErrorCode
    {
        /// <summary>
        /// 检测不到该语言已安装至当前系统内
        /// </summary>
        StringError_DetectNotLanguageInUserLanguages,

        /// <summary>
        /// 文件类型不支持
        /// </summary>
        StringError_FileTypeIsNotSupportedException,

        /// <summary>
        /// 文件没有内容
        /// </summary>
        StringError_FileHasNoWordsException,

        /// <summary>
        /// 账户已过期
        /// </summary>
        StringError_DueDateIsExpiredException,

        /// <summary>
        /// 文件处理错误
        /// </summary>
        StringError_DocumentHandlingException,

        /// <summary>
        /// 不支持Ocr
        /// </summary>
        StringError_NotSupportOcrException,

        /// <summary>
        /// Pdf文件处理错误
        /// </summary>
        StringError_PdfOperateException,

        /// <summary>
        /// 源语言错误
        /// </summary>
        StringError_SourceLanguageIsWrongException,

        /// <summary>
        /// 翻译超时
        /// </summary>
        StringError_TranslateTimeOut,

        /// <summary>
        /// 账户点数不足
        /// </summary>
        StringError_WordsIsNotEnoughException,

        /// <summary>
        /// Pdf已加密
        /// </summary>
        StringError_PdfIsEncryptedException,

        /// <summary>
        /// Session不存在
        /// </summary>
        StringError_SessionDoNotExistException,

        /// <summary>
        /// 用户未登录
        /// </summary>
        StringError_UserNotLoginedException,

        /// <summary>
        /// WCF超时时
        /// </summary>
        StringError_WcfTimeOut,

        /// <summary>
        /// WCF异常
        /// </summary>
        StringError_FaultException,

        /// <summary>
        ///源语言与目标语言不对应
        /// </summary>
        StringView_SourceAndTargetIsNotBeSame
    }
}

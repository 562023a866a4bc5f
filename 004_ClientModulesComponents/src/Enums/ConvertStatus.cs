/*
 * Lists the states a conversion job can be in, each with a Description attribute holding its
 * Chinese display label.
 */
namespace Client.Modules.Components.Enums
{
    public enum ConvertStatus
    {
        [System.ComponentModel.Description("不可用")]
        UnUsed = 0,

        [System.ComponentModel.Description("待转换")]
        Waiting = 1,

        /// <summary>
        /// 准备转换
        /// </summary>
        [System.ComponentModel.Description("排队中")]
        ReadyToConvert = 2,

        [System.ComponentModel.Description("已完成")]
        Successed = 3,

        [System.ComponentModel.Description("已中止")]
        Canceled = 4,

        /// <summary>
        /// Values are numbered explicitly, and numeric order does not follow the order of work:
        /// Processing is 5, after Successed 3 and Canceled 4.
        /// </summary>
        [System.ComponentModel.Description("转换中")]
        Processing = 5,

        [System.ComponentModel.Description("转换失败")]
        Failed = 6,

        [System.ComponentModel.Description("取消中")]
        Canceling = 7,

        [System.ComponentModel.Description("无需解密")]
        NoDecrpt = 8
    }
}

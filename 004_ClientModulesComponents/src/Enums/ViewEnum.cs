/*
 * Names the tool views; only some members carry a Description label.
 */
namespace Client.Modules.Components.Enums
{
    public enum ViewEnum
    {
        [System.ComponentModel.Description("PDF文件转换")]
        PdfConvertView,

        [System.ComponentModel.Description("转换为PDF")]
        OfficeToPdfView,

        [System.ComponentModel.Description("PDF合并/拆分")]
        PdfCombinedSplitView,
        /// <summary>
        /// Members are numbered by position, so adding one shifts every later value; these two have
        /// no Description and are 3 and 4.
        /// </summary>
        PdfCombinedView,
        PdfSplitView,

        [System.ComponentModel.Description("可编辑PDF转图")]
        EditableToNotView,

        [System.ComponentModel.Description("PDF旋转")]
        PdfRotateView,

        [System.ComponentModel.Description("PDF提取/删除")]
        PdfExtractView,

        [System.ComponentModel.Description("PDF加密/解密")]
        PdfCryptoView,
        /// <summary>
        /// These also have no Description and are 9 and 10; WordCombinedView and WordSplitView are
        /// 12 and 13.
        /// </summary>
        PdfEncrptView,
        PdfDecrptView,

        [System.ComponentModel.Description("Word合并/拆分")]
        WordCombinedSplitView,
        WordCombinedView,
        WordSplitView,

        [System.ComponentModel.Description("小工具文件分析")]
        FileAnalysisView
    }
}

using System;

namespace Client.Modules.Components.LocalHelper
{
    /// <summary>A row of the word-count workbook; the order of the properties is the order of its columns.</summary>
    public class DetailModel
    {
        public int 序号 { get; set; }
        public string 文件名 { get; set; }
        public string 文件名中文译名 { get; set; }
        public string 语种 { get; set; }
        public long 页数 { get; set; }
        public long 文件字符数 { get; set; }
        public long 文件字数 { get; set; }
        public string 文件类型 { get; set; }
        public DateTime? 文件创建日期 { get; set; }
        public DateTime? 文件修改日期 { get; set; }
        public string 文件存放地址 { get; set; }
    }
}

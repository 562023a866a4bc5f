/*
 * Holds one file's analysis results for display: its type, name, folder, size text, page count,
 * language and character and word counts. Each property stores the value in a backing field and
 * then raises a change notification named by a string literal, which must stay equal to the
 * property name. Nothing here checks or derives values, so whoever produces the analysis fills
 * every field.
 */
using Core.Model;

namespace Client.Modules.Components.Models
{
    public class FileAnalysisModel : ConvertModel
    {
        private FileAnalysisType _FileAnalysisType;
        /// <summary>
        /// 文件类型
        /// </summary>
        public FileAnalysisType FileAnalysisType
        {
            get { return _FileAnalysisType; }
            set
            {
                _FileAnalysisType = value;
                RaisePropertyChanged("FileAnalysisType");
            }
        }
        
        /// <summary>
        /// 文件名(中文)
        /// </summary>
        private string _FileNameCN;

        public string FileNameCN
        {
            get { return _FileNameCN; }
            set
            {
                _FileNameCN = value;
                RaisePropertyChanged("FileNameCN");
            }
        }
        
        /// <summary>
        /// 文件目录
        /// </summary>
        private string _DirName;

        public string DirName
        {
            get { return _DirName; }
            set
            {
                _DirName = value;
                RaisePropertyChanged("DirName");
            }
        }

        /// <summary>
        /// 文件大小
        /// </summary>
        private string _Size;
        /// <summary>
        /// Size is kept as text, so it is shown exactly as given and is not formatted here.
        /// </summary>
        public string Size
        {
            get { return _Size; }
            set { _Size = value; RaisePropertyChanged("Size"); }
        }

        /// <summary>
        /// 页数
        /// </summary>
        private int _Pages;
        public int Pages
        {
            get { return _Pages; }
            set { _Pages = value; RaisePropertyChanged("Pages"); }
        }

        /// <summary>
        /// The field starts as LanguageType.Undefined, so a newly created model reports that value
        /// until a language is assigned.
        /// </summary>
        private LanguageType _Language = LanguageType.Undefined;
        /// <summary>
        /// 语言
        /// </summary>
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; RaisePropertyChanged("Language"); }
        }
       
        /// <summary>
        /// 不计空格符字数
        /// </summary>
        private long _CharsCountWithoutSpace;
        /// <summary>
        /// 字符数
        /// </summary>
        public long CharsCountWithoutSpace
        {
            get { return _CharsCountWithoutSpace; }
            // The counts are long, so very large documents stay within range where int could
            // overflow.
            set { _CharsCountWithoutSpace = value; RaisePropertyChanged("CharsCountWithoutSpace"); }
        }

        private long _WordsCountCN;
        /// <summary>
        /// 中文词数
        /// </summary>
        public long WordsCountCN
        {
            get { return _WordsCountCN; }
            set { _WordsCountCN = value; RaisePropertyChanged("WordsCountCN"); }
        }

        private long _WordsCountEN;
        /// <summary>
        /// 英文词数
        /// </summary>
        public long WordsCountEN
        {
            get { return _WordsCountEN; }
            set { _WordsCountEN = value; RaisePropertyChanged("WordsCountEN"); }
        }

        private long _WordsCountInAll;
        /// <summary>
        /// 合计词数
        /// </summary>
        public long WordsCountInAll
        {
            get { return _WordsCountInAll; }
            // This total is stored on its own and is not computed from WordsCountCN and
            // WordsCountEN, so the code that sets these values must keep them consistent.
            set { _WordsCountInAll = value; RaisePropertyChanged("WordsCountInAll"); }
        }
    }
}

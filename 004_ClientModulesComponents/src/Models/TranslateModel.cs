using Client.Base.ModelBase;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;

namespace Client.Modules.Components.Models
{
    /// <summary>A file to translate with its options, as the file translation lists it.</summary>
    public class TranslateModel : ModelBase
    {
        private int _Index;
        /// <summary>The position in the list shown (from 1), or in the batch (from 0).</summary>
        public int Index
        {
            get { return _Index; }
            set { SetProperty(ref _Index, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        private string _SecretLevel;
        /// <summary>The name of the file's secret level (Client.Controls.Base.SecretLevel), empty while none is set.</summary>
        public string SecretLevel
        {
            get { return _SecretLevel; }
            set { SetProperty(ref _SecretLevel, value); }
        }

        public string SourcePath { get; set; }

        /// <summary>The folder the translated file goes to.</summary>
        public string TargetPath { get; set; }

        /// <summary>Whether the server finds the source language itself.</summary>
        public bool IsDetectSource { get; set; }

        public string SourceLang { get; set; }

        public string TargetLang { get; set; }

        /// <summary>A name of Core.Model.TranslateMode.</summary>
        public string TranslateMode { get; set; }

        /// <summary>A name of Core.Model.EBilingualType.</summary>
        public string DoubleLangType { get; set; }

        /// <summary>Pages a part when the file is split (null: not split).</summary>
        public int? SplitPages { get; set; }

        public SplitOutputType OutputType { get; set; }

        public TransFileType StartFileType { get; set; }
    }
}

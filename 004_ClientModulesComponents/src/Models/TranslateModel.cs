using Client.Base.ModelBase;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using System.Windows.Input;

namespace Client.Modules.Components.Models
{
    /// <summary>
    /// A file to translate with its options, as the file translation lists it: the languages (flag
    /// codes), the bilingual layout (an EBilingualType name), the mode (NormalMode, ExactMode,
    /// OCRMode), the split, the output, the secret level, and the state and result of its
    /// translation.
    /// </summary>
    public class TranslateModel : ModelBase
    {
        /// <summary>The position in the list shown (from 1), or in the batch (from 0).</summary>
        public int Index { get => _Index; set => SetProperty(ref _Index, value); }
        private int _Index;

        public bool IsChecked { get => _IsChecked; set => SetProperty(ref _IsChecked, value); }
        private bool _IsChecked;

        public string SourcePath { get; set; }

        /// <summary>The folder the ball translates the file into; in the file translation list, the translated file once there is one.</summary>
        public string TargetPath { get => _TargetPath; set => SetProperty(ref _TargetPath, value); }
        private string _TargetPath;

        /// <summary>The folder the translation goes to.</summary>
        public string TranslateDir { get; set; }

        public TransFileType StartFileType { get; set; }

        public TransFileType CompleteFileType { get => _CompleteFileType; set => SetProperty(ref _CompleteFileType, value); }
        private TransFileType _CompleteFileType;

        public string SourceLang { get => _SourceLang; set => SetProperty(ref _SourceLang, value); }
        private string _SourceLang;

        public string TargetLang { get => _TargetLang; set => SetProperty(ref _TargetLang, value); }
        private string _TargetLang;

        public bool IsDetectSource { get; set; }

        public bool IsCountinueTransWhenDetectSourceWrong { get; set; }

        public string DoubleLangType { get => _DoubleLangType; set => SetProperty(ref _DoubleLangType, value); }
        private string _DoubleLangType;

        public string TranslateMode { get => _TranslateMode; set => SetProperty(ref _TranslateMode, value); }
        private string _TranslateMode;

        /// <summary>Whether the file may be split before it is translated, into PreSplitCount parts.</summary>
        public bool IsPreSplit { get; set; }

        public int PreSplitCount { get; set; } = 2;

        /// <summary>The parts the file is split into (null: not split).</summary>
        public int? SplitPages { get => _SplitPages; set => SetProperty(ref _SplitPages, value); }
        private int? _SplitPages;

        /// <summary>Whether the output type applies (PDFs and images).</summary>
        public bool IsOutput { get; set; }

        public SplitOutputType OutputType { get => _OutputType; set => SetProperty(ref _OutputType, value); }
        private SplitOutputType _OutputType;

        public OutputDirType OutputDirType { get => _OutputDirType; set => SetProperty(ref _OutputDirType, value); }
        private OutputDirType _OutputDirType;

        /// <summary>Whether its options differ from the ones the list shows for all.</summary>
        public bool IsRecentEdit { get => _IsRecentEdit; set => SetProperty(ref _IsRecentEdit, value); }
        private bool _IsRecentEdit;

        public string SecretLevel { get => _SecretLevel; set => SetProperty(ref _SecretLevel, value); }
        private string _SecretLevel;

        public bool HasChilds { get; set; }

        public TranslateStatus Status { get => _Status; set => SetProperty(ref _Status, value); }
        private TranslateStatus _Status;

        public TranslateCompleteStatus CompleteStatus { get => _CompleteStatus; set => SetProperty(ref _CompleteStatus, value); }
        private TranslateCompleteStatus _CompleteStatus;

        public bool IsComplete { get => _IsComplete; set => SetProperty(ref _IsComplete, value); }
        private bool _IsComplete;

        public double Percent { get => _Percent; set => SetProperty(ref _Percent, value); }
        private double _Percent;

        /// <summary>Whether it is translated in parts: the part done (CurrentSplitIndex) of TotalSplitCount.</summary>
        public bool IsSplit { get => _IsSplit; set => SetProperty(ref _IsSplit, value); }
        private bool _IsSplit;

        public int CurrentSplitIndex { get => _CurrentSplitIndex; set => SetProperty(ref _CurrentSplitIndex, value); }
        private int _CurrentSplitIndex;

        public int TotalSplitCount { get => _TotalSplitCount; set => SetProperty(ref _TotalSplitCount, value); }
        private int _TotalSplitCount;

        /// <summary>What failed; the count of checked files of its type in the list of types.</summary>
        public string Message { get => _Message; set => SetProperty(ref _Message, value); }
        private string _Message;

        public ICommand CancelCommand { get => _CancelCommand; set => SetProperty(ref _CancelCommand, value); }
        private ICommand _CancelCommand;
    }
}

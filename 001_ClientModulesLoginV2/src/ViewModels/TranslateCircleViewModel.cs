/*
 * The translating ball's state: the percent it shows (PercentUIModel, from the view's Percent) and,
 * while a split file is translated, which part of how many is under way.
 */
using Client.Common.ViewModel;
using Client.Controls.Base;

namespace Client.Modules.LoginV2.ViewModels
{
    public class TranslateCircleViewModel : ViewModelBase
    {
        private UIPercentModel _PercentUIModel;
        public UIPercentModel PercentUIModel
        {
            get { return _PercentUIModel; }
            set { SetProperty(ref _PercentUIModel, value); }
        }

        private int _SplitCount;
        /// <summary>The parts of the file being translated (1: not split).</summary>
        public int SplitCount
        {
            get { return _SplitCount; }
            set { SetProperty(ref _SplitCount, value); }
        }

        private int _SplitIndex;
        /// <summary>The parts translated so far.</summary>
        public int SplitIndex
        {
            get { return _SplitIndex; }
            set { SetProperty(ref _SplitIndex, value); }
        }

        /// <summary>Tells that the file is split and translated part by part, and how far it is.</summary>
        public void ShowAutoSplitMessage()
        {
            RequestViewHelper.Info($"{LangHelper.Language.StringView_AutoSplit}: {SplitIndex}/{SplitCount}");
        }
    }
}

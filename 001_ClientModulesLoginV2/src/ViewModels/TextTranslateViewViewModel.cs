/*
 * The text translation window's state: whether it is shown (IsActive, which the texttranslate
 * menu turns) and the wish to put the caret at the end of the source text when it comes up. The
 * translation of the typed text comes with the translation views.
 */
using Client.Common.ViewModel;

namespace Client.Modules.LoginV2.ViewModels
{
    public class TextTranslateViewViewModel : ViewModelBase
    {
        private bool _IsActive;
        /// <summary>The window is shown.</summary>
        public bool IsActive
        {
            get { return _IsActive; }
            set { SetProperty(ref _IsActive, value); }
        }

        private bool _IsSetSourceLastCaret;
        /// <summary>Set: the caret goes to the end of the source text.</summary>
        public bool IsSetSourceLastCaret
        {
            get { return _IsSetSourceLastCaret; }
            set { _IsSetSourceLastCaret = value; RaisePropertyChanged(); }
        }

        private string _SourceText;
        public string SourceText
        {
            get { return _SourceText; }
            set { SetProperty(ref _SourceText, value); }
        }
    }
}

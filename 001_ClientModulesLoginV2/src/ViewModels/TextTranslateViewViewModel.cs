/*
 * The text translation window's state: whether it is shown (IsActive, which the texttranslate
 * menu turns) and the wish to put the caret at the end of the source text when it comes up.
 * TranslateCommand translates the typed text through the server, from the user's source language
 * into the target language (the ball's flags).
 */
using Client.Common;
using Client.Common.ViewModel;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.Model;
using System.Linq;
using System.Windows.Input;

namespace Client.Modules.LoginV2.ViewModels
{
    public class TextTranslateViewViewModel : ViewModelBase
    {
        public TextTranslateViewViewModel()
        {
            TranslateCommand = new RelayCommand(async () =>
            {
                var source = CacheService.Current.Flags.FirstOrDefault(T => T.IsSourceLang).LangCode;
                var target = CacheService.Current.IsOffVersion ? LanguageType.Auto.ToString() : CacheService.Current.Flags.FirstOrDefault(T => T.IsTargetLang).LangCode;
                TargetText = await this.ExecuteRequestAsync(ClientManager.TranslateTextAsync(SourceText, source.ToEnum<LanguageType>(), target.ToEnum<LanguageType>()), nameof(ClientManager.TranslateTextAsync), null, true);
            }, () => !string.IsNullOrWhiteSpace(SourceText));
        }

        public ICommand TranslateCommand { get; set; }

        private string _TargetText;
        /// <summary>The translation of SourceText.</summary>
        public string TargetText
        {
            get { return _TargetText; }
            set { SetProperty(ref _TargetText, value); }
        }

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

/*
 * The floating ball's menu after the login (MainMenu): whether the menu shows (IsShowMenu, from
 * the ball's click or hover) and is spread out, which language list is open beside it, and the
 * translated file it shows. ToTranslateCommand starts a translation of the files it is given: the
 * ball turns into the translating circle (UIModel, which the menu's TpBehaviour hands to the ball).
 */
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using Client.Modules.Components.Models;
using Client.Service.StaticService;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Client.Modules.LoginV2.ViewModels
{
    public class MainMenuViewModel : ViewModelBase
    {
        /// <summary>Where the next translation comes from; set before ToTranslateCommand runs.</summary>
        public FromTranslateType _FromTranslateType;

        public MainMenuViewModel()
        {
            ToTranslateCommand = new RelayCommand(pars =>
            {
                CacheService.Current.IsBatchTranslate = pars is IEnumerable<TranslateModel> models ? models.Count() > 1 : pars is ValueTuple<string[], LanguageType, LanguageType>;
                // the files translation window hands its files with their options (OutSide)
                var from = _FromTranslateType == FromTranslateType.FromFileTransCommand ? FromTranslateType.OutSide : _FromTranslateType;
                UIModel = new UITransModel { FromTranslateType = from, Pars = pars };
            });
        }

        public ICommand ToTranslateCommand { get; set; }

        private UIModel _UIModel;
        /// <summary>What the ball shows next.</summary>
        public UIModel UIModel
        {
            get { return _UIModel; }
            set { SetProperty(ref _UIModel, value); }
        }

        private TransFileType? _FileType;
        /// <summary>The type of the translated file the ball shows.</summary>
        public TransFileType? FileType
        {
            get { return _FileType; }
            set { SetProperty(ref _FileType, value); }
        }

        private bool _IsHasFile;
        /// <summary>The ball shows a translated file, which a click opens.</summary>
        public bool IsHasFile
        {
            get { return _IsHasFile; }
            set { SetProperty(ref _IsHasFile, value); }
        }

        private bool _IsShowMenu;
        public bool IsShowMenu
        {
            get { return _IsShowMenu; }
            set { SetProperty(ref _IsShowMenu, value); }
        }

        private bool _IsExpandMenu;
        /// <summary>The menu's parts are spread out around the ball.</summary>
        public bool IsExpandMenu
        {
            get { return _IsExpandMenu; }
            set { SetProperty(ref _IsExpandMenu, value); }
        }

        private bool _IsExpandLeft;
        /// <summary>The source languages' list is open.</summary>
        public bool IsExpandLeft
        {
            get { return _IsExpandLeft; }
            set { SetProperty(ref _IsExpandLeft, value); }
        }

        private bool _IsExpandRight;
        /// <summary>The target languages' list is open.</summary>
        public bool IsExpandRight
        {
            get { return _IsExpandRight; }
            set { SetProperty(ref _IsExpandRight, value); }
        }

        private bool _IsOffClickFromLR;
        /// <summary>The offline edition's language part was clicked, not the ball.</summary>
        public bool IsOffClickFromLR
        {
            get { return _IsOffClickFromLR; }
            set { SetProperty(ref _IsOffClickFromLR, value); }
        }
    }
}

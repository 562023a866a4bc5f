/*
 * Code-behind for a WPF view that prepares a file translation and shows its progress. When loaded,
 * it subscribes to two aggregator messages and reads the UITransModel held by the TpBehaviour
 * transition presenter. It then turns that model's payload into the view model's
 * PreparedTranslateModels list and calls VM.Loaded. The payload may be one TranslateModel, a list
 * of them, or a tuple of paths and languages. Missing settings are taken from
 * StaticService.CacheService.Current. The Percent dependency property forwards progress text into
 * the view model, and unloading calls the view model's UnLoadedAction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Client.Common;
using Client.Common.Base;
using Client.Common.Transition;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Modules.LoginV2.ViewModels;
using Client.Service.WcfService;
using Core.Model;
using Lib.Log;
using StaticService = Client.Service.StaticService;

// ReSharper disable once CheckNamespace
namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// TranslateCircle.xaml 的交互逻辑
    /// </summary>
    public partial class TranslateCircle
    {
        public string Percent
        {
            // Percent is stored as a string and is passed on to the view model by the change
            // callback of PercentProperty.
            get => (string) GetValue(PercentProperty);
            set => SetValue(PercentProperty, value);
        }

        public static readonly DependencyProperty PercentProperty = DependencyProperty.Register(
            "Percent", typeof(string), typeof(TranslateCircle), new PropertyMetadata(default(string),
                (sender, e) =>
                {
                    // A null new value is ignored, so the last UIPercentModel stays in place.
                    // Otherwise a new UIPercentModel is built on each change. The DataContext must
                    // be a TranslateCircleViewModel; any other context makes the cast yield null
                    // and the assignment throw.
                    if (e.NewValue != null)
                    {
                        (((TranslateCircle) sender).DataContext as TranslateCircleViewModel).PercentUIModel =
                            new UIPercentModel {Percent = e.NewValue.ToString()};
                    }
                }));

        public bool IsHasFile
        {
            get => (bool) GetValue(IsHasFileProperty);
            set => SetValue(IsHasFileProperty, value);
        }

        /// <summary>
        /// Registered with a default of false and a change callback that has no body.
        /// </summary>
        public static readonly DependencyProperty IsHasFileProperty = DependencyProperty.Register(
            "IsHasFile", typeof(bool), typeof(TranslateCircle), new PropertyMetadata(false, (sender, e) =>
            {
            }));


        public TranslateCircle()
        {
            this.InitializeComponent();
            // Both handlers are attached once here, but Loaded can fire again if the control is
            // re-added to the tree, and each firing runs Init again.
            Loaded += TranslateCircle_Loaded;
            Unloaded += TranslateCircle_Unloaded;
        }


        private void TranslateCircle_Unloaded(object sender, RoutedEventArgs e)
        {
            Log.Info("TranslateCircle_Unloaded!");

            if (DataContext is TranslateViewModel vm)
            {
                // Only a TranslateViewModel context receives the unload call; any other context is
                // left alone.
                vm.UnLoadedAction();
            }
        }

        /// <summary>
        /// The branches in Init declare locals with this same name, which hide this field, so the
        /// field keeps its initial empty string.
        /// </summary>
        private string userDirTranslated = string.Empty;

        private async void Init()
        {
            // The subscription token is stored by ref in the view model's SubscriptionTokens. The
            // DataContext must therefore be a ViewModelBase before Init runs, or the cast yields
            // null.
            MessageEventExtessions.Register(
                EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe("UpdateTranslatePercent",
                    Arg =>
                    {
                        // Messages arriving after the DataContext is cleared are dropped.
                        if (DataContext == null) return;
                        Handle(Arg);
                    }, true),
                ref (DataContext as ViewModelBase).SubscriptionTokens);

            MessageEventExtessions.Register(
                EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe("UpdateAniEnabled",
                    Arg => { IsZeroChanged(); }, true),
                ref (DataContext as ViewModelBase).SubscriptionTokens);

            /* TransitionPresenter Content 绑定的负责存储数据的 OnPropertyChanged */
            TransitionPresenter tp = TpBehaviour.TransitionPresenter as TransitionPresenter;
            var data = tp.Content as UITransModel;
            // Nothing is rebuilt or restarted when the presenter's view model already reports
            // IsTranslating, or when the presenter content is not a UITransModel.
            if (data != null && !(tp.DataContext as ViewModelBase).IsTranslating)
            {
                /*将所有待翻译的列表存储到VM中*/
                if (DataContext is TranslateViewModel VM)
                {
                    VM.FromTranslateType = data.FromTranslateType;
                    // OutSide payloads are used as they are. A lone TranslateModel is wrapped in a
                    // one-item list, while a List<TranslateModel> is assigned directly. Any other
                    // payload leaves PreparedTranslateModels unchanged, and VM.Loaded still runs.
                    if (data.FromTranslateType == FromTranslateType.OutSide) /*如果是从外部传来的 数据已经处理好*/
                    {
                        if (data.Pars is TranslateModel m)
                        {
                            VM.PreparedTranslateModels = new List<TranslateModel> {m};
                        }
                        else if (data.Pars is List<TranslateModel> multiFiles)
                        {
                            VM.PreparedTranslateModels = multiFiles;
                        }

                        VM.Loaded();
                    }
                    else
                    {
                        // The bilingual layout and translate mode are taken from the cache as enum
                        // names, so the models carry strings such as "Normal" rather than enum
                        // values.
                        var _EBilingualType = GetEBilingualType().ToString();
                        var _TranslateMode = GetTranslateMode().ToString();
                        // ToEnum parses the cached file type name into a SplitOutputType.
                        var _OutputType =
                            StaticService.CacheService.Current.TranslateSelectFileType.ToString().ToEnum<SplitOutputType>();
                        /*当批量切分时不切分*/
                        var _SplitPages = !StaticService.CacheService.Current.IsBatchTranslate
                            ? StaticService.CacheService.Current.SplitPages
                            : default(int?);
                        // Held at false, so single-file models get IsDetectSource true, and the
                        // list and string-array branches get false.
                        var _IsDetectSrcLanguage = false;
                        var Pars = data.Pars;

                        if (Pars is TranslateModel model)
                        {
                            // The output folder for every branch except the tuple with an explicit
                            // target path comes from the "TranslatePath" entry of the local
                            // dictionary table.
                            var userDirTranslated = LocalClientService.GetDicStrsTableData("TranslatePath");

                            // At least one flag must be marked as source language. With none,
                            // FirstOrDefault returns null and reading LangCode throws.
                            var sourceLang = StaticService.CacheService.Current.Flags.FirstOrDefault(T => T.IsSourceLang)
                                .LangCode;
                            // The offline version always sends Auto as target. Otherwise the first
                            // target-marked flag supplies it, with the same throw when none
                            // exists.
                            var targetLang = StaticService.CacheService.Current.IsOffVersion
                                ? LanguageType.Auto.ToString()
                                : StaticService.CacheService.Current.Flags.FirstOrDefault(T => T.IsTargetLang).LangCode;
                            Log.Debug("HandleTransFile!-> 01");
                            // Only SourcePath and, for classified offline use, SecretLevel are
                            // taken from the incoming model. Every other field is rebuilt from
                            // cached settings.
                            var srcPath = model.SourcePath;
                            var targetPath = userDirTranslated;


                            VM.PreparedTranslateModels = new List<TranslateModel>
                            {
                                new TranslateModel
                                {
                                    IsDetectSource = !_IsDetectSrcLanguage,
                                    SourcePath = srcPath,
                                    TargetPath = targetPath,
                                    OutputType = _OutputType,
                                    SourceLang = sourceLang,
                                    TargetLang = targetLang,
                                    TranslateMode = _TranslateMode,
                                    SplitPages = _SplitPages,
                                    DoubleLangType = _EBilingualType,
                                    StartFileType = VM.GetFileType(Path.GetExtension(srcPath)),
                                    SecretLevel = StaticService.CacheService.Current.IsOffVersion &&
                                                  (StaticService.CacheService.Current.OffType == StaticService.OffType.MIClassified)
                                        ? model.SecretLevel
                                        : string.Empty
                                }
                            };
                        }
                        else if (Pars is IList<TranslateModel> multiFiles)
                        {
                            var userDirTranslated = LocalClientService.GetDicStrsTableData("TranslatePath");

                            _OutputType = SplitOutputType.All; /*固定为ALL 切分不重组*/

                            var sourceLang = StaticService.CacheService.Current.Flags
                                .FirstOrDefault(T => T.IsSourceLang).LangCode;

                            var targetLang = StaticService.CacheService.Current.IsOffVersion
                                ? LanguageType.Auto.ToString()
                                : StaticService.CacheService.Current.Flags
                                    .FirstOrDefault(T => T.IsTargetLang).LangCode;

                            // Unlike the single-file branch, each item keeps its own OutputType
                            // and SecretLevel, and only paths and languages are shared.
                            VM.PreparedTranslateModels = multiFiles.Select(
                                X =>
                                    new TranslateModel
                                    {
                                        IsDetectSource = _IsDetectSrcLanguage,
                                        Index = multiFiles.ToList().IndexOf(X),
                                        SourcePath = X.SourcePath,
                                        StartFileType = VM.GetFileType(Path.GetExtension(X.SourcePath)),
                                        TargetPath = userDirTranslated,
                                        OutputType = X.OutputType,
                                        SourceLang = sourceLang,
                                        TranslateMode = _TranslateMode,
                                        SplitPages = _SplitPages,
                                        DoubleLangType = _EBilingualType,
                                        TargetLang = targetLang,
                                        SecretLevel = X.SecretLevel
                                    }).ToList();
                        }
                        else
                        {
                            // Any other payload is read late-bound as a tuple through Item1. A
                            // payload without an Item1 member throws a runtime binder exception
                            // here.
                            dynamic DynPars = Pars;
                            var _SourcePath = DynPars.Item1 as string;

                            // A string Item1 means one file: Item2 is the target path, Item3 the
                            // source language and Item4 the target language.
                            if (_SourcePath != null)
                            {
                                var _TargetPath = DynPars.Item2.ToString();
                                var _SourceLang = DynPars.Item3.ToString();
                                var _TargetLang = DynPars.Item4.ToString();

                                VM.PreparedTranslateModels = new List<TranslateModel>
                                {
                                    new TranslateModel
                                    {
                                        IsDetectSource = !_IsDetectSrcLanguage,
                                        SourcePath = _SourcePath,
                                        TargetPath = _TargetPath,
                                        OutputType = _OutputType,
                                        SourceLang = _SourceLang,
                                        TargetLang = _TargetLang,
                                        TranslateMode = _TranslateMode,
                                        SplitPages = _SplitPages,
                                        DoubleLangType = _EBilingualType,
                                        StartFileType = VM.GetFileType(Path.GetExtension(_SourcePath)),
                                        SecretLevel = StaticService.CacheService.Current.IsOffVersion &&
                                                      (StaticService.CacheService.Current.OffType ==
                                                       StaticService.OffType.MIClassified)
                                            ? StaticService.CacheService.Current.MISecret
                                            : string.Empty
                                    }
                                };
                            }
                            else
                            {
                                // A string[] Item1 means several files: Item2 is the source
                                // language and Item3 the target language. If Item1 is neither
                                // form, no models are assigned.
                                var files = DynPars.Item1 as string[];

                                if (files != null)
                                {
                                    var _SourceLang = DynPars.Item2.ToString();
                                    var _TargetLang = DynPars.Item3.ToString();
                                    var userDirTranslated = LocalClientService.GetDicStrsTableData("TranslatePath");

                                    VM.PreparedTranslateModels = new List<TranslateModel>(files.Select(X =>
                                        new TranslateModel
                                        {
                                            IsDetectSource = _IsDetectSrcLanguage,
                                            Index = files.ToList().IndexOf(X),
                                            SourcePath = X,
                                            StartFileType = VM.GetFileType(Path.GetExtension(X)),
                                            TargetPath = userDirTranslated,
                                            OutputType = _OutputType,
                                            SourceLang = _SourceLang,
                                            TranslateMode = _TranslateMode,
                                            SplitPages = _SplitPages,
                                            DoubleLangType = _EBilingualType,
                                            TargetLang = _TargetLang
                                        }));
                                }
                            }
                        }

                        // Runs for every non-OutSide payload, including the case where no branch
                        // assigned a list.
                        VM.Loaded();
                    }
                }
            }
        }

        /// <summary>
        /// Maps the cached bilingual layout from the login settings onto the translation engine's
        /// EBilingualType, one case per enum member.
        /// </summary>
        private EBilingualType GetEBilingualType()
        {
            switch (StaticService.CacheService.Current.DoubleLangEnum)
            {
                case Client.EntityModels.Login.DoubleLangEnum.BeforeParagraph: //译文在下(段)	
                    return EBilingualType.CrossParagraphAndSourceFirst;
                case Client.EntityModels.Login.DoubleLangEnum.AfterParagraph: //原文在下
                    return EBilingualType.CrossParagraphAndDestinationFirst;
                case Client.EntityModels.Login.DoubleLangEnum.BeforeSentence: //译文在下(句)
                    return EBilingualType.CrossSentenceAndSourceFirst;
                case Client.EntityModels.Login.DoubleLangEnum.AfterSentence: //原文在下	
                    return EBilingualType.CrossSentenceAndDestinationFirst;
                case Client.EntityModels.Login.DoubleLangEnum.OnlyDestinationLang: //仅译文
                    return EBilingualType.OnlyDestinationLang;
                case Client.EntityModels.Login.DoubleLangEnum.OnlyBilingual: //中英对照
                    return EBilingualType.Bilingual;
                case Client.EntityModels.Login.DoubleLangEnum.OnlySourceLang: //仅原文
                    return EBilingualType.OnlySourceLang;
                case Client.EntityModels.Login.DoubleLangEnum.BeforePage:
                    return EBilingualType.CrossPageAndSourceFirst;
                case Client.EntityModels.Login.DoubleLangEnum.AfterPage:
                    return EBilingualType.CrossPageAndDestinationFirst;
                case Client.EntityModels.Login.DoubleLangEnum.CloseDoubleLang:
                    // Turning bilingual output off maps to None rather than to a source-only or
                    // destination-only layout.
                    return EBilingualType.None;
            }

            // Any value not matched above falls back to the same layout as BeforeParagraph.
            return EBilingualType.CrossParagraphAndSourceFirst;
        }

        /// <summary>
        /// Exact maps to Delicate and OCR to Ocr. Normal and any unlisted value give Normal.
        /// </summary>
        private TranslateMode GetTranslateMode() => StaticService.CacheService.Current.TranslateMode switch
        {
            StaticService.TranslateMode.Normal => TranslateMode.Normal,
            StaticService.TranslateMode.Exact => TranslateMode.Delicate,
            StaticService.TranslateMode.OCR => TranslateMode.Ocr,
            _ => TranslateMode.Normal
        };

        /// <summary>
        /// Handles the "UpdateTranslatePercent" message. The message argument is not read; the
        /// handler only rereads the cached IsZero flag.
        /// </summary>
        private void Handle(MessageEventArg Arg)
        {
            IsZeroChanged();
        }

        private void TranslateCircle_Loaded(object sender, RoutedEventArgs e)
        {
            IsZeroChanged();
            // IsZeroChanged runs before Init, so the flag is read before any subscriptions or
            // models are set up.
            Init(); //TransitionPresenter 加载完后再进行翻译操作
        }

        private void IsZeroChanged()
        {
            // Reads the cached IsZero flag into a local and stores it nowhere else.
            var IsZero = StaticService.CacheService.Current.IsZero;
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            (DataContext as TranslateCircleViewModel).ShowAutoSplitMessage();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as UIElement).ReleaseMouseCapture();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
        }

        private void CircleControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The BATCH element is only ever made visible here. In non-batch mode it keeps
            // whatever visibility the XAML gives it.
            if (StaticService.CacheService.Current.IsBatchTranslate)
            {
                BATCH.Visibility = Visibility.Visible;
            }
        }
    }
}

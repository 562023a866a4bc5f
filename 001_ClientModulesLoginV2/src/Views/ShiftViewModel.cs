/*
 * Holds the options for a shift: output file type, split page count and secret level. It also
 * defines the converters that show or hide each section and the result model. The constructor
 * builds four output types with PDF checked, turns splitting on, and lists secret levels up to the
 * cached user level. OKCommand uses CacheService.Current.ShiftType to decide which fields to fill,
 * packs them into ShiftRetModel and sets IsClose. Its CanExecute requires a checked secret only in
 * the off version with OffType.ShiftPath, the same case in which ShiftTypeToVisibleConverter shows
 * the secret section.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Client.Common.ViewModel;
using Client.Common.Base;
using Client.Modules.Components.ViewModels;
using Client.Modules.LoginV2.ViewModels;
using Client.Controls.Base;
using System.Collections.ObjectModel;

using Core.Model;
using System.Windows.Input;
using Client.Service.StaticService;
using SecretLevel = Client.Controls.Base.SecretLevel;

namespace Client.Modules.LoginV2.Views
{
    public class ShiftViewModel : ModelBase
    {
        public RelayCommand OKCommand { get; set; }
        private KeyValueModel<int, FileTypeV2Model> _fileType;
        private System.Collections.ObjectModel.ObservableCollection<KeyValueModel<int, FileTypeV2Model>> _fileTypes;
        /// <summary>
        /// 输出类型
        /// </summary>
        public KeyValueModel<int, FileTypeV2Model> FileType
        {
            get { return _fileType; }
            set { _fileType = value; RaisePropertyChanged("FileType"); }
        }

        /// <summary>
        /// 类型列表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<KeyValueModel<int, FileTypeV2Model>> FileTypes
        {
            get { return _fileTypes; }
            set { _fileTypes = value; RaisePropertyChanged("FileTypes"); }
        }

        public ICommand ToStartTranslateCommand { get; set; }

        /// <summary>
        /// Stays null until OKCommand gets past its split-count check. It then holds a snapshot of
        /// OutputType, SplitPages and SecretLevel.
        /// </summary>
        public ShiftRetModel ShiftRetModel { get; set; }
        public ShiftViewModel()
        {
        
            // HandleItems must run first, because FileTypes is null until it does and First()
            // would throw.
            HandleItems();
            FileType = FileTypes.First();

            // Splitting starts enabled, so a PDF or image shift needs a parseable page count
            // before OK can finish.
            this.IsCheckedSplit = true;

            // Uses the same filter as SecretSingleViewModel: a cached level of 2 keeps the members
            // valued 0 to 2, each shown by its enum name.
            var secrets = Enum.GetValues(typeof(SecretLevel)).OfType<SecretLevel>().Where(X => (short)X <= CacheService.Current.SecretLevel);
            this.Secrets = new ObservableCollection<LangModel>(secrets.Select(X => new LangModel() { Name = X.ToString(), Tag = X.ToString() }));

            // The command parameter is converted to a string and parsed as the split page count.
            OKCommand = new RelayCommand(obj =>
            {
                int splitPages = 0;
                // Parsing is checked only when splitting is on and the shift is PDF or image. Text
                // such as "abc" or "" makes OK return silently, leaving IsClose unset and
                // ShiftRetModel unchanged.
                if (this.IsCheckedSplit && (CacheService.Current.ShiftType == ShiftType.ShiftPDF || CacheService.Current.ShiftType == ShiftType.ShiftImage)
                    && !int.TryParse(Convert.ToString(obj), out splitPages))
                {
                    return;
                }
                

                switch (CacheService.Current.ShiftType)
                {
                    case ShiftType.ShiftPDF:
                        // With splitting off, SplitPages becomes null rather than 0. For example,
                        // the text "5" with splitting on gives 5.
                        this.SplitPages = this.IsCheckedSplit ? splitPages : (int?)null;
                        break;
                    case ShiftType.ShiftImage:
                        {
                            // Takes the output type of the first checked FileTypes entry. That
                            // entry is PDF until another is checked, because HandleItems checks
                            // only PDF.
                            this.OutputType = FileTypes.FirstOrDefault(T => T.Value.IsChecked).Value.FileType;
                            this.SplitPages = this.IsCheckedSplit ? splitPages : (int?)null;
                        }
                        break;
                    case ShiftType.OcrOutput:
                        {
                            // An OCR output sets only the output type, so SplitPages keeps its
                            // earlier value, which is null unless set before.
                            this.OutputType = FileTypes.FirstOrDefault(T => T.Value.IsChecked).Value.FileType;
                           
                        }
                        break;
                    default:
                        // Any other shift type leaves OutputType and SplitPages as they are.
                        break;
                }
                // Without a checked item, SecretLevel keeps its previous value. Single throws
                // InvalidOperationException if two or more items are checked.
                if (this.Secrets.Any(X => X.IsChecked))
                {
                    // Stores the enum member name, for example "Secret", not a localized label.
                    this.SecretLevel = this.Secrets.Single(X => X.IsChecked).Name;
                }
                this.ShiftRetModel = new ShiftRetModel() { OutputType = this.OutputType, SplitPages = this.SplitPages, SecretLevel = this.SecretLevel };
                this.IsClose = true;

            }, (obj) =>
            {
                // Outside the off version OK is always enabled. In the off version only
                // OffType.ShiftPath demands a checked secret level.
                if (CacheService.Current.IsOffVersion)
                {
                    if (CacheService.Current.OffType != OffType.ShiftPath)
                    {
                        return true;
                    }
                    return this.Secrets != null && this.Secrets.Any(X => X.IsChecked);
                }
                return true;
            });
        }


        #region 属性

        /// <summary>
        /// Keeps its default value until OKCommand sets it for an image or OCR shift.
        /// </summary>
        public TgtFileTypeForPdfOrImage OutputType { get; set; }
        /// <summary>
        /// Null means the result asks for no splitting.
        /// </summary>
        public int? SplitPages { get; set; }

        private bool _IsCheckedSplit;
        public bool IsCheckedSplit
        {
            get { return _IsCheckedSplit; }
            set { _IsCheckedSplit = value; RaisePropertyChanged("IsCheckedSplit"); }
        }

        /// <summary>
        /// Holds the name of the checked secret level, or null if none was ever checked when OK
        /// ran.
        /// </summary>
        public string SecretLevel { get; set; }
        private System.Collections.ObjectModel.ObservableCollection<LangModel> _Secrets;
        public System.Collections.ObjectModel.ObservableCollection<LangModel> Secrets
        {
            get { return _Secrets; }
            set { _Secrets = value; RaisePropertyChanged("Secrets"); }
        }

        #endregion

        /// <summary>
        /// 初始化类型列表
        /// </summary>
        private void HandleItems()
        {
            // Four entries keyed 0 to 3: PDF, WORD, EXCEL and PPT. Only PDF is explicitly checked,
            // and it is the only entry built without an ImagePath. Labels come from
            // LangHelper.Language.
            this.FileTypes = new ObservableCollection<KeyValueModel<int, FileTypeV2Model>>
            {
                new KeyValueModel<int,FileTypeV2Model>(0,
                  new FileTypeV2Model()
                 {
                    FileType=TgtFileTypeForPdfOrImage.PDF,
                   IsChecked=true,
                    Name=LangHelper.Language.StringLabel_ConverterAuto
                 }),
                new KeyValueModel<int,FileTypeV2Model>(1,
                   new FileTypeV2Model()
                 {
                    FileType=TgtFileTypeForPdfOrImage.WORD,
                   IsChecked=false,
                    ImagePath="/Client.Common;component/Images/Common/WordE.png",
                    Name=LangHelper.Language.StringLabel_ConverterDocx
                 }),
                 new KeyValueModel<int,FileTypeV2Model>(2,
                      new FileTypeV2Model()
                 {
                    FileType=TgtFileTypeForPdfOrImage.EXCEL,
                    ImagePath="/Client.Common;component/Images/Common/ExcelE.png",
                    Name=LangHelper.Language.StringLabel_ConverterXlsx
                 }),
                  new KeyValueModel<int,FileTypeV2Model>(3,
                     new FileTypeV2Model()
                 {
                    FileType=TgtFileTypeForPdfOrImage.PPT,
                  ImagePath="/Client.Common;component/Images/Common/PPTE.png",
                    Name=LangHelper.Language.StringLabel_ConverterPptx
                 }),
           };

        }
    }



    /// <summary>
    /// Collapses for PDF and shows every other TgtFileTypeForPdfOrImage value. PDF is the entry
    /// built without an image. Non-enum values also collapse.
    /// </summary>
    public class ImageVisbleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {


            if (value is TgtFileTypeForPdfOrImage)
            {
                var convertVal = (TgtFileTypeForPdfOrImage)value;
                return convertVal==TgtFileTypeForPdfOrImage.PDF?Visibility.Collapsed:Visibility.Visible;

            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// The converter parameter names a section. "Split" is visible for PDF and image shifts, which
    /// are where OK parses a page count. "Output" is visible for OCR and image shifts, which are
    /// where OK reads OutputType. "Secret" is visible for any non-None shift in the off version
    /// with ShiftPath. Any other parameter, value or case-different spelling collapses.
    /// </summary>
    public class ShiftTypeToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {


            if (value is ShiftType)
            {
                var convertVal = (ShiftType)value;
                if (parameter != null)
                {
                    var conType = parameter as string;
                    if (conType != null)
                    {

                     
                        if (conType == "Split")
                        {
                            if ((convertVal == ShiftType.ShiftPDF) || (convertVal == ShiftType.ShiftImage))
                            {
                                return Visibility.Visible;
                            }
                        }
                        else if (conType == "Output")
                        {

                            if ((convertVal == ShiftType.OcrOutput) || (convertVal == ShiftType.ShiftImage))
                            {
                                return Visibility.Visible;
                            }
                        }
                        else if (conType == "Secret")
                        {
                            // Reads CacheService when the binding converts, so the result reflects
                            // the cache at that moment and not later changes to it.
                            if ((convertVal != ShiftType.None)&&CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.ShiftPath)
                            {
                                return Visibility.Visible;
                            }
                        }
                    }
                }
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }




    /// <summary>
    /// Carries the result that OKCommand builds. Fields the chosen shift type did not set keep
    /// their view-model values, such as a null SplitPages.
    /// </summary>
    public class ShiftRetModel
    {
        /// <summary>
        /// 输出类型
        /// </summary>
        public TgtFileTypeForPdfOrImage OutputType { get; set; }
        /// <summary>
        /// 分割页数
        /// </summary>
        public int? SplitPages { get; set; }
        /// <summary>
        /// 密级
        /// </summary>
        public string SecretLevel { get; set; }
    }
}

/*
 * The program's shared state: the user, the edition, the settings in use and the state of the
 * translation, read and written from every part. Changes are announced through PropertyChanged.
 */
using Client.Basic;
using Client.EntityModels.Login;
using Client.MapModels;
using Core.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Client.Service.StaticService
{
    /// <summary>
    /// Holds one flat set of properties, each with a private backing field and a setter that stores
    /// the value and then raises PropertyChanged with the property's own name. A setter never
    /// compares the new value with the old, so assigning an equal value still notifies every
    /// listener, and it performs no range or null checks. Reading a property never raises anything.
    /// </summary>
    public class CacheService : INotifyPropertyChanged
    {
        /// <summary>
        /// The shared instance the program reads and writes. Reassigning it raises no notification.
        /// Handlers attached to the previous instance's PropertyChanged stay on that instance and
        /// hear nothing from the new one, so subscribers must attach again after a swap.
        /// </summary>
        public static CacheService Current { get; set; } = new CacheService();

        /// <summary>
        /// Raised once per setter call, after the backing field has changed, so a handler that
        /// reads the property sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the name of the calling member, so a call from
        /// the User setter raises "User". A call from a method would raise that method's name
        /// instead.
        /// </summary>
        void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no handler attached the event field is null and nothing happens; handlers run
            // synchronously on the thread that called the setter.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Sets the user's languages from their entities.</summary>
        public static void SetFlagInfo(List<FlagInfo> flags)
        {
            // Maps each entity through FlagInfoMapper, in list order, into a new list and assigns
            // it to Current.Flags, which raises "Flags" once. An empty list yields an empty Flags
            // list and still notifies. A null list makes Select throw ArgumentNullException before
            // Flags changes.
            Current.Flags = flags.Select(T => FlagInfoMapper.MapEntityToVModel(T)).ToList();
        }

        /// <summary>
        /// The folder name under the user's local application data that keeps this edition's
        /// store, log and updates apart from the other editions': the custom edition's short name,
        /// else the product and its DomainType.
        /// </summary>
        public string DomainPathUnique => IsCustom ? CustomNameShort : "TELBEZO" + DomainType;

        /// <summary>
        /// Starts null; readers must allow for that before the first assignment.
        /// </summary>
        private UserInfoVModel _User;
        /// <summary>The logged-in user.</summary>
        public UserInfoVModel User
        {
            get { return _User; }
            set { _User = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Read by DomainPathUnique, which raises no notification of its own. With IsCustom false
        /// and DomainType "A" it yields "TELBEZOA", and a null DomainType yields "TELBEZO".
        /// Changing DomainType, IsCustom or CustomNameShort raises only that property's name, so
        /// anything showing DomainPathUnique must read it again on those names.
        /// </summary>
        private string _DomainType;
        /// <summary>The edition (a DomainType name) the program runs as.</summary>
        public string DomainType
        {
            get { return _DomainType; }
            set { _DomainType = value; RaisePropertyChanged(); }
        }

        private string _LoginVersionType;
        public string LoginVersionType
        {
            get { return _LoginVersionType; }
            set { _LoginVersionType = value; RaisePropertyChanged(); }
        }

        private string _ProjectName;
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; RaisePropertyChanged(); }
        }

        private string _Version;
        /// <summary>The program's version.</summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; RaisePropertyChanged(); }
        }

        private bool _IsOffVersion;
        public bool IsOffVersion
        {
            get { return _IsOffVersion; }
            set { _IsOffVersion = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Nullable, so it starts null. It is stored independently of IsOffVersion, and nothing in
        /// this class keeps the two in step. Several OffType names share a value (Official,
        /// Officical and Personal; WH, HD and Financial), so comparing against any one of them
        /// matches all of them.
        /// </summary>
        private OffType? _OffType;
        public OffType? OffType
        {
            get { return _OffType; }
            set { _OffType = value; RaisePropertyChanged(); }
        }

        private bool _IsForeignVersion;
        public bool IsForeignVersion
        {
            get { return _IsForeignVersion; }
            set { _IsForeignVersion = value; RaisePropertyChanged(); }
        }

        private bool _IsProVersion;
        public bool IsProVersion
        {
            get { return _IsProVersion; }
            set { _IsProVersion = value; RaisePropertyChanged(); }
        }

        private bool _IsMIVersion;
        public bool IsMIVersion
        {
            get { return _IsMIVersion; }
            set { _IsMIVersion = value; RaisePropertyChanged(); }
        }

        private bool _IsCustom;
        /// <summary>A custom edition: its name and files come from Custom\info.dll.</summary>
        public bool IsCustom
        {
            get { return _IsCustom; }
            set { _IsCustom = value; RaisePropertyChanged(); }
        }

        private string _CustomName;
        public string CustomName
        {
            get { return _CustomName; }
            set { _CustomName = value; RaisePropertyChanged(); }
        }

        private string _CustomNameShort;
        /// <summary>
        /// When IsCustom is true, DomainPathUnique returns this value as it is, so a null here
        /// makes DomainPathUnique null as well.
        /// </summary>
        public string CustomNameShort
        {
            get { return _CustomNameShort; }
            set { _CustomNameShort = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// The setter stores the array reference. Writing into an element changes what readers see
        /// but raises nothing, so assign a new array in order to notify.
        /// </summary>
        private string[] _CustomFiles;
        public string[] CustomFiles
        {
            get { return _CustomFiles; }
            set { _CustomFiles = value; RaisePropertyChanged(); }
        }

        private string[] _CustomAllMenus;
        public string[] CustomAllMenus
        {
            get { return _CustomAllMenus; }
            set { _CustomAllMenus = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// CurrentViewProcess has only two distinct values, 0 and 1, so ViewProcess ==
        /// CurrentViewProcess.Login is true when HomeView was assigned, and ShowMainView equals
        /// LoginView. For a value with several names, .NET does not define which name ToString
        /// returns, so compare values rather than names. The field starts at 0, LoginView.
        /// </summary>
        private CurrentViewProcess _ViewProcess;
        public CurrentViewProcess ViewProcess
        {
            get { return _ViewProcess; }
            set { _ViewProcess = value; RaisePropertyChanged(); }
        }

        private bool _IsDebug;
        public bool IsDebug
        {
            get { return _IsDebug; }
            set { _IsDebug = value; RaisePropertyChanged(); }
        }

        private bool _IsAdminDebug;
        public bool IsAdminDebug
        {
            get { return _IsAdminDebug; }
            set { _IsAdminDebug = value; RaisePropertyChanged(); }
        }

        private bool _IsTestFirstMemory;
        public bool IsTestFirstMemory
        {
            get { return _IsTestFirstMemory; }
            set { _IsTestFirstMemory = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// IsNoServer and IsInitConnected are stored separately; nothing here makes one imply the
        /// other.
        /// </summary>
        private bool _IsNoServer;
        public bool IsNoServer
        {
            get { return _IsNoServer; }
            set { _IsNoServer = value; RaisePropertyChanged(); }
        }

        private bool _IsInitConnected;
        /// <summary>Whether the first connection to the server succeeded.</summary>
        public bool IsInitConnected
        {
            get { return _IsInitConnected; }
            set { _IsInitConnected = value; RaisePropertyChanged(); }
        }

        private bool _IsUpdating;
        public bool IsUpdating
        {
            get { return _IsUpdating; }
            set { _IsUpdating = value; RaisePropertyChanged(); }
        }

        private bool _IsSecretTextLogin;
        public bool IsSecretTextLogin
        {
            get { return _IsSecretTextLogin; }
            set { _IsSecretTextLogin = value; RaisePropertyChanged(); }
        }

        private bool _IsSepicalLang;
        public bool IsSepicalLang
        {
            get { return _IsSepicalLang; }
            set { _IsSepicalLang = value; RaisePropertyChanged(); }
        }

        private string _SepicalLang;
        /// <summary>The UI language (a culture name).</summary>
        public string SepicalLang
        {
            get { return _SepicalLang; }
            set { _SepicalLang = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at 0, which is Normal. The setter accepts any value of the enum's underlying int,
        /// including one outside the declared names.
        /// </summary>
        private TranslateMode _TranslateMode;
        public TranslateMode TranslateMode
        {
            get { return _TranslateMode; }
            set { _TranslateMode = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at 0, CloseDoubleLang. As with TranslateMode, any cast int value is stored
        /// unchecked.
        /// </summary>
        private DoubleLangEnum _DoubleLangEnum;
        public DoubleLangEnum DoubleLangEnum
        {
            get { return _DoubleLangEnum; }
            set { _DoubleLangEnum = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// IsTranslating and IsBatchTranslate are independent flags; setting one leaves the other
        /// as it was.
        /// </summary>
        private bool _IsTranslating;
        public bool IsTranslating
        {
            get { return _IsTranslating; }
            set { _IsTranslating = value; RaisePropertyChanged(); }
        }

        private bool _IsBatchTranslate;
        public bool IsBatchTranslate
        {
            get { return _IsBatchTranslate; }
            set { _IsBatchTranslate = value; RaisePropertyChanged(); }
        }

        private string _TransFileName;
        public string TransFileName
        {
            get { return _TransFileName; }
            set { _TransFileName = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Null until assigned, which is distinct from 0; the setter also accepts negative numbers.
        /// </summary>
        private int? _SplitPages;
        public int? SplitPages
        {
            get { return _SplitPages; }
            set { _SplitPages = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at None (0). Pdf and ShiftPDF, Image and ShiftImage, and Word and OcrOutput are
        /// equal pairs, so each pair compares as one value.
        /// </summary>
        private ShiftType _ShiftType;
        public ShiftType ShiftType
        {
            get { return _ShiftType; }
            set { _ShiftType = value; RaisePropertyChanged(); }
        }

        private TgtFileTypeForPdfOrImage _TranslateSelectFileType;
        /// <summary>What a PDF or image being translated is turned into.</summary>
        public TgtFileTypeForPdfOrImage TranslateSelectFileType
        {
            get { return _TranslateSelectFileType; }
            set { _TranslateSelectFileType = value; RaisePropertyChanged(); }
        }

        private string _MISecret;
        public string MISecret
        {
            get { return _MISecret; }
            set { _MISecret = value; RaisePropertyChanged(); }
        }

        private short _SecretLevel;
        public short SecretLevel
        {
            get { return _SecretLevel; }
            set { _SecretLevel = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// The setter stores the list reference, so adding to or removing from it raises nothing.
        /// SetFlagInfo replaces it with a new list rather than changing this one.
        /// </summary>
        private List<FlagInfoVModel> _Flags;
        /// <summary>The user's languages.</summary>
        public List<FlagInfoVModel> Flags
        {
            get { return _Flags; }
            set { _Flags = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Kept separately from Flags; nothing in this class derives one list from the other.
        /// </summary>
        private List<FlagInfoVModel> _AllFlags;
        /// <summary>Every language.</summary>
        public List<FlagInfoVModel> AllFlags
        {
            get { return _AllFlags; }
            set { _AllFlags = value; RaisePropertyChanged(); }
        }

        private string[] _OffVersionLangCodes;
        public string[] OffVersionLangCodes
        {
            get { return _OffVersionLangCodes; }
            set { _OffVersionLangCodes = value; RaisePropertyChanged(); }
        }

        private bool _ExpandLang;
        public bool ExpandLang
        {
            get { return _ExpandLang; }
            set { _ExpandLang = value; RaisePropertyChanged(); }
        }

        private string _ThemeName;
        public string ThemeName
        {
            get { return _ThemeName; }
            set { _ThemeName = value; RaisePropertyChanged(); }
        }

        private string _ColorName;
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; RaisePropertyChanged(); }
        }

        private PaletteModel _Palette;
        public PaletteModel Palette
        {
            get { return _Palette; }
            set { _Palette = value; RaisePropertyChanged(); }
        }

        private List<PaletteModel> _AllPalettes;
        public List<PaletteModel> AllPalettes
        {
            get { return _AllPalettes; }
            set { _AllPalettes = value; RaisePropertyChanged(); }
        }

        private bool _IsZero;
        /// <summary>Animations off.</summary>
        public bool IsZero
        {
            get { return _IsZero; }
            set { _IsZero = value; RaisePropertyChanged(); }
        }

        private bool _ShowAdorner;
        public bool ShowAdorner
        {
            get { return _ShowAdorner; }
            set { _ShowAdorner = value; RaisePropertyChanged(); }
        }

        private bool _IsShowGuide;
        public bool IsShowGuide
        {
            get { return _IsShowGuide; }
            set { _IsShowGuide = value; RaisePropertyChanged(); }
        }

        private string _ImagePath;
        /// <summary>The user's background image.</summary>
        public string ImagePath
        {
            get { return _ImagePath; }
            set { _ImagePath = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at 0.0; the setter keeps any double, with no clamping.
        /// </summary>
        private double _ImageOpacity;
        public double ImageOpacity
        {
            get { return _ImageOpacity; }
            set { _ImageOpacity = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Like CustomFiles, it is stored by reference, so changing bytes inside it raises nothing.
        /// </summary>
        private byte[] _BackBytes;
        public byte[] BackBytes
        {
            get { return _BackBytes; }
            set { _BackBytes = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at None. UP, DOWN, LEFT and RIGHT equal Top, Bottom, Left and Right, while
        /// RIGHTDOWN has its own value.
        /// </summary>
        private EdgeType _UIEdgeType;
        public EdgeType UIEdgeType
        {
            get { return _UIEdgeType; }
            set { _UIEdgeType = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at ZH, the enum's 0 value.
        /// </summary>
        private UILogoType _UILogoType;
        public UILogoType UILogoType
        {
            get { return _UILogoType; }
            set { _UILogoType = value; RaisePropertyChanged(); }
        }

        private IconType _IconType;
        public IconType IconType
        {
            get { return _IconType; }
            set { _IconType = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Typed as object, so any value is stored, and readers must check its type before using
        /// it. IIconA and IIconM are handled the same way.
        /// </summary>
        private object _IIcon;
        /// <summary>The customer's logo (an image), or null.</summary>
        public object IIcon
        {
            get { return _IIcon; }
            set { _IIcon = value; RaisePropertyChanged(); }
        }

        private object _IIconA;
        public object IIconA
        {
            get { return _IIconA; }
            set { _IIconA = value; RaisePropertyChanged(); }
        }

        private object _IIconM;
        public object IIconM
        {
            get { return _IIconM; }
            set { _IIconM = value; RaisePropertyChanged(); }
        }

        private bool _IsFingerLoginFailed;
        public bool IsFingerLoginFailed
        {
            get { return _IsFingerLoginFailed; }
            set { _IsFingerLoginFailed = value; RaisePropertyChanged(); }
        }

        private string _InputUserName;
        public string InputUserName
        {
            get { return _InputUserName; }
            set { _InputUserName = value; RaisePropertyChanged(); }
        }

        private bool _IsEnabledTerm;
        public bool IsEnabledTerm
        {
            get { return _IsEnabledTerm; }
            set { _IsEnabledTerm = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at 0, the Memory page.
        /// </summary>
        private ShowMainType _ShowMainType;
        public ShowMainType ShowMainType
        {
            get { return _ShowMainType; }
            set { _ShowMainType = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// The only backing field given an initializer, so the page size starts at 10. The setter
        /// accepts 0 or negative values unchanged.
        /// </summary>
        private int _DefaultPageSize = 10;
        public int DefaultPageSize
        {
            get { return _DefaultPageSize; }
            set { _DefaultPageSize = value; RaisePropertyChanged(); }
        }

        private FileInfoVModel _FileLib;
        /// <summary>The file library open in the memories-and-files window.</summary>
        public FileInfoVModel FileLib
        {
            get { return _FileLib; }
            set { _FileLib = value; RaisePropertyChanged(); }
        }

        private List<Core.ClientService.Model.Domain> _AllDomains;
        /// <summary>The subject domains, as the server last sent them.</summary>
        public List<Core.ClientService.Model.Domain> AllDomains
        {
            get { return _AllDomains; }
            set { _AllDomains = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Holds a list reference. TmpBrushes and Palette are stored separately, so updating one
        /// doesn't update the other.
        /// </summary>
        private List<BrushModel> _TmpBrushes;
        /// <summary>The colours of the palette last put in use, to which a reset returns.</summary>
        public List<BrushModel> TmpBrushes
        {
            get { return _TmpBrushes; }
            set { _TmpBrushes = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Starts at 0; being unsigned, it can't hold a negative id.
        /// </summary>
        private ulong _MemoryLibId;
        public ulong MemoryLibId
        {
            get { return _MemoryLibId; }
            set { _MemoryLibId = value; RaisePropertyChanged(); }
        }

        private int _DVersionID;
        public int DVersionID
        {
            get { return _DVersionID; }
            set { _DVersionID = value; RaisePropertyChanged(); }
        }

        private bool _IsPreView;
        public bool IsPreView
        {
            get { return _IsPreView; }
            set { _IsPreView = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// AddPairSourceCode and AddPairTargetCode notify one at a time, so a listener reacting to
        /// the first setter still sees the previous value of the other.
        /// </summary>
        private string _AddPairSourceCode;
        public string AddPairSourceCode
        {
            get { return _AddPairSourceCode; }
            set { _AddPairSourceCode = value; RaisePropertyChanged(); }
        }

        private string _AddPairTargetCode;
        public string AddPairTargetCode
        {
            get { return _AddPairTargetCode; }
            set { _AddPairTargetCode = value; RaisePropertyChanged(); }
        }

        private string _FindText;
        public string FindText
        {
            get { return _FindText; }
            set { _FindText = value; RaisePropertyChanged(); }
        }

        private string _ReplaceText;
        public string ReplaceText
        {
            get { return _ReplaceText; }
            set { _ReplaceText = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// CallerMemberName raises this exact spelling, so bindings or handlers that match the
        /// property name by string must use it as written. The same holds for IsSepicalLang and
        /// SepicalLang.
        /// </summary>
        private bool _IsSinmpleWindowsSelectFilesWindowShow;
        public bool IsSinmpleWindowsSelectFilesWindowShow
        {
            get { return _IsSinmpleWindowsSelectFilesWindowShow; }
            set { _IsSinmpleWindowsSelectFilesWindowShow = value; RaisePropertyChanged(); }
        }
    }
}

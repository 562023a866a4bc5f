/*
 * Registers a long list of String dependency properties on LangUnit2, a DependencyObject that
 * implements ILangUnit, so each named text can be stored per instance and bound by name in WPF.
 * Each static readonly field is built by DependencyProperty.Register from four pieces: a name
 * taken by nameof from a member of the same name, the type String, the owner LangUnit2, and
 * PropertyMetadata whose default is null. Text goes in through SetValue or a binding on an
 * instance and comes out through GetValue, and the property system notifies bound targets when a
 * value changes. No initializer reads another field, so declaration order matters only to the
 * sequence of registration. A repeated name would make Register throw and fail initialization of
 * the whole type.
 */
using System;
using System.Windows;
using Client.Base.ILang;
    public partial class LangUnit2 : DependencyObject, ILangUnit
    {
        #region intellect Dependency Property
        /// <summary>
        /// This first registration shows the shape the rest follow.
        /// nameof(LangUnit2.StringView_TextTranslateDemoTextCN) becomes the string
        /// "StringView_TextTranslateDemoTextCN" at compile time, the value type is String, the
        /// owner is LangUnit2 and the default is null. Register returns the identifier, and this
        /// static readonly field keeps it, so every GetValue and SetValue on any instance uses the
        /// same key. The Property suffix on the field name is the WPF convention XAML and tooling
        /// use to find the identifier for a property name.
        /// </summary>
        public static readonly DependencyProperty StringView_TextTranslateDemoTextCNProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextTranslateDemoTextCN), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_TextTranslateDemoText further down. The names differ, so the
        /// two hold separate values, and setting one leaves the other at null.
        /// </summary>
        public static readonly DependencyProperty StringView_TextTranslateDemoTextENProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextTranslateDemoTextEN), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_TextTranslateDemoTextKR". A binding path with that exact name
        /// on a LangUnit2 source reads this value.
        /// </summary>
        public static readonly DependencyProperty StringView_TextTranslateDemoTextKRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextTranslateDemoTextKR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Declared beside its CN, EN and KR siblings rather than in name order. Static
        /// initializers run top to bottom, but none reads another, so the position has no effect.
        /// </summary>
        public static readonly DependencyProperty StringView_TextTranslateDemoTextTHProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextTranslateDemoTextTH), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringCode_All and StringLabel_All are separate registrations, told apart only by the
        /// prefix. If the prefix were dropped from either, Register would throw for a duplicate
        /// name.
        /// </summary>
        public static readonly DependencyProperty StringCode_AllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_All), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The default is null, so a fresh LangUnit2 returns null here until SetValue or a binding
        /// supplies text. This key is separate from StringLabel_TranslateQuality.
        /// </summary>
        public static readonly DependencyProperty StringCode_AllTranslateQualityProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_AllTranslateQuality), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// DependencyObject checks dispatcher access, so GetValue and SetValue on this identifier
        /// must run on the thread that created the instance.
        /// </summary>
        public static readonly DependencyProperty StringCode_BatchTipsHeaderProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_BatchTipsHeader), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// No ValidateValueCallback is given, so an empty string is stored exactly as passed.
        /// </summary>
        public static readonly DependencyProperty StringCode_BatchTipsNullFileIncludeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_BatchTipsNullFileInclude), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_PasswordLengthException. Each key holds its own text, and
        /// neither falls back to the other.
        /// </summary>
        public static readonly DependencyProperty StringCode_CheckPasswordLengthProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_CheckPasswordLength), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The registered type is String, so passing a non-string such as an int to SetValue throws
        /// ArgumentException.
        /// </summary>
        public static readonly DependencyProperty StringCode_CheckPasswordRuleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_CheckPasswordRule), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// ClearValue on this identifier drops any local value, and GetValue then falls back to the
        /// null default.
        /// </summary>
        public static readonly DependencyProperty StringCode_ComputerProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_Computer), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The metadata has no PropertyChangedCallback. A new value is stored and bound targets are
        /// notified, but no code in LangUnit2 runs.
        /// </summary>
        public static readonly DependencyProperty StringCode_ContainsBadFilesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_ContainsBadFiles), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// ReadLocalValue returns DependencyProperty.UnsetValue until a value is set, so a caller
        /// can tell "never set" apart from "set to null".
        /// </summary>
        public static readonly DependencyProperty StringCode_DateToProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_DateTo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Values are stored per instance, so two LangUnit2 objects can hold different text under
        /// this one identifier.
        /// </summary>
        public static readonly DependencyProperty StringCode_DemoFileTypeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_DemoFileType), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringCode_DeskTop, StringLabel_DesktopLocation and StringView_UserDesktop are three
        /// unrelated keys, and none falls back to another.
        /// </summary>
        public static readonly DependencyProperty StringCode_DeskTopProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_DeskTop), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringCode_EnsureNewPassword and StringLabel_EnsureNewPassword differ only in prefix.
        /// Each is registered and stored on its own.
        /// </summary>
        public static readonly DependencyProperty StringCode_EnsureNewPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_EnsureNewPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringCode_InputNewPassword". Because the name comes from nameof,
        /// renaming the member with a refactoring tool updates this string too.
        /// </summary>
        public static readonly DependencyProperty StringCode_InputNewPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_InputNewPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Its name pairs it with StringCode_InputNewPassword, but at run time the two share only
        /// the owner type.
        /// </summary>
        public static readonly DependencyProperty StringCode_InputOldPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_InputOldPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The identifier's Name property returns "StringCode_NoMoreTips", the string nameof
        /// produced.
        /// </summary>
        public static readonly DependencyProperty StringCode_NoMoreTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_NoMoreTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringCode_OldAndNewPasswordIsSame and StringCode_OldAndNewPasswordNotSame are separate
        /// entries. A value set on one is not visible through the other.
        /// </summary>
        public static readonly DependencyProperty StringCode_OldAndNewPasswordIsSameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_OldAndNewPasswordIsSame), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until assigned, because PropertyMetadata(null) sets the default.
        /// </summary>
        public static readonly DependencyProperty StringCode_OldAndNewPasswordNotSameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_OldAndNewPasswordNotSame), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The 7 is only part of the identifier, and no number is registered. StringLabel_Recent7
        /// is a separate key.
        /// </summary>
        public static readonly DependencyProperty StringCode_Recent7Property =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_Recent7), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// String is a reference type, so null is an allowed value here. SetValue with null stores
        /// null as the local value rather than clearing it.
        /// </summary>
        public static readonly DependencyProperty StringCode_SuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_Successed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registration happens once per AppDomain during type initialization. Creating more
        /// LangUnit2 instances does not register it again.
        /// </summary>
        public static readonly DependencyProperty StringCode_TranslatedWithProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringCode_TranslatedWith), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringError_ names start here. The prefix only groups names; the property system
        /// treats each one as an independent String with a null default.
        /// </summary>
        public static readonly DependencyProperty StringError_AccountLoginedOnOtherPlaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_AccountLoginedOnOtherPlace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// SetValue on this key notifies any binding whose source is this instance and whose path
        /// is StringError_ChatAddressError.
        /// </summary>
        public static readonly DependencyProperty StringError_ChatAddressErrorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_ChatAddressError), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// No CoerceValueCallback is registered, so GetValue returns exactly the value last set.
        /// </summary>
        public static readonly DependencyProperty StringError_ClientManagerDisConnectedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_ClientManagerDisConnected), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The metadata is PropertyMetadata, not FrameworkPropertyMetadata. The value therefore
        /// does not inherit down any element tree and carries no layout or render flags.
        /// </summary>
        public static readonly DependencyProperty StringError_CommunicationExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_CommunicationException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as given: SetValue does not trim, format or check the text.
        /// </summary>
        public static readonly DependencyProperty StringError_ConfirmToRestartProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_ConfirmToRestart), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Declared out of name order, between ConfirmToRestart and DataCenterRequestException. No
        /// initializer depends on another, so moving it changes nothing.
        /// </summary>
        public static readonly DependencyProperty StringError_TELBEZOHasRunProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_TELBEZOHasRun), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_TELBEZOHasRun and StringError_TELBEZOHasRunCancel are different names, so
        /// both register without conflict.
        /// </summary>
        public static readonly DependencyProperty StringError_TELBEZOHasRunCancelProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_TELBEZOHasRunCancel), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Outside code can watch this value with
        /// DependencyPropertyDescriptor.FromProperty(StringError_DataCenterRequestExceptionProperty,
        /// typeof(LangUnit2)).AddValueChanged.
        /// </summary>
        public static readonly DependencyProperty StringError_DataCenterRequestExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DataCenterRequestException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A binding path must match the registered name
        /// "StringError_DetectNotLanguageInUserLanguages" exactly as spelled.
        /// </summary>
        public static readonly DependencyProperty StringError_DetectNotLanguageInUserLanguagesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DetectNotLanguageInUserLanguages), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// If this Register call threw, LangUnit2's type initialization would fail, and every later
        /// use of the type would throw TypeInitializationException.
        /// </summary>
        public static readonly DependencyProperty StringError_DocumentHandlingExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DocumentHandlingException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null on a fresh instance, so a UI element bound to it shows no text until a value is
        /// supplied.
        /// </summary>
        public static readonly DependencyProperty StringError_DongleIsNotFoundExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DongleIsNotFoundException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The long name is used as it stands; nameof copies it into the registration unchanged.
        /// </summary>
        public static readonly DependencyProperty StringError_DongleValidateAndMachineCodeOverLimitExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DongleValidateAndMachineCodeOverLimitException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_DueDateIsExpiredConverterException and StringError_DueDateIsExpiredException
        /// are two keys. Setting one leaves the other null.
        /// </summary>
        public static readonly DependencyProperty StringError_DueDateIsExpiredConverterExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DueDateIsExpiredConverterException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Assigned once at type initialization. Being static readonly, the identifier cannot be
        /// replaced by later code.
        /// </summary>
        public static readonly DependencyProperty StringError_DueDateIsExpiredExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_DueDateIsExpiredException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Calling SetValue on this key from a worker thread throws InvalidOperationException, so
        /// the call must go through the instance's Dispatcher.
        /// </summary>
        public static readonly DependencyProperty StringError_EndpointNotFoundExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_EndpointNotFoundException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Its name pairs it with StringError_ImportFileFailed, but the two hold separate values.
        /// </summary>
        public static readonly DependencyProperty StringError_ExportFileFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_ExportFileFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A direct SetValue stores a local value. A later SetBinding on the same key replaces that
        /// local value.
        /// </summary>
        public static readonly DependencyProperty StringError_FaultExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_FaultException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Empty string and null are different values here. Setting "" replaces the null default,
        /// so a reader testing for null sees a value present.
        /// </summary>
        public static readonly DependencyProperty StringError_FileHasNoWordsExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_FileHasNoWordsException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FileTooLarge; the two keys do not share a value.
        /// </summary>
        public static readonly DependencyProperty StringError_FileTooLargeExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_FileTooLargeException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A derived class could call OverrideMetadata on this identifier to give its own instances
        /// another default, while LangUnit2 instances keep null.
        /// </summary>
        public static readonly DependencyProperty StringError_FileTypeIsNotSupportedExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_FileTypeIsNotSupportedException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringError_ImportFileFailed". The field name adds the Property suffix
        /// that XAML looks for.
        /// </summary>
        public static readonly DependencyProperty StringError_ImportFileFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_ImportFileFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Its own key, apart from StringError_DongleValidateAndMachineCodeOverLimitException
        /// declared above.
        /// </summary>
        public static readonly DependencyProperty StringError_MachineCodeOverLimitExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_MachineCodeOverLimitException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_MemoryItemAlreadyExistException and
        /// StringError_MemoryLibAlreadyExistException register under different names and hold
        /// different values.
        /// </summary>
        public static readonly DependencyProperty StringError_MemoryItemAlreadyExistExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_MemoryItemAlreadyExistException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set, so code that formats or measures this text has to allow for null.
        /// </summary>
        public static readonly DependencyProperty StringError_MemoryLibAlreadyExistExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_MemoryLibAlreadyExistException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Only a string or null can be stored; SetValue does the type check.
        /// </summary>
        public static readonly DependencyProperty StringError_NotEditablePdfExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_NotEditablePdfException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// All LangUnit2 instances share this identifier; only the stored text is per instance.
        /// </summary>
        public static readonly DependencyProperty StringError_NotSupportOcrExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_NotSupportOcrException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as written, "StringError_NoWebExpoloer". XAML or code that reads it
        /// must use the same spelling.
        /// </summary>
        public static readonly DependencyProperty StringError_NoWebExpoloerProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_NoWebExpoloer), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// No callbacks are attached, so setting this value has no side effect beyond storing it
        /// and notifying bindings.
        /// </summary>
        public static readonly DependencyProperty StringError_OcrPagesOverLimitExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_OcrPagesOverLimitException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_TaskCanceledException further down; each is its own entry.
        /// </summary>
        public static readonly DependencyProperty StringError_OperationCanceledExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_OperationCanceledException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered once. A second Register of "StringError_PagesIsNotEnoughException" for
        /// LangUnit2 would throw ArgumentException.
        /// </summary>
        public static readonly DependencyProperty StringError_PagesIsNotEnoughExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PagesIsNotEnoughException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A run of StringError_Password names starts here. Each registers independently with a
        /// null default.
        /// </summary>
        public static readonly DependencyProperty StringError_PasswordHasInvalidCharExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PasswordHasInvalidCharException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_UserNameIsNullException; each key keeps its own text.
        /// </summary>
        public static readonly DependencyProperty StringError_PasswordIsNullExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PasswordIsNullException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_PasswordIsWrongException and StringError_UserNameOrPasswordIsWrongException
        /// are distinct keys.
        /// </summary>
        public static readonly DependencyProperty StringError_PasswordIsWrongExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PasswordIsWrongException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_CheckPasswordLength; setting one does not set the other.
        /// </summary>
        public static readonly DependencyProperty StringError_PasswordLengthExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PasswordLengthException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringError_PasswordMustHasOneCharException", taken unchanged from the
        /// member name by nameof.
        /// </summary>
        public static readonly DependencyProperty StringError_PasswordMustHasOneCharExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PasswordMustHasOneCharException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// GetValue on a fresh instance returns null here.
        /// </summary>
        public static readonly DependencyProperty StringError_PdfInvalidExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PdfInvalidException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// ReadLocalValue returns DependencyProperty.UnsetValue until text is set.
        /// </summary>
        public static readonly DependencyProperty StringError_PdfIsEncryptedExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PdfIsEncryptedException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_PdfOperateConverterException and StringError_PdfOperateException are
        /// separate names with separate values.
        /// </summary>
        public static readonly DependencyProperty StringError_PdfOperateConverterExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PdfOperateConverterException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The static field is only the key; the string itself is stored on each LangUnit2 object.
        /// </summary>
        public static readonly DependencyProperty StringError_PdfOperateExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_PdfOperateException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Passing this identifier to ClearValue returns the instance to its null default.
        /// </summary>
        public static readonly DependencyProperty StringError_RpcExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_RpcException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Thread-bound like any DependencyObject value, so access from another thread throws.
        /// </summary>
        public static readonly DependencyProperty StringError_ServerConnectedFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_ServerConnectedFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// With no ValidateValueCallback, any string is accepted.
        /// </summary>
        public static readonly DependencyProperty StringError_SessionDoNotExistExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_SessionDoNotExistException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringError_SGHasRun", with the short segment kept exactly as the
        /// member name has it.
        /// </summary>
        public static readonly DependencyProperty StringError_SGHasRunProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_SGHasRun), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_DetectSourceLanguage and related keys; none derives its value
        /// from another.
        /// </summary>
        public static readonly DependencyProperty StringError_SourceLanguageIsWrongExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_SourceLanguageIsWrongException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored exactly as set, since no coercion is registered.
        /// </summary>
        public static readonly DependencyProperty StringError_STSDBExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_STSDBException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_TaskCanceledException and StringError_OperationCanceledException are two
        /// keys, set and read separately.
        /// </summary>
        public static readonly DependencyProperty StringError_TaskCanceledExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_TaskCanceledException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until a value is set on the instance.
        /// </summary>
        public static readonly DependencyProperty StringError_TranslateReachLimitExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_TranslateReachLimitException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_TranslateTimeOut and StringError_WcfTimeOut are separate entries.
        /// </summary>
        public static readonly DependencyProperty StringError_TranslateTimeOutProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_TranslateTimeOut), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A second registration of this name for LangUnit2 would throw and fail type
        /// initialization.
        /// </summary>
        public static readonly DependencyProperty StringError_UndefinedExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UndefinedException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_UnHandleError and StringError_UndefinedException are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringError_UnHandleErrorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UnHandleError), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_UpdateError and StringError_UpdateFailed register separately, and each
        /// starts null.
        /// </summary>
        public static readonly DependencyProperty StringError_UpdateErrorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UpdateError), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// In XAML, a binding reads it through the path StringError_UpdateFailed on a LangUnit2
        /// source.
        /// </summary>
        public static readonly DependencyProperty StringError_UpdateFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UpdateFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A run of StringError_UserName names starts here. The property system knows nothing of
        /// that grouping.
        /// </summary>
        public static readonly DependencyProperty StringError_UserNameDoNotExistExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UserNameDoNotExistException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null by default; null and empty string are distinct values here.
        /// </summary>
        public static readonly DependencyProperty StringError_UserNameIsNullExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UserNameIsNullException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringError_UserNameLockedException".
        /// </summary>
        public static readonly DependencyProperty StringError_UserNameLockedExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UserNameLockedException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Distinct from StringError_PasswordIsWrongException; the two values are set apart.
        /// </summary>
        public static readonly DependencyProperty StringError_UserNameOrPasswordIsWrongExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UserNameOrPasswordIsWrongException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Of type String, so SetValue rejects any other value type with ArgumentException.
        /// </summary>
        public static readonly DependencyProperty StringError_UserNotLoginedExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_UserNotLoginedException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A separate key from StringError_TranslateTimeOut, with its own value.
        /// </summary>
        public static readonly DependencyProperty StringError_WcfTimeOutProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_WcfTimeOut), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered once per AppDomain, when LangUnit2's static fields initialize.
        /// </summary>
        public static readonly DependencyProperty StringError_WordsIsNotEnoughExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_WordsIsNotEnoughException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringError_WrongAppTypeException and StringError_WrongDomainTypeException are separate
        /// keys.
        /// </summary>
        public static readonly DependencyProperty StringError_WrongAppTypeExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_WrongAppTypeException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringError_ entry; the StringFlags_ run follows.
        /// </summary>
        public static readonly DependencyProperty StringError_WrongDomainTypeExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringError_WrongDomainTypeException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringFlags_ names start here. Each two-letter suffix is only part of the registered
        /// name, for example "StringFlags_AR"; nothing here maps it to any other value.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ARProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_AR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringFlags_BE", with a null default.
        /// </summary>
        public static readonly DependencyProperty StringFlags_BEProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_BE), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Value stored per instance under a key that all instances share.
        /// </summary>
        public static readonly DependencyProperty StringFlags_BGProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_BG), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_BO further down, even though the suffix is the same.
        /// </summary>
        public static readonly DependencyProperty StringFlags_BOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_BO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set; ClearValue brings it back to null.
        /// </summary>
        public static readonly DependencyProperty StringFlags_CSProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_CS), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// No callbacks, so setting it only stores the text and notifies bindings.
        /// </summary>
        public static readonly DependencyProperty StringFlags_DAProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_DA), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Access is thread-bound, like every value read through GetValue on a DependencyObject.
        /// </summary>
        public static readonly DependencyProperty StringFlags_DEProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_DE), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Any string is accepted, including empty.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ELProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_EL), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_EN. The shared suffix does not link the two registrations.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ENProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_EN), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringFlags_ES", taken from the member name by nameof.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ESProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_ES), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The default comes from PropertyMetadata(null), so a fresh instance reads null.
        /// </summary>
        public static readonly DependencyProperty StringFlags_FAProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_FA), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// SetValue with a non-string value throws ArgumentException.
        /// </summary>
        public static readonly DependencyProperty StringFlags_FIProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_FI), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// ReadLocalValue returns DependencyProperty.UnsetValue until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty StringFlags_FRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_FR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The identifier is assigned once at type initialization and cannot be replaced.
        /// </summary>
        public static readonly DependencyProperty StringFlags_HEProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_HE), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as given, with no coercion.
        /// </summary>
        public static readonly DependencyProperty StringFlags_HIProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_HI), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ID, which shares the suffix but is its own key.
        /// </summary>
        public static readonly DependencyProperty StringFlags_IDProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_ID), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringFlags_IT"; a binding path must match it exactly.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ITProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_IT), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null on a fresh LangUnit2 until a value is supplied.
        /// </summary>
        public static readonly DependencyProperty StringFlags_JAProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_JA), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered like its neighbours, with no validation or change callback.
        /// </summary>
        public static readonly DependencyProperty StringFlags_KMProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_KM), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_KO further down.
        /// </summary>
        public static readonly DependencyProperty StringFlags_KOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_KO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Values are per instance, so two LangUnit2 objects can differ here.
        /// </summary>
        public static readonly DependencyProperty StringFlags_LOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_LO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringFlags_MN".
        /// </summary>
        public static readonly DependencyProperty StringFlags_MNProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_MN), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// With PropertyMetadata, nothing is inherited by child elements.
        /// </summary>
        public static readonly DependencyProperty StringFlags_MSProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_MS), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set; null and empty string are different values.
        /// </summary>
        public static readonly DependencyProperty StringFlags_MYProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_MY), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered once per AppDomain.
        /// </summary>
        public static readonly DependencyProperty StringFlags_NLProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_NL), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The suffix NO is only part of the name "StringFlags_NO" and has no tie to
        /// StringLabel_No.
        /// </summary>
        public static readonly DependencyProperty StringFlags_NOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_NO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A duplicate registration of this name would throw during type initialization.
        /// </summary>
        public static readonly DependencyProperty StringFlags_PLProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_PL), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored exactly as set.
        /// </summary>
        public static readonly DependencyProperty StringFlags_PTProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_PT), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringFlags_RU", with a null default.
        /// </summary>
        public static readonly DependencyProperty StringFlags_RUProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_RU), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// No PropertyChangedCallback, so setting it has no side effect in this class.
        /// </summary>
        public static readonly DependencyProperty StringFlags_SRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_SR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Access must be on the thread that created the instance.
        /// </summary>
        public static readonly DependencyProperty StringFlags_TAProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_TA), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_TH and from StringView_TextTranslateDemoTextTH; the three do
        /// not share values.
        /// </summary>
        public static readonly DependencyProperty StringFlags_THProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_TH), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringFlags_TR".
        /// </summary>
        public static readonly DependencyProperty StringFlags_TRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_TR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_UG and StringLabel_UgVersion.
        /// </summary>
        public static readonly DependencyProperty StringFlags_UGProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_UG), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until a value is set on the instance.
        /// </summary>
        public static readonly DependencyProperty StringFlags_URProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_UR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Any string, including empty, is accepted.
        /// </summary>
        public static readonly DependencyProperty StringFlags_VIProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_VI), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_ZS further down.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ZSProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_ZS), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringFlags_ entry. ZS and ZT are separate keys with separate values.
        /// </summary>
        public static readonly DependencyProperty StringFlags_ZTProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringFlags_ZT), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_ names start here. They follow the same pattern: String values, owned by
        /// LangUnit2, null by default.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutAllowContentProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutAllowContent), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_AboutBasic and StringLabel_AboutBasicKR are separate keys. Setting one does
        /// not fill the other.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutBasicProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutBasic), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The KR suffix is only part of the name; nothing here picks between this key and
        /// StringLabel_AboutBasic.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutBasicKRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutBasicKR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_AboutCompany".
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutCompanyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutCompany), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AboutCompany. GetValue returns null here even when that one is
        /// set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutCompanyKRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutCompanyKR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set; a bound element shows nothing before then.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutCompanyWebSiteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutCompanyWebSite), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// A separate key from StringLabel_AboutCompanyWebSite.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutCompanyWebSiteKRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutCompanyWebSiteKR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored exactly as given, with no length or content check.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutLicenseContentProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutLicenseContent), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringLabel_AboutVersion", taken from the member name by nameof.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AboutViewLicenseKR.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutViewLicenseProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutViewLicense), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored independently of StringLabel_AboutViewLicense.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutViewLicenseKRProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutViewLicenseKR), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last of the StringLabel_About names; each registers on its own.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AboutWebProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AboutWeb), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Add. The two keys differ by prefix and hold separate text.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AddProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Add), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_AddLocalBackImage".
        /// </summary>
        public static readonly DependencyProperty StringLabel_AddLocalBackImageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AddLocalBackImage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered with the lower-case "or" exactly as the member name has it.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AddorModifySentenceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AddorModifySentence), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringWindow_AddSentencePair.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AddSentencePairProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AddSentencePair), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null on a fresh instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AddToMemoryProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AddToMemory), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_AfterTranslate and StringLabel_BeforeTranslate are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AfterTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AfterTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_All; only the prefix keeps the two names unique.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_All), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_AllFileTypes".
        /// </summary>
        public static readonly DependencyProperty StringLabel_AllFileTypesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AllFileTypes), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Values are per instance, with this shared identifier as key.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AllLanguageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AllLanguage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AllFileTypes; the names differ, so both register.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AllLocalTypesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AllLocalTypes), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_AllReplace and StringLabel_ReplaceAll are two different registered names,
        /// each with its own value.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AllReplaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AllReplace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AllTimeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AllTime), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Ani".
        /// </summary>
        public static readonly DependencyProperty StringLabel_AniProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Ani), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_AttchEffect"; a binding path must use the
        /// same spelling.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AttchEffectProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AttchEffect), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// No change callback, so setting it only stores and notifies.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AutoModifyFileItemToMemoryProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AutoModifyFileItemToMemory), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_AutoRun and StringLabel_AutoRunFailed are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AutoRunProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AutoRun), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AutoRunFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AutoRunFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringLabel_AutoToSentence".
        /// </summary>
        public static readonly DependencyProperty StringLabel_AutoToSentenceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AutoToSentence), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ShiftToTranslateSet and StringLabel_TranslateSet.
        /// </summary>
        public static readonly DependencyProperty StringLabel_AutoToTranslateSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_AutoToTranslateSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored exactly as given.
        /// </summary>
        public static readonly DependencyProperty StringLabel_BackgroundProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Background), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AboutBasic.
        /// </summary>
        public static readonly DependencyProperty StringLabel_BasicProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Basic), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null on a fresh instance; see StringLabel_AfterTranslate for its separate counterpart.
        /// </summary>
        public static readonly DependencyProperty StringLabel_BeforeTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_BeforeTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_BiologicalMedicineVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_BiologicalMedicineVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_BiologicalMedicineVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_BottomLeft, StringLabel_BottomRight, StringLabel_TopLeft and
        /// StringLabel_Center are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_BottomLeftProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_BottomLeft), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_BottomRightProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_BottomRight), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered under "StringLabel_BoVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_BoVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_BoVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Any string is accepted.
        /// </summary>
        public static readonly DependencyProperty StringLabel_BrowserProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Browser), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CanChangeWithProVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CanChangeWithProVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CanChangeWithProVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CapsLockedOpenProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CapsLockedOpen), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from the corner position keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CenterProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Center), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ChangeMenuWidth".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ChangeMenuWidthProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ChangeMenuWidth), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_TranslateFilePath.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ChangeTranslateFilePathProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ChangeTranslateFilePath), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_CheckedAll and StringLabel_UncheckedAll are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CheckedAllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CheckedAll), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CheckLanguageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CheckLanguage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CheckWords".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CheckWordsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CheckWords), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored exactly as given.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ClearProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Clear), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Close and StringLabel_CloseS are different names, so each registers and
        /// holds its own text.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CloseProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Close), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Close.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CloseSProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CloseS), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CloudAndHistoryFile".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CloudAndHistoryFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CloudAndHistoryFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Collapsed and StringLabel_CollapsedAll are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CollapsedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Collapsed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CollapsedAllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CollapsedAll), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CollegeBaseVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CollegeBaseVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CollegeBaseVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_CollegeBaseVersion.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CollegeFlagshipVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CollegeFlagshipVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_CustomColor and StringLabel_MainColor.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Color), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CompleteAction".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CompleteActionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CompleteAction), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_ConnecttingServer".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConnecttingServerProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConnecttingServer), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ConnecttingServer and spelled the same way.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConnecttingUpdateServerProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConnecttingUpdateServer), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ContactTitleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ContactTitle), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_Converter names start here; each one registers independently.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterAutoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterAuto), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ConverterDocx".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterDocxProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterDocx), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Image and StringLabel_ImageFile.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterImageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterImage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterOdtProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterOdt), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ConverterPdf".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterPdfProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterPdf), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterPptxProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterPptx), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_ConverterText and StringLabel_ConverterTxt are different names with separate
        /// values.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ConverterText.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterTxtProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterTxt), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringLabel_Converter entry.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ConverterXlsxProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ConverterXlsx), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Cool".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CoolProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Cool), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_CountToMemory.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Count), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CountToMemoryProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CountToMemory), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Declared out of name order, between CountToMemory and CurrentRemain. Nothing depends on
        /// that position.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TELBEZOFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TELBEZOFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CurrentRemain".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CurrentRemainProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CurrentRemain), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Color.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CustomColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CustomColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_CustomDateRange".
        /// </summary>
        public static readonly DependencyProperty StringLabel_CustomDateRangeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CustomDateRange), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_DesktopLocation and StringLabel_FileLocation.
        /// </summary>
        public static readonly DependencyProperty StringLabel_CustomLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_CustomLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Delete.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DeleteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Delete), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_DeleteCurrentColor".
        /// </summary>
        public static readonly DependencyProperty StringLabel_DeleteCurrentColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DeleteCurrentColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_DelExportRecord, StringLabel_DelRecord and StringLabel_DelTranslateRecord
        /// are three keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DelExportRecordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DelExportRecord), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DelRecordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DelRecord), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DelTranslateRecordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DelTranslateRecord), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_DeskTop.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DesktopLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DesktopLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Display and StringLabel_NoDisplay are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DisplayProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Display), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Doc".
        /// </summary>
        public static readonly DependencyProperty StringLabel_DocProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Doc), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DoneProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Done), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_DoubleLangOrNot".
        /// </summary>
        public static readonly DependencyProperty StringLabel_DoubleLangOrNotProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DoubleLangOrNot), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_DoubleLangOrNot.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DoubleLangWarningWithNotSupportProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DoubleLangWarningWithNotSupport), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_Drag names start here; each registers on its own.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DragFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DragFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_DragHereToKnow".
        /// </summary>
        public static readonly DependencyProperty StringLabel_DragHereToKnowProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DragHereToKnow), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_DragTranslate.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DragHereToTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DragHereToTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DragSelectFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DragSelectFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_DragSourceFile and StringLabel_DragTargetFile are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DragSourceFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DragSourceFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_DragTargetFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_DragTargetFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Due".
        /// </summary>
        public static readonly DependencyProperty StringLabel_DueProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Due), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_EditQueryProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_EditQuery), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_EnsureNewPassword.
        /// </summary>
        public static readonly DependencyProperty StringLabel_EnsureNewPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_EnsureNewPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_ES names start here. Only the prefix groups them; each registers
        /// independently.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESBlurColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESBlurColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ESCloseColor".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESCloseColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESCloseColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_MainColor.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMainColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMainColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMaskTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMaskText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_ESMenuForground".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMenuForgroundProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMenuForground), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMenuOverBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMenuOverBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_ESMF names start here; each is its own key.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFDarkBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFDarkBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ESMFDarkBack.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFDarkTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFDarkText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFDarkTitleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFDarkTitle), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ESMFDoubleNo".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFDoubleNoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFDoubleNo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ESMenuOverBack.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFMenuBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFMenuBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ESMFSelectedBack".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFSelectedBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFSelectedBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ESMFTitleText.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESMFTitleTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESMFTitleText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_ESSqureMenuEage".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESSqureMenuEageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESSqureMenuEage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ESWhiteText.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESWhiteTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESWhiteText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_ESWindow names start here; each registers on its own.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESWindowEnsureBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESWindowEnsureBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ESWindowHeaderBack".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESWindowHeaderBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESWindowHeaderBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringLabel_ES entry.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ESWindowNormalBackProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ESWindowNormalBack), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_ExactTranslateShort, StringLabel_NormalTranslateShort and
        /// StringLabel_OCRTranslateShort are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExactTranslateShortProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ExactTranslateShort), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Excel".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExcelProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Excel), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Exchange.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExChangeLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ExChangeLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Expand and StringLabel_ExpandAll are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExpandProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Expand), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExpandAllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ExpandAll), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Export.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExportProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Export), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_ExportColorFile and StringLabel_ImportColorFile are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExportColorFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ExportColorFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ExportFilePath".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExportFilePathProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ExportFilePath), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_TranslateLocalType.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ExportLocalTypeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ExportLocalType), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_FileHasNotExists".
        /// </summary>
        public static readonly DependencyProperty StringLabel_FileHasNotExistsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FileHasNotExists), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_FileLibCount, StringLabel_FileLibName and StringLabel_FileLibTime are three
        /// keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FileLibCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FileLibCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FileLibNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FileLibName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FileLibTimeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FileLibTime), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_SourceFileLocation.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FileLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FileLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_FilesTranslateComplete".
        /// </summary>
        public static readonly DependencyProperty StringLabel_FilesTranslateCompleteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FilesTranslateComplete), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_FileTooLargeException.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FileTooLargeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FileTooLarge), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Filter".
        /// </summary>
        public static readonly DependencyProperty StringLabel_FilterProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Filter), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FinancialVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FinancialVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Find, StringLabel_FindNext and StringLabel_FindPrevious are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FindProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Find), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_FindAndReplace and StringWindow_FindAndReplace; the three names
        /// differ only in prefix.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FindAndReplaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FindAndReplace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FindNextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FindNext), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_FindPrevious".
        /// </summary>
        public static readonly DependencyProperty StringLabel_FindPreviousProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FindPrevious), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_FirstPage and StringLabel_LastPage are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_FirstPageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_FirstPage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ForeignTradeEBVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ForeignTradeEBVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ForeignTradeEBVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ForeignTradeEBVersion.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ForeignVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ForeignVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Good, StringLabel_Great and StringLabel_Cool are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_GoodProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Good), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_GreatProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Great), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_HasFoundCount".
        /// </summary>
        public static readonly DependencyProperty StringLabel_HasFoundCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_HasFoundCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_HelpProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Help), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_HistoryFile, StringLabel_HistoryFile2 and StringMenu_HistoryFile are three
        /// separate registrations.
        /// </summary>
        public static readonly DependencyProperty StringLabel_HistoryFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_HistoryFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The trailing 2 is only part of the name, and no number is stored.
        /// </summary>
        public static readonly DependencyProperty StringLabel_HistoryFile2Property =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_HistoryFile2), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_ID.
        /// </summary>
        public static readonly DependencyProperty StringLabel_IDProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ID), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ImageFile and StringLabel_ConverterImage.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ImageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Image), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ImageFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ImageFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ImportColorFile".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ImportColorFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ImportColorFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_ImportFileFailed.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ImportFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ImportFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_ImportSuccessed".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ImportSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ImportSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_InternationalProjectVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_InternationalProjectVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_IsCaseLetter".
        /// </summary>
        public static readonly DependencyProperty StringLabel_IsCaseLetterProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_IsCaseLetter), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_JumpProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Jump), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FirstPage.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LastPageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LastPage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Latest".
        /// </summary>
        public static readonly DependencyProperty StringLabel_LatestProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Latest), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LegalContractVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LegalContractVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_LineNumber".
        /// </summary>
        public static readonly DependencyProperty StringLabel_LineNumberProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LineNumber), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_LocalExportFileCount and StringLabel_LocalTransFileCount are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LocalExportFileCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LocalExportFileCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ServerLogo, StringLabel_UserLogo and StringLabel_NoLogo.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LocalLogoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LocalLogo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_LocalRecords.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LocalRecordsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LocalRecords), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LocalTransFileCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_LocalTransFileCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLogin, which carries no StringLabel_ prefix.
        /// </summary>
        public static readonly DependencyProperty StringLabel_LoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Login), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Color and StringLabel_ESMainColor.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MainColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MainColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_MainContextMenu".
        /// </summary>
        public static readonly DependencyProperty StringLabel_MainContextMenuProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MainContextMenu), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_MemoryItermsModifyTime".
        /// </summary>
        public static readonly DependencyProperty StringLabel_MemoryItermsModifyTimeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MemoryItermsModifyTime), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_MemoryLibCount and StringLabel_MemoryLibName are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MemoryLibCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MemoryLibCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MemoryLibNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MemoryLibName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_MemoryLibTraslateDirection".
        /// </summary>
        public static readonly DependencyProperty StringLabel_MemoryLibTraslateDirectionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MemoryLibTraslateDirection), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_MenuStartLocation".
        /// </summary>
        public static readonly DependencyProperty StringLabel_MenuStartLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MenuStartLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_NormalStyle and StringLabel_SketchStyle.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MFMenuStyleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MFMenuStyle), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MilitaryIntelligenceVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MilitaryIntelligenceVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ModifyTime.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ModifyRecentlyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ModifyRecently), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ModifyTimeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ModifyTime), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_More.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MoreDotsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MoreDots), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_MyMemory and StringWindow_MyMemoriesAndFiles.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MyMemoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MyMemories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_MyMemoriesDescribeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_MyMemoriesDescribe), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_NeedEnsure".
        /// </summary>
        public static readonly DependencyProperty StringLabel_NeedEnsureProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NeedEnsure), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_OldPassword and StringLabel_Password.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NewPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NewPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_NewShort".
        /// </summary>
        public static readonly DependencyProperty StringLabel_NewShortProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NewShort), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_No and StringLabel_Yes are separate keys, and neither is the negation of the
        /// other here.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_No), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Display.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NoDisplayProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NoDisplay), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NoLogoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NoLogo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_EBilingualTypeNone.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NoneProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_None), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_NormalStyle".
        /// </summary>
        public static readonly DependencyProperty StringLabel_NormalStyleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NormalStyle), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_NormalMode.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NormalTranslateShortProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NormalTranslateShort), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_NormalVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_NormalVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_OCRMode.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OCRTranslateShortProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OCRTranslateShort), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_OfflineVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_OfflineVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OfflineVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_InputOldPassword.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OldPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OldPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as text; nothing here parses it as a number.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpacityProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Opacity), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Open and StringLabel_OpenS are different names with separate values.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Open), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenDirProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenDir), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_OpenOriginalFile and StringLabel_OpenTargetFile.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_OpenOriginalDir".
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenOriginalDirProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenOriginalDir), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenOriginalFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenOriginalFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Open.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenSProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenS), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ScreenWord.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenScreenWordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenScreenWord), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_OpenTargetDir".
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenTargetDirProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenTargetDir), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OpenTargetFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OpenTargetFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_Opration".
        /// </summary>
        public static readonly DependencyProperty StringLabel_OprationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Opration), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Opration.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OprationSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OprationSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_OutputSet and StringLabel_OutputSetTip are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OutputSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OutputSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_OutputSetTipProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_OutputSetTip), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_PageSize.
        /// </summary>
        public static readonly DependencyProperty StringLabel_PageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Page), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_PageSize".
        /// </summary>
        public static readonly DependencyProperty StringLabel_PageSizeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_PageSize), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_NewPassword and StringLabel_OldPassword.
        /// </summary>
        public static readonly DependencyProperty StringLabel_PasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Password), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_PatentVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_PatentVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_PatentVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The digits in StringLabel_Per100Page are part of the name only, and no page count is
        /// registered.
        /// </summary>
        public static readonly DependencyProperty StringLabel_Per100PageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Per100Page), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Per100Page; the names differ, so both register.
        /// </summary>
        public static readonly DependencyProperty StringLabel_Per10PageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Per10Page), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_Per20PageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Per20Page), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_Per50PageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Per50Page), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_PerFile".
        /// </summary>
        public static readonly DependencyProperty StringLabel_PerFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_PerFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_PleaseWait; the two names differ.
        /// </summary>
        public static readonly DependencyProperty StringLabel_PleaseWaittingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_PleaseWaitting), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_PreviousLevel".
        /// </summary>
        public static readonly DependencyProperty StringLabel_PreviousLevelProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_PreviousLevel), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ProVersionChangedInfo.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ProVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ProVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ProVersionChangedInfoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ProVersionChangedInfo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_PSelectDefaultProVersion".
        /// </summary>
        public static readonly DependencyProperty StringLabel_PSelectDefaultProVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_PSelectDefaultProVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_Recent7.
        /// </summary>
        public static readonly DependencyProperty StringLabel_Recent7Property =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Recent7), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ReConnecting".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ReConnectingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ReConnecting), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_RefreshProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Refresh), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Login.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ReLoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ReLogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as text only.
        /// </summary>
        public static readonly DependencyProperty StringLabel_RemainWordsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_RemainWords), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLogin_RemenberPassword.
        /// </summary>
        public static readonly DependencyProperty StringLabel_RemenberPasswordOrNotProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_RemenberPasswordOrNot), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Replace, StringLabel_ReplaceAll and StringLabel_ReplaceAs are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ReplaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Replace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AllReplace, despite the similar wording.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ReplaceAllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ReplaceAll), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ReplaceAsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ReplaceAs), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Reset.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ResetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Reset), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Restarting".
        /// </summary>
        public static readonly DependencyProperty StringLabel_RestartingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Restarting), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_RightLeft".
        /// </summary>
        public static readonly DependencyProperty StringLabel_RightLeftProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_RightLeft), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Save.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SaveProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Save), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ScreenWordTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ScreenWordTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_SearchTime".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SearchTimeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SearchTime), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringWindow_FirstMemoryLib.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SelectFirstMemoryProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SelectFirstMemory), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringWindow_SelectPdf.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SelectPdfProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SelectPdf), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_SelectPerTotalFilesCount".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SelectPerTotalFilesCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SelectPerTotalFilesCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SelectSplitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SelectSplit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_SelectYourDomain".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SelectYourDomainProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SelectYourDomain), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_Sensior".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SensiorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Sensior), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_LocalLogo.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ServerLogoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ServerLogo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Settings and StringView_BasicSet.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Set), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_SetTranslateFilePathAsDeskTop".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SetTranslateFilePathAsDeskTopProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SetTranslateFilePathAsDeskTop), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_SGHistoryFiles".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SGHistoryFilesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SGHistoryFiles), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AutoToTranslateSet.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ShiftToTranslateSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ShiftToTranslateSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_ShowIndexProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ShowIndex), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ShowSamples".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ShowSamplesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ShowSamples), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLabel_ShowSelectProVersionsAfterLogined".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ShowSelectProVersionsAfterLoginedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ShowSelectProVersionsAfterLogined), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_NormalStyle.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SketchStyleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SketchStyle), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_SkipUpdate".
        /// </summary>
        public static readonly DependencyProperty StringLabel_SkipUpdateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SkipUpdate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_Source and StringLabel_Target are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SourceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Source), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_DragSourceFile.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SourceFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SourceFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SourceFileLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SourceFileLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_TargetLang.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SourceLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SourceLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_SplitSet and StringLabel_SplitSetTip are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SplitSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SplitSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_SplitSetTipProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_SplitSetTip), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Status".
        /// </summary>
        public static readonly DependencyProperty StringLabel_StatusProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Status), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Source.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TargetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Target), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_DragTargetFile.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TargetFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TargetFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TargetLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TargetLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ConverterText.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Text), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_TextFilterMask and StringLabel_TextMask are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TextFilterMaskProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TextFilterMask), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TextMaskProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TextMask), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Theme".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ThemeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Theme), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_TimeAsc, StringLabel_TimeDesc and StringLabel_TimeOrder are three keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TimeAscProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TimeAsc), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TimeDescProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TimeDesc), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TimeOrderProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TimeOrder), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_Today".
        /// </summary>
        public static readonly DependencyProperty StringLabel_TodayProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Today), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_BottomLeft.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TopLeftProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TopLeft), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_TotalAdded.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TotalProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Total), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TotalAddedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TotalAdded), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ToWebPostEdit".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ToWebPostEditProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ToWebPostEdit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_ToWindow".
        /// </summary>
        public static readonly DependencyProperty StringLabel_ToWindowProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_ToWindow), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_TranslateAgain and StringLabel_TranslateFile.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Translate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateAgainProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateAgain), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_TranslateFilePath.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ChangeTranslateFilePath.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateFilePathProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateFilePath), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ExportLocalType.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateLocalTypeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateLocalType), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_AllTranslateQuality.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateQualityProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateQuality), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_TranslateSet and StringLabel_TranslateSetTip are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_TranslateSetTipProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_TranslateSetTip), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_UG and StringMenu_UG.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UgVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UgVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_UILang".
        /// </summary>
        public static readonly DependencyProperty StringLabel_UILangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UILang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_CheckedAll.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UncheckedAllProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UncheckedAll), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLabel_Update names start here; each one registers independently.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateAndRestartProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateAndRestart), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateCompleteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateComplete), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_UpdateDownload and StringLabel_UpdateDownloading are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateDownloadProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateDownload), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateDownloadingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateDownloading), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_UpdateExplain".
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateExplainProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateExplain), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateFilesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateFiles), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_UpdateImmediately".
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateImmediatelyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateImmediately), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_UpdateAndRestart.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateToRestartProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateToRestart), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringLabel_UpdateVersion and StringLabel_UpdateVersionString are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as text; nothing here parses it.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdateVersionStringProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UpdateVersionString), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_UpdateDownloading.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UpdatingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Updating), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLabel_UserDataLocation".
        /// </summary>
        public static readonly DependencyProperty StringLabel_UserDataLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UserDataLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ServerLogo.
        /// </summary>
        public static readonly DependencyProperty StringLabel_UserLogoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_UserLogo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_UpdateVersion; the word order differs, so the names are
        /// distinct.
        /// </summary>
        public static readonly DependencyProperty StringLabel_VersionUpdateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_VersionUpdate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringLabel_WrongDateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_WrongDate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringLabel_ entry, separate from StringLabel_No.
        /// </summary>
        public static readonly DependencyProperty StringLabel_YesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLabel_Yes), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// "StringLogin" has no underscore segment, which keeps it distinct from both
        /// StringLabel_Login and the StringLogin_ names that follow.
        /// </summary>
        public static readonly DependencyProperty StringLoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringLogin_ names start here; each registers on its own.
        /// </summary>
        public static readonly DependencyProperty StringLogin_AutoLoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_AutoLogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Holds only text set on the instance; the default is null, not any built-in password.
        /// </summary>
        public static readonly DependencyProperty StringLogin_DefaultPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_DefaultPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set, like StringLogin_DefaultPassword.
        /// </summary>
        public static readonly DependencyProperty StringLogin_DefaultUserNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_DefaultUserName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringLogin_Loading".
        /// </summary>
        public static readonly DependencyProperty StringLogin_LoadingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_Loading), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The member is named Register, but this field only registers it under
        /// "StringLogin_Register"; it has no link to DependencyProperty.Register.
        /// </summary>
        public static readonly DependencyProperty StringLogin_RegisterProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_Register), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringLogin_RemenberPassword".
        /// </summary>
        public static readonly DependencyProperty StringLogin_RemenberPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_RemenberPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringLogin_ entry.
        /// </summary>
        public static readonly DependencyProperty StringLogin_UnloginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringLogin_Unlogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringMenu_ names start here. Each is separate from any StringWindow_ or
        /// StringLabel_ key with the same ending, such as StringWindow_About.
        /// </summary>
        public static readonly DependencyProperty StringMenu_AboutProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_About), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_Account".
        /// </summary>
        public static readonly DependencyProperty StringMenu_AccountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Account), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Add.
        /// </summary>
        public static readonly DependencyProperty StringMenu_AddProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Add), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_AlignToolProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_AlignTool), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_BO.
        /// </summary>
        public static readonly DependencyProperty StringMenu_BOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_BO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_CancelTranslateSuccessed.
        /// </summary>
        public static readonly DependencyProperty StringMenu_CancelTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_CancelTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_Chat".
        /// </summary>
        public static readonly DependencyProperty StringMenu_ChatProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Chat), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_CheckUpdateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_CheckUpdate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_DoubleLang.
        /// </summary>
        public static readonly DependencyProperty StringMenu_CloseDoubleLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_CloseDoubleLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ContactTitle.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ContactProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Contact), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from the StringLabel_Converter keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ConverterProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Converter), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Delete.
        /// </summary>
        public static readonly DependencyProperty StringMenu_DeleteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Delete), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMenu_DoubleLang, StringMenu_DoubleLangSourceBefore and
        /// StringMenu_DoubleLangTargetBefore are three keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_DoubleLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_DoubleLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_DoubleLangSourceBeforeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_DoubleLangSourceBefore), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringMenu_DoubleLangTargetBeforeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_DoubleLangTargetBefore), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringMenu_EBilingualType names start here. Each long name is registered exactly as
        /// nameof returns it.
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeCrossPageAndDestinationFirstProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeCrossPageAndDestinationFirst), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_EBilingualTypeCrossPageAndDestinationFirst.
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeCrossPageAndSourceFirstProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeCrossPageAndSourceFirst), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeCrossParagraphAndDestinationFirstProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_EBilingualTypeCrossParagraphAndSourceFirst".
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeCrossParagraphAndSourceFirstProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeCrossParagraphAndSourceFirst), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_EBilingualTypeCrossSentenceAndSourceFirst.
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeCrossSentenceAndDestinationFirstProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeCrossSentenceAndDestinationFirst), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeCrossSentenceAndSourceFirstProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeCrossSentenceAndSourceFirst), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_None.
        /// </summary>
        public static readonly DependencyProperty StringMenu_EBilingualTypeNoneProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EBilingualTypeNone), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_Empty".
        /// </summary>
        public static readonly DependencyProperty StringMenu_EmptyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Empty), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_EN.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ENProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_EN), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMenu_ExactMode, StringMenu_NormalMode and StringMenu_OCRMode are three keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ExactModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_ExactMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ExChangeLang.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ExchangeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Exchange), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ExitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Exit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Export and StringView_ConverterExport.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ExportProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Export), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_FilterData".
        /// </summary>
        public static readonly DependencyProperty StringMenu_FilterDataProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_FilterData), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FindAndReplace.
        /// </summary>
        public static readonly DependencyProperty StringMenu_FindAndReplaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_FindAndReplace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_Han".
        /// </summary>
        public static readonly DependencyProperty StringMenu_HanProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Han), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMenu_HideFloatMenu and StringMenu_ShowFloatMenu are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_HideFloatMenuProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_HideFloatMenu), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_HistoryFile.
        /// </summary>
        public static readonly DependencyProperty StringMenu_HistoryFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_HistoryFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_InsertTips.
        /// </summary>
        public static readonly DependencyProperty StringMenu_InsertProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Insert), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_KO.
        /// </summary>
        public static readonly DependencyProperty StringMenu_KOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_KO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_UILang.
        /// </summary>
        public static readonly DependencyProperty StringMenu_LanguageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Language), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMenu_LocalExportRecords, StringMenu_LocalRecords and
        /// StringMenu_LocalTranslatedRecords are three keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_LocalExportRecordsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_LocalExportRecords), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_LocalRecords.
        /// </summary>
        public static readonly DependencyProperty StringMenu_LocalRecordsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_LocalRecords), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_LocalTranslatedRecordsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_LocalTranslatedRecords), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_Logout".
        /// </summary>
        public static readonly DependencyProperty StringMenu_LogoutProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Logout), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterMerge.
        /// </summary>
        public static readonly DependencyProperty StringMenu_MergeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Merge), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringWindow_ModifyPassword.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ModifyPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_ModifyPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_MoreDots.
        /// </summary>
        public static readonly DependencyProperty StringMenu_MoreProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_More), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMenu_MoveDown and StringMenu_MoveUp are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_MoveDownProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_MoveDown), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_MoveUpProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_MoveUp), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_MyMemories.
        /// </summary>
        public static readonly DependencyProperty StringMenu_MyMemoryProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_MyMemory), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_NormalMode".
        /// </summary>
        public static readonly DependencyProperty StringMenu_NormalModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_NormalMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_OCRTranslateShort.
        /// </summary>
        public static readonly DependencyProperty StringMenu_OCRModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_OCRMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_OpenExportFile".
        /// </summary>
        public static readonly DependencyProperty StringMenu_OpenExportFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_OpenExportFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_OpenTranslatePath.
        /// </summary>
        public static readonly DependencyProperty StringMenu_OpenTransFileDirProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_OpenTransFileDir), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_OpenTranslatePathProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_OpenTranslatePath), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMenu_Redo and StringMenu_Undo are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMenu_RedoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Redo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Reset.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ResetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Reset), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Save.
        /// </summary>
        public static readonly DependencyProperty StringMenu_SaveProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Save), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringWindow_SetLang.
        /// </summary>
        public static readonly DependencyProperty StringMenu_SetLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_SetLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringWindow_Settings.
        /// </summary>
        public static readonly DependencyProperty StringMenu_SettingsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Settings), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_HideFloatMenu.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ShowFloatMenuProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_ShowFloatMenu), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_Login and StringLogin.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ShowLoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_ShowLogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_SmallTool".
        /// </summary>
        public static readonly DependencyProperty StringMenu_SmallToolProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_SmallTool), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterSplit.
        /// </summary>
        public static readonly DependencyProperty StringMenu_SplitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Split), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterSubmit.
        /// </summary>
        public static readonly DependencyProperty StringMenu_SubmitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Submit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_SystemProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_System), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_Term".
        /// </summary>
        public static readonly DependencyProperty StringMenu_TermProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Term), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_EnterTextTranslate.
        /// </summary>
        public static readonly DependencyProperty StringMenu_TextTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_TextTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_TH.
        /// </summary>
        public static readonly DependencyProperty StringMenu_THProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_TH), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMenu_TranslateMode".
        /// </summary>
        public static readonly DependencyProperty StringMenu_TranslateModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_TranslateMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMenu_TranslateReportProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_TranslateReport), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringFlags_UG.
        /// </summary>
        public static readonly DependencyProperty StringMenu_UGProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_UG), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Redo.
        /// </summary>
        public static readonly DependencyProperty StringMenu_UndoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_Undo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringMenu_ entry, separate from StringFlags_ZS.
        /// </summary>
        public static readonly DependencyProperty StringMenu_ZSProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMenu_ZS), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringMsg_ names start here. This one is separate from StringWindow_AddMemoryLib.
        /// </summary>
        public static readonly DependencyProperty StringMsg_AddMemoryLibProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_AddMemoryLib), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_AddToMemoryLibSuccessed.
        /// </summary>
        public static readonly DependencyProperty StringMsg_AddSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_AddSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_AddToMemoryLibSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_AddToMemoryLibSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringMsg_AutoSpitFileInfo".
        /// </summary>
        public static readonly DependencyProperty StringMsg_AutoSpitFileInfoProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_AutoSpitFileInfo), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringMsg_BackTransting".
        /// </summary>
        public static readonly DependencyProperty StringMsg_BackTranstingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_BackTransting), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMsg_Cancel and StringMsg_Canceling are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMsg_CancelProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Cancel), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_TranslateStatusCanceling.
        /// </summary>
        public static readonly DependencyProperty StringMsg_CancelingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Canceling), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_CancelTranslateSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_CancelTranslateSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringMsg_ChangeLangNotExcute".
        /// </summary>
        public static readonly DependencyProperty StringMsg_ChangeLangNotExcuteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ChangeLangNotExcute), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMsg_ChangeSourceLangFailed and StringMsg_ChangeTargetLangFailed are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ChangeSourceLangFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ChangeSourceLangFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ChangeTargetLangFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ChangeTargetLangFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_CheckTranslateLangResult".
        /// </summary>
        public static readonly DependencyProperty StringMsg_CheckTranslateLangResultProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_CheckTranslateLangResult), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_ConfirmExitTELBEZOWhenTranslating and StringMsg_ExitTELBEZO.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ConfirmExitTELBEZOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ConfirmExitTELBEZO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ConfirmExitTELBEZOWhenTranslatingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ConfirmExitTELBEZOWhenTranslating), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_Continue".
        /// </summary>
        public static readonly DependencyProperty StringMsg_ContinueProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Continue), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_AddSuccessed.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DeleteSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DeleteSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringMsg_Dongle names are separate from the StringError_Dongle names above.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DongleEncryptExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DongleEncryptException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_PasswordIsWrongException.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DonglePasswordIsWrongExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DonglePasswordIsWrongException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DongleValidateExceptionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DongleValidateException), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_DontChangeDefaultColorName".
        /// </summary>
        public static readonly DependencyProperty StringMsg_DontChangeDefaultColorNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DontChangeDefaultColorName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_EnsureDeleteColor.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DontDeleteColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DontDeleteColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMsg_DropLargeFile and StringMsg_DropNullFile are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DropLargeFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DropLargeFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_DropNullFileProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_DropNullFile), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_EnsureReplace and StringMsg_EnsureDeleteColor.
        /// </summary>
        public static readonly DependencyProperty StringMsg_EnsureProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Ensure), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_EnsureDeleteColor".
        /// </summary>
        public static readonly DependencyProperty StringMsg_EnsureDeleteColorProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_EnsureDeleteColor), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_EnsureReplaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_EnsureReplace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_SaveColorNullName.
        /// </summary>
        public static readonly DependencyProperty StringMsg_EnsureSaveColorNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_EnsureSaveColorName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringMsg_EnterNullText and StringMsg_EnterSameText are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringMsg_EnterNullTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_EnterNullText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_EnterSameTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_EnterSameText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_ExchangeSuccessed".
        /// </summary>
        public static readonly DependencyProperty StringMsg_ExchangeSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ExchangeSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_ConfirmExitTELBEZO.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ExitTELBEZOProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ExitTELBEZO), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ExportCanceled.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ExportSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ExportSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_HasExistsColorName".
        /// </summary>
        public static readonly DependencyProperty StringMsg_HasExistsColorNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_HasExistsColorName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_InputPasswordForModifyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_InputPasswordForModify), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringMsg_IsLastedVersion".
        /// </summary>
        public static readonly DependencyProperty StringMsg_IsLastedVersionProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_IsLastedVersion), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_LoginedTips".
        /// </summary>
        public static readonly DependencyProperty StringMsg_LoginedTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_LoginedTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_MainWindowIsOpenProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_MainWindowIsOpen), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_ModifySuccessed.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ModifyPasswordSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ModifyPasswordSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_ModifySuccessed".
        /// </summary>
        public static readonly DependencyProperty StringMsg_ModifySuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ModifySuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_NoMatchProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_NoMatch), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_FileTypeIsNotSupportedException.
        /// </summary>
        public static readonly DependencyProperty StringMsg_NotSupportFileTypeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_NotSupportFileType), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_PleaseWaitting.
        /// </summary>
        public static readonly DependencyProperty StringMsg_PleaseWaitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_PleaseWait), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_Quit".
        /// </summary>
        public static readonly DependencyProperty StringMsg_QuitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Quit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_ReplaceSuccessed.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ReplaceAllSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ReplaceAllSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_ReplaceSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_ReplaceSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_SaveColorNullName".
        /// </summary>
        public static readonly DependencyProperty StringMsg_SaveColorNullNameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_SaveColorNullName), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_SaveFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_SaveFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_SelectYourDomain.
        /// </summary>
        public static readonly DependencyProperty StringMsg_SelectDefaultDomainTypeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_SelectDefaultDomainType), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_SelectFirstMemory.
        /// </summary>
        public static readonly DependencyProperty StringMsg_SelectMemoryLibProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_SelectMemoryLib), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringMsg_SelectNoItems".
        /// </summary>
        public static readonly DependencyProperty StringMsg_SelectNoItemsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_SelectNoItems), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringMsg_TipProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Tip), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_TranslateStatusTranslating.
        /// </summary>
        public static readonly DependencyProperty StringMsg_TranslatingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Translating), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringMsg_Warnning".
        /// </summary>
        public static readonly DependencyProperty StringMsg_WarnningProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_Warnning), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringMsg_ entry, registered exactly as spelled, "StringMsg_WordsToMuch".
        /// </summary>
        public static readonly DependencyProperty StringMsg_WordsToMuchProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringMsg_WordsToMuch), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringView_ names start here; each registers as a String with a null default.
        /// </summary>
        public static readonly DependencyProperty StringView_AddAndDragFilesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AddAndDragFiles), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_AddAndDragFiles.
        /// </summary>
        public static readonly DependencyProperty StringView_AddNewFilesOrDirsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AddNewFilesOrDirs), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_AdvancedFilesTranslateTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AdvancedFilesTranslateTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_AfterDetectLanguageToContinue".
        /// </summary>
        public static readonly DependencyProperty StringView_AfterDetectLanguageToContinueProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AfterDetectLanguageToContinue), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered with the lower-case "directories" exactly as the member name has it.
        /// </summary>
        public static readonly DependencyProperty StringView_AllSupportedFilesOrdirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AllSupportedFilesOrdirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_SourceDir.
        /// </summary>
        public static readonly DependencyProperty StringView_ApplicationDirProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ApplicationDir), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_AutoDetective".
        /// </summary>
        public static readonly DependencyProperty StringView_AutoDetectiveProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AutoDetective), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_AutoSpitFileInfo.
        /// </summary>
        public static readonly DependencyProperty StringView_AutoSplitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_AutoSplit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_UISet.
        /// </summary>
        public static readonly DependencyProperty StringView_BasicSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_BasicSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_CheckNetWorkProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_CheckNetWork), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_CloseScreenWordAndDragTranslate.
        /// </summary>
        public static readonly DependencyProperty StringView_CloseDragTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_CloseDragTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_CloseScreenWordAndDragTranslate".
        /// </summary>
        public static readonly DependencyProperty StringView_CloseScreenWordAndDragTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_CloseScreenWordAndDragTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_ConverterDEncrypt and StringView_ConverterEncrypt are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDEncryptProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDEncrypt), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringView_ConverterDescription names start here; each pairs by name with a
        /// StringView_ConverterEnum key but holds its own value.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionCompareViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionCompareView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterEnumEditableToNotView.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionEditableToNotViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionEditableToNotView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionOfficeToPdfViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionOfficeToPdfView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_ConverterDescriptionPdfCombinedSplitView".
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionPdfCombinedSplitViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionPdfCombinedSplitView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterEnumPdfConvertView.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionPdfConvertViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionPdfConvertView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionPdfCryptoViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionPdfCryptoView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_ConverterDescriptionPdfExtractView".
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionPdfExtractViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionPdfExtractView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionPdfRotateViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionPdfRotateView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringView_ConverterDescription entry.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterDescriptionWordCombinedSplitViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterDescriptionWordCombinedSplitView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterDEncrypt.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEncryptProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEncrypt), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringView_ConverterEnum names start here; none reads its matching description key.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumCompareViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumCompareView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumEditableToNotViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumEditableToNotView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_ConverterEnumOfficeToPdfView".
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumOfficeToPdfViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumOfficeToPdfView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterDescriptionPdfCombinedSplitView.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumPdfCombinedSplitViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumPdfCombinedSplitView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumPdfConvertViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumPdfConvertView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_ConverterEnumPdfCryptoView".
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumPdfCryptoViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumPdfCryptoView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumPdfExtractViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumPdfExtractView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ConverterDescriptionPdfRotateView.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumPdfRotateViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumPdfRotateView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringView_ConverterEnum entry.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterEnumWordCombinedSplitViewProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterEnumWordCombinedSplitView), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_ConverterExport and StringView_ConverterImport are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterExportProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterExport), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterImportProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterImport), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_ConverterMerge and StringView_ConverterSplit are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterMergeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterMerge), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterSplitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterSplit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Submit.
        /// </summary>
        public static readonly DependencyProperty StringView_ConverterSubmitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ConverterSubmit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_Copy, StringView_CopySuccessed and StringView_CopyTips are three keys.
        /// </summary>
        public static readonly DependencyProperty StringView_CopyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_Copy), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_CopySuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_CopySuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_CopyTips".
        /// </summary>
        public static readonly DependencyProperty StringView_CopyTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_CopyTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as text; nothing here counts characters.
        /// </summary>
        public static readonly DependencyProperty StringView_CostCharsCountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_CostCharsCount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_NoSourceLanuageDetect.
        /// </summary>
        public static readonly DependencyProperty StringView_DetectSourceLanguageProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DetectSourceLanguage), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringView_DetectWrongSouceButCountinue".
        /// </summary>
        public static readonly DependencyProperty StringView_DetectWrongSouceButCountinueProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DetectWrongSouceButCountinue), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_UpdateDownload.
        /// </summary>
        public static readonly DependencyProperty StringView_DownloadProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_Download), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringView_DownoadTips".
        /// </summary>
        public static readonly DependencyProperty StringView_DownoadTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DownoadTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_DragTextTooMuchProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DragTextTooMuch), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_DragTranslate, StringView_DragTranslateMenuText and
        /// StringView_DragTranslateResult are three keys.
        /// </summary>
        public static readonly DependencyProperty StringView_DragTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DragTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_DragTranslateMenuTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DragTranslateMenuText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_DragTranslateResult".
        /// </summary>
        public static readonly DependencyProperty StringView_DragTranslateResultProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_DragTranslateResult), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Holds only text set on the instance; no address is stored by default.
        /// </summary>
        public static readonly DependencyProperty StringView_EnterEmailProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_EnterEmail), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_TextTranslate.
        /// </summary>
        public static readonly DependencyProperty StringView_EnterTextTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_EnterTextTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// One of the StringView_ FilesOrDirectories names; each is its own key.
        /// </summary>
        public static readonly DependencyProperty StringView_ExcelFilesOrDirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ExcelFilesOrDirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ExportCanceledProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ExportCanceled), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FilesTranslateComplete.
        /// </summary>
        public static readonly DependencyProperty StringView_FilesTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FilesTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_FileTranslateAdvancedMode, StringView_FileTranslateMode and
        /// StringView_FileTranslateSelectMode are three keys.
        /// </summary>
        public static readonly DependencyProperty StringView_FileTranslateAdvancedModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FileTranslateAdvancedMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_FileTranslateModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FileTranslateMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_FileTranslateSelectMode".
        /// </summary>
        public static readonly DependencyProperty StringView_FileTranslateSelectModeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FileTranslateSelectMode), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_FingerDeviceInit and StringView_FingerDeviceInitFailed are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_FingerDeviceInitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FingerDeviceInit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_FingerDeviceInitFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FingerDeviceInitFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_FingerLoginFailed.
        /// </summary>
        public static readonly DependencyProperty StringView_FingerGetDataFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FingerGetDataFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_FingerLoginFailed".
        /// </summary>
        public static readonly DependencyProperty StringView_FingerLoginFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FingerLoginFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_TextPassLogin.
        /// </summary>
        public static readonly DependencyProperty StringView_FingerPassLoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FingerPassLogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_FixWindow and StringView_UnFixWindow are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_FixWindowProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_FixWindow), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ImageFile.
        /// </summary>
        public static readonly DependencyProperty StringView_ImageFilesOrDirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ImageFilesOrDirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_FingerDeviceInit.
        /// </summary>
        public static readonly DependencyProperty StringView_InitFingerDeviceSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_InitFingerDeviceSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_Insert.
        /// </summary>
        public static readonly DependencyProperty StringView_InsertTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_InsertTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringView_LocakedApplicationTips".
        /// </summary>
        public static readonly DependencyProperty StringView_LocakedApplicationTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_LocakedApplicationTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_LoginEnterAccountProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_LoginEnterAccount), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_NoFilesToTranslate".
        /// </summary>
        public static readonly DependencyProperty StringView_NoFilesToTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_NoFilesToTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringView_NoSourceLanuageDetect".
        /// </summary>
        public static readonly DependencyProperty StringView_NoSourceLanuageDetectProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_NoSourceLanuageDetect), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_OffWHDisplayCN".
        /// </summary>
        public static readonly DependencyProperty StringView_OffWHDisplayCNProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_OffWHDisplayCN), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FileLocation.
        /// </summary>
        public static readonly DependencyProperty StringView_OpenFileLocationProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_OpenFileLocation), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_OutputPathProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_OutputPath), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_PasswordExpiredInDays, StringView_PasswordExpiredInOneDay and
        /// StringView_PasswordHasExpired are three keys; nothing here computes a day count.
        /// </summary>
        public static readonly DependencyProperty StringView_PasswordExpiredInDaysProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_PasswordExpiredInDays), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_PasswordExpiredInOneDayProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_PasswordExpiredInOneDay), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringView_PasswordHasExpiredProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_PasswordHasExpired), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_PPtFilesOrDirectories.
        /// </summary>
        public static readonly DependencyProperty StringView_PdfFilesOrDirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_PdfFilesOrDirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_PlWaitCurrentOP".
        /// </summary>
        public static readonly DependencyProperty StringView_PlWaitCurrentOPProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_PlWaitCurrentOP), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered with the mixed-case "PPt" exactly as the member name has it.
        /// </summary>
        public static readonly DependencyProperty StringView_PPtFilesOrDirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_PPtFilesOrDirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ToValidateFingerData.
        /// </summary>
        public static readonly DependencyProperty StringView_ReadyToGetFingerDataProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ReadyToGetFingerData), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ResetPasswordTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ResetPasswordTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_ScreenWord, StringView_ScreenWordAndDragMenuText and
        /// StringView_ScreenWordMenuText are three keys.
        /// </summary>
        public static readonly DependencyProperty StringView_ScreenWordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ScreenWord), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ScreenWordAndDragMenuTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ScreenWordAndDragMenuText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ScreenWordTips.
        /// </summary>
        public static readonly DependencyProperty StringView_ScreenWordMenuTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ScreenWordMenuText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringView_SecretLevel names start here. They are plain String keys, and none orders
        /// or ranks the others.
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevel), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelAllSecretsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevelAllSecrets), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_SecretLevelInternalSecret".
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelInternalSecretProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevelInternalSecret), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_SecretLevelNoneSecret and StringView_SecretLevelNoSecret are different names
        /// and register separately.
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelNoneSecretProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevelNoneSecret), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_SecretLevelNoneSecret.
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelNoSecretProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevelNoSecret), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelSecretProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevelSecret), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringView_SecretLevel entry.
        /// </summary>
        public static readonly DependencyProperty StringView_SecretLevelTopSecretProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SecretLevelTopSecret), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_EnterEmail.
        /// </summary>
        public static readonly DependencyProperty StringView_SendEmailTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SendEmailTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_SetSecretTitle".
        /// </summary>
        public static readonly DependencyProperty StringView_SetSecretTitleProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SetSecretTitle), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_Share and StringView_ShareTips are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_ShareProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_Share), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_ShareTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ShareTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored as text; no language comparison happens here.
        /// </summary>
        public static readonly DependencyProperty StringView_SourceAndTargetIsNotBeSameProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SourceAndTargetIsNotBeSame), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ApplicationDir.
        /// </summary>
        public static readonly DependencyProperty StringView_SourceDirProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SourceDir), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// StringView_SourceTextTips and StringView_SourceTextTipsShort are separate keys.
        /// </summary>
        public static readonly DependencyProperty StringView_SourceTextTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SourceTextTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_SourceTextTipsShortProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SourceTextTipsShort), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_SplitUnit".
        /// </summary>
        public static readonly DependencyProperty StringView_SplitUnitProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SplitUnit), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_StartTranslateProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_StartTranslate), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_FingerPassLogin and StringView_TextPassLogin.
        /// </summary>
        public static readonly DependencyProperty StringView_SwitchLoginTypeProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_SwitchLoginType), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_ConverterTxt.
        /// </summary>
        public static readonly DependencyProperty StringView_TextFilesOrDirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextFilesOrDirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_TextPassLogin".
        /// </summary>
        public static readonly DependencyProperty StringView_TextPassLoginProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextPassLogin), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The plain key next to the CN, EN, KR and TH variants at the top. Nothing here chooses
        /// between them.
        /// </summary>
        public static readonly DependencyProperty StringView_TextTranslateDemoTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextTranslateDemoText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_TextTranslateTipsTextProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TextTranslateTipsText), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered exactly as spelled, "StringView_TimesToLocakUser".
        /// </summary>
        public static readonly DependencyProperty StringView_TimesToLocakUserProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TimesToLocakUser), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_ReadyToGetFingerData.
        /// </summary>
        public static readonly DependencyProperty StringView_ToValidateFingerDataProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ToValidateFingerData), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FilesTranslateComplete.
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateCompleteProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateComplete), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringView_TranslateStatus names start here; they are independent String keys, not
        /// states of one value.
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateStatusCanceledProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateStatusCanceled), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_Canceling.
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateStatusCancelingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateStatusCanceling), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateStatusFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateStatusFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_TranslateStatusReady".
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateStatusReadyProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateStatusReady), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Stored per instance.
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateStatusSuccessedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateStatusSuccessed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringView_TranslateStatus entry.
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateStatusTranslatingProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateStatusTranslating), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_TranslateTextFormatSet".
        /// </summary>
        public static readonly DependencyProperty StringView_TranslateTextFormatSetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_TranslateTextFormatSet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_BasicSet.
        /// </summary>
        public static readonly DependencyProperty StringView_UISetProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_UISet), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_FixWindow.
        /// </summary>
        public static readonly DependencyProperty StringView_UnFixWindowProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_UnFixWindow), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringView_UpdateLocalDBTipsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_UpdateLocalDBTips), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringCode_DeskTop.
        /// </summary>
        public static readonly DependencyProperty StringView_UserDesktopProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_UserDesktop), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringView_UserSelect".
        /// </summary>
        public static readonly DependencyProperty StringView_UserSelectProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_UserSelect), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringView_FingerLoginFailed.
        /// </summary>
        public static readonly DependencyProperty StringView_ValidateFingerServerFailedProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_ValidateFingerServerFailed), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last StringView_ entry.
        /// </summary>
        public static readonly DependencyProperty StringView_WordFilesOrDirectoriesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringView_WordFilesOrDirectories), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The StringWindow_ names start here. Each one is separate from the StringMenu_ key of the
        /// same ending, here StringMenu_About.
        /// </summary>
        public static readonly DependencyProperty StringWindow_AboutProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_About), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMsg_AddMemoryLib.
        /// </summary>
        public static readonly DependencyProperty StringWindow_AddMemoryLibProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_AddMemoryLib), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_AddSentencePair.
        /// </summary>
        public static readonly DependencyProperty StringWindow_AddSentencePairProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_AddSentencePair), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_FindAndReplace and StringMenu_FindAndReplace.
        /// </summary>
        public static readonly DependencyProperty StringWindow_FindAndReplaceProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_FindAndReplace), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringWindow_FirstMemoryLibProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_FirstMemoryLib), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringError_ChatAddressError.
        /// </summary>
        public static readonly DependencyProperty StringWindow_GetChatAddressProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_GetChatAddress), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_ModifyPassword.
        /// </summary>
        public static readonly DependencyProperty StringWindow_ModifyPasswordProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_ModifyPassword), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Registered as "StringWindow_MyMemoriesAndFiles".
        /// </summary>
        public static readonly DependencyProperty StringWindow_MyMemoriesAndFilesProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_MyMemoriesAndFiles), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Null until set.
        /// </summary>
        public static readonly DependencyProperty StringWindow_SelectFilePathProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_SelectFilePath), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringLabel_SelectPdf.
        /// </summary>
        public static readonly DependencyProperty StringWindow_SelectPdfProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_SelectPdf), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// Separate from StringMenu_SetLang.
        /// </summary>
        public static readonly DependencyProperty StringWindow_SetLangProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_SetLang), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        /// <summary>
        /// The last registration. It is separate from StringMenu_Settings, and like the rest it is
        /// created during LangUnit2's type initialization, with a null default.
        /// </summary>
        public static readonly DependencyProperty StringWindow_SettingsProperty =
            DependencyProperty.Register(nameof(LangUnit2.StringWindow_Settings), typeof(String), typeof(LangUnit2), new PropertyMetadata(null));

        #endregion
    }


/*
 * Holds a set of user-interface text strings as WPF dependency properties on a DependencyObject
 * that also declares Client.Base.ILang.ILangUnit. Each string property is a thin wrapper. Its
 * getter reads the stored value through GetValue with the matching ...Property key and casts it to
 * string. Its setter hands the value to SetValue, so the dependency-property system owns the
 * storage and raises the change notifications that bindings follow. The constructor only assigns
 * the given Uri to Source, and IsZero is an ordinary auto-property outside that system.
 */
using System;
using System.Windows;
using System.Windows.Baml2006;
using System.Windows.Markup;
using System.Xaml;

using Client.Base.ILang;

    public partial class LangUnit2 : DependencyObject, Client.Base.ILang.ILangUnit
	{
        /// <summary>
        /// Every string property here follows this pattern. The key passed to GetValue and SetValue
        /// is named after the property with Property appended, so renaming a property means
        /// renaming its key to match, or the accessors no longer compile.
        /// </summary>
        public string StringView_ConverterDescriptionPdfCryptoView
        {
            // The cast turns whatever the store holds into a string. A null value, including a
            // null the property was explicitly set to, comes back as null. A stored object of any
            // other type makes this getter throw InvalidCastException.
            get { return (string)this.GetValue(StringView_ConverterDescriptionPdfCryptoViewProperty); }
            // SetValue records value as the property's local value. WPF compares it with the
            // current effective value and raises a change notification only when the two differ,
            // so bindings to this property update on real changes and writing the same text twice
            // has no visible effect.
            set { SetValue(StringView_ConverterDescriptionPdfCryptoViewProperty, value); }
        }
        /// <summary>
        /// The WPF XAML loader and the binding engine set dependency properties by calling SetValue
        /// directly and skip this CLR setter. Any check or side effect added inside a wrapper would
        /// therefore run only when C# code assigns the property, not when XAML or a binding does.
        /// </summary>
        public string StringView_ConverterDescriptionPdfExtractView
        {
            // GetValue and SetValue check the calling thread through the DispatcherObject base of
            // DependencyObject. Reading or writing any of these strings from a thread other than
            // the one that created the instance throws InvalidOperationException, so such calls
            // have to be marshalled through the instance's Dispatcher.
            get { return (string)this.GetValue(StringView_ConverterDescriptionPdfExtractViewProperty); }
            set { SetValue(StringView_ConverterDescriptionPdfExtractViewProperty, value); }
        }
        public string StringView_ConverterDescriptionPdfRotateView
        {
            get { return (string)this.GetValue(StringView_ConverterDescriptionPdfRotateViewProperty); }
            set { SetValue(StringView_ConverterDescriptionPdfRotateViewProperty, value); }
        }
        public string StringView_ConverterDescriptionWordCombinedSplitView
        {
            get { return (string)this.GetValue(StringView_ConverterDescriptionWordCombinedSplitViewProperty); }
            set { SetValue(StringView_ConverterDescriptionWordCombinedSplitViewProperty, value); }
        }
        /// <summary>
        /// Because the setter stores a local value, that value outranks what styles or defaults
        /// would otherwise supply for the same key. Writing null stores null as the local value and
        /// does not restore the default; only ClearValue on the key does that, and no wrapper here
        /// calls it.
        /// </summary>
        public string StringView_ConverterEncrypt
        {
            get { return (string)this.GetValue(StringView_ConverterEncryptProperty); }
            set { SetValue(StringView_ConverterEncryptProperty, value); }
        }
        /// <summary>
        /// Within the StringView_ group the properties run in alphabetical order ignoring case. For
        /// example, ConverterEncrypt comes before ConverterEnumCompareView because, after the
        /// shared Converter En, c sorts before u. New keys placed by the same rule stay next to
        /// their neighbours.
        /// </summary>
        public string StringView_ConverterEnumCompareView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumCompareViewProperty); }
            set { SetValue(StringView_ConverterEnumCompareViewProperty, value); }
        }
        public string StringView_ConverterEnumEditableToNotView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumEditableToNotViewProperty); }
            set { SetValue(StringView_ConverterEnumEditableToNotViewProperty, value); }
        }
        public string StringView_ConverterEnumOfficeToPdfView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumOfficeToPdfViewProperty); }
            set { SetValue(StringView_ConverterEnumOfficeToPdfViewProperty, value); }
        }
        public string StringView_ConverterEnumPdfCombinedSplitView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumPdfCombinedSplitViewProperty); }
            set { SetValue(StringView_ConverterEnumPdfCombinedSplitViewProperty, value); }
        }
        public string StringView_ConverterEnumPdfConvertView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumPdfConvertViewProperty); }
            set { SetValue(StringView_ConverterEnumPdfConvertViewProperty, value); }
        }
        public string StringView_ConverterEnumPdfCryptoView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumPdfCryptoViewProperty); }
            set { SetValue(StringView_ConverterEnumPdfCryptoViewProperty, value); }
        }
        public string StringView_ConverterEnumPdfExtractView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumPdfExtractViewProperty); }
            set { SetValue(StringView_ConverterEnumPdfExtractViewProperty, value); }
        }
        public string StringView_ConverterEnumPdfRotateView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumPdfRotateViewProperty); }
            set { SetValue(StringView_ConverterEnumPdfRotateViewProperty, value); }
        }
        public string StringView_ConverterEnumWordCombinedSplitView
        {
            get { return (string)this.GetValue(StringView_ConverterEnumWordCombinedSplitViewProperty); }
            set { SetValue(StringView_ConverterEnumWordCombinedSplitViewProperty, value); }
        }
        /// <summary>
        /// If a one-way binding targets this property, assigning through the setter replaces the
        /// binding with the plain value. With a two-way binding, the value is instead pushed back
        /// to the binding's source. Code that both binds and directly sets these strings has to
        /// allow for that.
        /// </summary>
        public string StringView_ConverterExport
        {
            get { return (string)this.GetValue(StringView_ConverterExportProperty); }
            set { SetValue(StringView_ConverterExportProperty, value); }
        }
        public string StringView_ConverterImport
        {
            get { return (string)this.GetValue(StringView_ConverterImportProperty); }
            set { SetValue(StringView_ConverterImportProperty, value); }
        }
        public string StringView_ConverterMerge
        {
            get { return (string)this.GetValue(StringView_ConverterMergeProperty); }
            set { SetValue(StringView_ConverterMergeProperty, value); }
        }
        public string StringView_ConverterSplit
        {
            get { return (string)this.GetValue(StringView_ConverterSplitProperty); }
            set { SetValue(StringView_ConverterSplitProperty, value); }
        }
        public string StringView_ConverterSubmit
        {
            get { return (string)this.GetValue(StringView_ConverterSubmitProperty); }
            set { SetValue(StringView_ConverterSubmitProperty, value); }
        }
        /// <summary>
        /// Each read looks the value up in the instance's dependency-property store rather than
        /// reading a field. Until something assigns a value, the getter returns the key's
        /// registered default. The constructor assigns none of these strings.
        /// </summary>
        public string StringView_Copy
        {
            get { return (string)this.GetValue(StringView_CopyProperty); }
            set { SetValue(StringView_CopyProperty, value); }
        }
        public string StringView_CopySuccessed
        {
            get { return (string)this.GetValue(StringView_CopySuccessedProperty); }
            set { SetValue(StringView_CopySuccessedProperty, value); }
        }
        public string StringView_CopyTips
        {
            get { return (string)this.GetValue(StringView_CopyTipsProperty); }
            set { SetValue(StringView_CopyTipsProperty, value); }
        }
        /// <summary>
        /// The wrapper does no trimming, formatting or substitution. Whatever text was assigned,
        /// spaces and line breaks included, is exactly what a reader gets back, and combining it
        /// with any other value is left to the caller.
        /// </summary>
        public string StringView_CostCharsCount
        {
            get { return (string)this.GetValue(StringView_CostCharsCountProperty); }
            set { SetValue(StringView_CostCharsCountProperty, value); }
        }
        public string StringView_DetectSourceLanguage
        {
            get { return (string)this.GetValue(StringView_DetectSourceLanguageProperty); }
            set { SetValue(StringView_DetectSourceLanguageProperty, value); }
        }
        public string StringView_DetectWrongSouceButCountinue
        {
            get { return (string)this.GetValue(StringView_DetectWrongSouceButCountinueProperty); }
            set { SetValue(StringView_DetectWrongSouceButCountinueProperty, value); }
        }
        public string StringView_Download
        {
            get { return (string)this.GetValue(StringView_DownloadProperty); }
            set { SetValue(StringView_DownloadProperty, value); }
        }
        /// <summary>
        /// Bindings locate a property by its exact name, so a binding path must spell
        /// StringView_DownoadTips character for character. Renaming it here alone would leave
        /// existing paths pointing at a name that no longer exists. WPF reports that only as a
        /// binding error at run time, not as an exception or a compile error.
        /// </summary>
        public string StringView_DownoadTips
        {
            get { return (string)this.GetValue(StringView_DownoadTipsProperty); }
            set { SetValue(StringView_DownoadTipsProperty, value); }
        }
        public string StringView_DragTextTooMuch
        {
            get { return (string)this.GetValue(StringView_DragTextTooMuchProperty); }
            set { SetValue(StringView_DragTextTooMuchProperty, value); }
        }
        public string StringView_DragTranslate
        {
            get { return (string)this.GetValue(StringView_DragTranslateProperty); }
            set { SetValue(StringView_DragTranslateProperty, value); }
        }
        public string StringView_DragTranslateMenuText
        {
            get { return (string)this.GetValue(StringView_DragTranslateMenuTextProperty); }
            set { SetValue(StringView_DragTranslateMenuTextProperty, value); }
        }
        public string StringView_DragTranslateResult
        {
            get { return (string)this.GetValue(StringView_DragTranslateResultProperty); }
            set { SetValue(StringView_DragTranslateResultProperty, value); }
        }
        public string StringView_EnterEmail
        {
            get { return (string)this.GetValue(StringView_EnterEmailProperty); }
            set { SetValue(StringView_EnterEmailProperty, value); }
        }
        public string StringView_EnterTextTranslate
        {
            get { return (string)this.GetValue(StringView_EnterTextTranslateProperty); }
            set { SetValue(StringView_EnterTextTranslateProperty, value); }
        }
        public string StringView_ExcelFilesOrDirectories
        {
            get { return (string)this.GetValue(StringView_ExcelFilesOrDirectoriesProperty); }
            set { SetValue(StringView_ExcelFilesOrDirectoriesProperty, value); }
        }
        public string StringView_ExportCanceled
        {
            get { return (string)this.GetValue(StringView_ExportCanceledProperty); }
            set { SetValue(StringView_ExportCanceledProperty, value); }
        }
        public string StringView_FilesTranslate
        {
            get { return (string)this.GetValue(StringView_FilesTranslateProperty); }
            set { SetValue(StringView_FilesTranslateProperty, value); }
        }
        public string StringView_FileTranslateAdvancedMode
        {
            get { return (string)this.GetValue(StringView_FileTranslateAdvancedModeProperty); }
            set { SetValue(StringView_FileTranslateAdvancedModeProperty, value); }
        }
        public string StringView_FileTranslateMode
        {
            get { return (string)this.GetValue(StringView_FileTranslateModeProperty); }
            set { SetValue(StringView_FileTranslateModeProperty, value); }
        }
        public string StringView_FileTranslateSelectMode
        {
            get { return (string)this.GetValue(StringView_FileTranslateSelectModeProperty); }
            set { SetValue(StringView_FileTranslateSelectModeProperty, value); }
        }
        public string StringView_FingerDeviceInit
        {
            get { return (string)this.GetValue(StringView_FingerDeviceInitProperty); }
            set { SetValue(StringView_FingerDeviceInitProperty, value); }
        }
        public string StringView_FingerDeviceInitFailed
        {
            get { return (string)this.GetValue(StringView_FingerDeviceInitFailedProperty); }
            set { SetValue(StringView_FingerDeviceInitFailedProperty, value); }
        }
        public string StringView_FingerGetDataFailed
        {
            get { return (string)this.GetValue(StringView_FingerGetDataFailedProperty); }
            set { SetValue(StringView_FingerGetDataFailedProperty, value); }
        }
        public string StringView_FingerLoginFailed
        {
            get { return (string)this.GetValue(StringView_FingerLoginFailedProperty); }
            set { SetValue(StringView_FingerLoginFailedProperty, value); }
        }
        /// <summary>
        /// Since the class declares Client.Base.ILang.ILangUnit, any of these members that the
        /// interface lists must stay public, keep the type string and keep its exact name, or the
        /// class stops compiling.
        /// </summary>
        public string StringView_FingerPassLogin
        {
            get { return (string)this.GetValue(StringView_FingerPassLoginProperty); }
            set { SetValue(StringView_FingerPassLoginProperty, value); }
        }
        public string StringView_FixWindow
        {
            get { return (string)this.GetValue(StringView_FixWindowProperty); }
            set { SetValue(StringView_FixWindowProperty, value); }
        }
        public string StringView_ImageFilesOrDirectories
        {
            get { return (string)this.GetValue(StringView_ImageFilesOrDirectoriesProperty); }
            set { SetValue(StringView_ImageFilesOrDirectoriesProperty, value); }
        }
        public string StringView_InitFingerDeviceSuccessed
        {
            get { return (string)this.GetValue(StringView_InitFingerDeviceSuccessedProperty); }
            set { SetValue(StringView_InitFingerDeviceSuccessedProperty, value); }
        }
        public string StringView_InsertTips
        {
            get { return (string)this.GetValue(StringView_InsertTipsProperty); }
            set { SetValue(StringView_InsertTipsProperty, value); }
        }
        public string StringView_LocakedApplicationTips
        {
            get { return (string)this.GetValue(StringView_LocakedApplicationTipsProperty); }
            set { SetValue(StringView_LocakedApplicationTipsProperty, value); }
        }
        public string StringView_LoginEnterAccount
        {
            get { return (string)this.GetValue(StringView_LoginEnterAccountProperty); }
            set { SetValue(StringView_LoginEnterAccountProperty, value); }
        }
        public string StringView_NoFilesToTranslate
        {
            get { return (string)this.GetValue(StringView_NoFilesToTranslateProperty); }
            set { SetValue(StringView_NoFilesToTranslateProperty, value); }
        }
        public string StringView_NoSourceLanuageDetect
        {
            get { return (string)this.GetValue(StringView_NoSourceLanuageDetectProperty); }
            set { SetValue(StringView_NoSourceLanuageDetectProperty, value); }
        }
        public string StringView_OffWHDisplayCN
        {
            get { return (string)this.GetValue(StringView_OffWHDisplayCNProperty); }
            set { SetValue(StringView_OffWHDisplayCNProperty, value); }
        }
        public string StringView_OpenFileLocation
        {
            get { return (string)this.GetValue(StringView_OpenFileLocationProperty); }
            set { SetValue(StringView_OpenFileLocationProperty, value); }
        }
        public string StringView_OutputPath
        {
            get { return (string)this.GetValue(StringView_OutputPathProperty); }
            set { SetValue(StringView_OutputPathProperty, value); }
        }
        /// <summary>
        /// The InDays, InOneDay and HasExpired texts are three separate keys. Nothing here chooses
        /// between them or inserts a number of days, so selecting the right text for a given case
        /// is not done in this class.
        /// </summary>
        public string StringView_PasswordExpiredInDays
        {
            get { return (string)this.GetValue(StringView_PasswordExpiredInDaysProperty); }
            set { SetValue(StringView_PasswordExpiredInDaysProperty, value); }
        }
        public string StringView_PasswordExpiredInOneDay
        {
            get { return (string)this.GetValue(StringView_PasswordExpiredInOneDayProperty); }
            set { SetValue(StringView_PasswordExpiredInOneDayProperty, value); }
        }
        public string StringView_PasswordHasExpired
        {
            get { return (string)this.GetValue(StringView_PasswordHasExpiredProperty); }
            set { SetValue(StringView_PasswordHasExpiredProperty, value); }
        }
        public string StringView_PdfFilesOrDirectories
        {
            get { return (string)this.GetValue(StringView_PdfFilesOrDirectoriesProperty); }
            set { SetValue(StringView_PdfFilesOrDirectoriesProperty, value); }
        }
        public string StringView_PlWaitCurrentOP
        {
            get { return (string)this.GetValue(StringView_PlWaitCurrentOPProperty); }
            set { SetValue(StringView_PlWaitCurrentOPProperty, value); }
        }
        /// <summary>
        /// This property sits after StringView_PlWaitCurrentOP only because the order ignores case:
        /// compared as ppt against plw, l comes first. An ordinal, case-sensitive sort would place
        /// it before, since uppercase P precedes lowercase l.
        /// </summary>
        public string StringView_PPtFilesOrDirectories
        {
            get { return (string)this.GetValue(StringView_PPtFilesOrDirectoriesProperty); }
            set { SetValue(StringView_PPtFilesOrDirectoriesProperty, value); }
        }
        public string StringView_ReadyToGetFingerData
        {
            get { return (string)this.GetValue(StringView_ReadyToGetFingerDataProperty); }
            set { SetValue(StringView_ReadyToGetFingerDataProperty, value); }
        }
        public string StringView_ResetPasswordTips
        {
            get { return (string)this.GetValue(StringView_ResetPasswordTipsProperty); }
            set { SetValue(StringView_ResetPasswordTipsProperty, value); }
        }
        public string StringView_ScreenWord
        {
            get { return (string)this.GetValue(StringView_ScreenWordProperty); }
            set { SetValue(StringView_ScreenWordProperty, value); }
        }
        public string StringView_ScreenWordAndDragMenuText
        {
            get { return (string)this.GetValue(StringView_ScreenWordAndDragMenuTextProperty); }
            set { SetValue(StringView_ScreenWordAndDragMenuTextProperty, value); }
        }
        public string StringView_ScreenWordMenuText
        {
            get { return (string)this.GetValue(StringView_ScreenWordMenuTextProperty); }
            set { SetValue(StringView_ScreenWordMenuTextProperty, value); }
        }
        public string StringView_SecretLevel
        {
            get { return (string)this.GetValue(StringView_SecretLevelProperty); }
            set { SetValue(StringView_SecretLevelProperty, value); }
        }
        public string StringView_SecretLevelAllSecrets
        {
            get { return (string)this.GetValue(StringView_SecretLevelAllSecretsProperty); }
            set { SetValue(StringView_SecretLevelAllSecretsProperty, value); }
        }
        public string StringView_SecretLevelInternalSecret
        {
            get { return (string)this.GetValue(StringView_SecretLevelInternalSecretProperty); }
            set { SetValue(StringView_SecretLevelInternalSecretProperty, value); }
        }
        /// <summary>
        /// StringView_SecretLevelNoneSecret and StringView_SecretLevelNoSecret are distinct keys
        /// with separate storage, so a value assigned to one is never visible through the other.
        /// NoneSecret is listed first because non sorts before nos.
        /// </summary>
        public string StringView_SecretLevelNoneSecret
        {
            get { return (string)this.GetValue(StringView_SecretLevelNoneSecretProperty); }
            set { SetValue(StringView_SecretLevelNoneSecretProperty, value); }
        }
        public string StringView_SecretLevelNoSecret
        {
            get { return (string)this.GetValue(StringView_SecretLevelNoSecretProperty); }
            set { SetValue(StringView_SecretLevelNoSecretProperty, value); }
        }
        public string StringView_SecretLevelSecret
        {
            get { return (string)this.GetValue(StringView_SecretLevelSecretProperty); }
            set { SetValue(StringView_SecretLevelSecretProperty, value); }
        }
        public string StringView_SecretLevelTopSecret
        {
            get { return (string)this.GetValue(StringView_SecretLevelTopSecretProperty); }
            set { SetValue(StringView_SecretLevelTopSecretProperty, value); }
        }
        public string StringView_SendEmailTips
        {
            get { return (string)this.GetValue(StringView_SendEmailTipsProperty); }
            set { SetValue(StringView_SendEmailTipsProperty, value); }
        }
        public string StringView_SetSecretTitle
        {
            get { return (string)this.GetValue(StringView_SetSecretTitleProperty); }
            set { SetValue(StringView_SetSecretTitleProperty, value); }
        }
        public string StringView_Share
        {
            get { return (string)this.GetValue(StringView_ShareProperty); }
            set { SetValue(StringView_ShareProperty, value); }
        }
        public string StringView_ShareTips
        {
            get { return (string)this.GetValue(StringView_ShareTipsProperty); }
            set { SetValue(StringView_ShareTipsProperty, value); }
        }
        public string StringView_SourceAndTargetIsNotBeSame
        {
            get { return (string)this.GetValue(StringView_SourceAndTargetIsNotBeSameProperty); }
            set { SetValue(StringView_SourceAndTargetIsNotBeSameProperty, value); }
        }
        public string StringView_SourceDir
        {
            get { return (string)this.GetValue(StringView_SourceDirProperty); }
            set { SetValue(StringView_SourceDirProperty, value); }
        }
        public string StringView_SourceTextTips
        {
            get { return (string)this.GetValue(StringView_SourceTextTipsProperty); }
            set { SetValue(StringView_SourceTextTipsProperty, value); }
        }
        public string StringView_SourceTextTipsShort
        {
            get { return (string)this.GetValue(StringView_SourceTextTipsShortProperty); }
            set { SetValue(StringView_SourceTextTipsShortProperty, value); }
        }
        public string StringView_SplitUnit
        {
            get { return (string)this.GetValue(StringView_SplitUnitProperty); }
            set { SetValue(StringView_SplitUnitProperty, value); }
        }
        public string StringView_StartTranslate
        {
            get { return (string)this.GetValue(StringView_StartTranslateProperty); }
            set { SetValue(StringView_StartTranslateProperty, value); }
        }
        public string StringView_SwitchLoginType
        {
            get { return (string)this.GetValue(StringView_SwitchLoginTypeProperty); }
            set { SetValue(StringView_SwitchLoginTypeProperty, value); }
        }
        public string StringView_TextFilesOrDirectories
        {
            get { return (string)this.GetValue(StringView_TextFilesOrDirectoriesProperty); }
            set { SetValue(StringView_TextFilesOrDirectoriesProperty, value); }
        }
        public string StringView_TextPassLogin
        {
            get { return (string)this.GetValue(StringView_TextPassLoginProperty); }
            set { SetValue(StringView_TextPassLoginProperty, value); }
        }
        /// <summary>
        /// Dependency-property values are kept per instance. Two LangUnit2 objects built from
        /// different Uris can therefore hold different text under this same key without affecting
        /// each other.
        /// </summary>
        public string StringView_TextTranslateDemoText
        {
            get { return (string)this.GetValue(StringView_TextTranslateDemoTextProperty); }
            set { SetValue(StringView_TextTranslateDemoTextProperty, value); }
        }
        public string StringView_TextTranslateTipsText
        {
            get { return (string)this.GetValue(StringView_TextTranslateTipsTextProperty); }
            set { SetValue(StringView_TextTranslateTipsTextProperty, value); }
        }
        public string StringView_TimesToLocakUser
        {
            get { return (string)this.GetValue(StringView_TimesToLocakUserProperty); }
            set { SetValue(StringView_TimesToLocakUserProperty, value); }
        }
        public string StringView_ToValidateFingerData
        {
            get { return (string)this.GetValue(StringView_ToValidateFingerDataProperty); }
            set { SetValue(StringView_ToValidateFingerDataProperty, value); }
        }
        public string StringView_TranslateComplete
        {
            get { return (string)this.GetValue(StringView_TranslateCompleteProperty); }
            set { SetValue(StringView_TranslateCompleteProperty, value); }
        }
        /// <summary>
        /// The six TranslateStatus strings are independent properties. Mapping a status to one of
        /// them is not done in this class, so adding a status means adding a property with its key
        /// and handling it wherever that choice is made.
        /// </summary>
        public string StringView_TranslateStatusCanceled
        {
            get { return (string)this.GetValue(StringView_TranslateStatusCanceledProperty); }
            set { SetValue(StringView_TranslateStatusCanceledProperty, value); }
        }
        public string StringView_TranslateStatusCanceling
        {
            get { return (string)this.GetValue(StringView_TranslateStatusCancelingProperty); }
            set { SetValue(StringView_TranslateStatusCancelingProperty, value); }
        }
        public string StringView_TranslateStatusFailed
        {
            get { return (string)this.GetValue(StringView_TranslateStatusFailedProperty); }
            set { SetValue(StringView_TranslateStatusFailedProperty, value); }
        }
        public string StringView_TranslateStatusReady
        {
            get { return (string)this.GetValue(StringView_TranslateStatusReadyProperty); }
            set { SetValue(StringView_TranslateStatusReadyProperty, value); }
        }
        public string StringView_TranslateStatusSuccessed
        {
            get { return (string)this.GetValue(StringView_TranslateStatusSuccessedProperty); }
            set { SetValue(StringView_TranslateStatusSuccessedProperty, value); }
        }
        public string StringView_TranslateStatusTranslating
        {
            get { return (string)this.GetValue(StringView_TranslateStatusTranslatingProperty); }
            set { SetValue(StringView_TranslateStatusTranslatingProperty, value); }
        }
        /// <summary>
        /// GetValue returns object, and the cast to string is a reference conversion. The getter
        /// hands back the stored string itself, which is harmless because strings cannot be
        /// modified.
        /// </summary>
        public string StringView_TranslateTextFormatSet
        {
            get { return (string)this.GetValue(StringView_TranslateTextFormatSetProperty); }
            set { SetValue(StringView_TranslateTextFormatSetProperty, value); }
        }
        public string StringView_UISet
        {
            get { return (string)this.GetValue(StringView_UISetProperty); }
            set { SetValue(StringView_UISetProperty, value); }
        }
        public string StringView_UnFixWindow
        {
            get { return (string)this.GetValue(StringView_UnFixWindowProperty); }
            set { SetValue(StringView_UnFixWindowProperty, value); }
        }
        public string StringView_UpdateLocalDBTips
        {
            get { return (string)this.GetValue(StringView_UpdateLocalDBTipsProperty); }
            set { SetValue(StringView_UpdateLocalDBTipsProperty, value); }
        }
        public string StringView_UserDesktop
        {
            get { return (string)this.GetValue(StringView_UserDesktopProperty); }
            set { SetValue(StringView_UserDesktopProperty, value); }
        }
        public string StringView_UserSelect
        {
            get { return (string)this.GetValue(StringView_UserSelectProperty); }
            set { SetValue(StringView_UserSelectProperty, value); }
        }
        public string StringView_ValidateFingerServerFailed
        {
            get { return (string)this.GetValue(StringView_ValidateFingerServerFailedProperty); }
            set { SetValue(StringView_ValidateFingerServerFailedProperty, value); }
        }
        public string StringView_WordFilesOrDirectories
        {
            get { return (string)this.GetValue(StringView_WordFilesOrDirectoriesProperty); }
            set { SetValue(StringView_WordFilesOrDirectoriesProperty, value); }
        }

        /// <summary>
        /// Begins the StringWindow_ group, set apart by a blank line and also sorted alphabetically
        /// ignoring case; for example, SetLang precedes Settings because l comes before t after
        /// Set. Its wrappers follow the same GetValue and SetValue pattern and the same thread,
        /// binding and null rules as the StringView_ properties.
        /// </summary>
        public string StringWindow_About
        {
            get { return (string)this.GetValue(StringWindow_AboutProperty); }
            set { SetValue(StringWindow_AboutProperty, value); }
        }
        public string StringWindow_AddMemoryLib
        {
            get { return (string)this.GetValue(StringWindow_AddMemoryLibProperty); }
            set { SetValue(StringWindow_AddMemoryLibProperty, value); }
        }
        public string StringWindow_AddSentencePair
        {
            get { return (string)this.GetValue(StringWindow_AddSentencePairProperty); }
            set { SetValue(StringWindow_AddSentencePairProperty, value); }
        }
        public string StringWindow_FindAndReplace
        {
            get { return (string)this.GetValue(StringWindow_FindAndReplaceProperty); }
            set { SetValue(StringWindow_FindAndReplaceProperty, value); }
        }
        public string StringWindow_FirstMemoryLib
        {
            get { return (string)this.GetValue(StringWindow_FirstMemoryLibProperty); }
            set { SetValue(StringWindow_FirstMemoryLibProperty, value); }
        }
        public string StringWindow_GetChatAddress
        {
            get { return (string)this.GetValue(StringWindow_GetChatAddressProperty); }
            set { SetValue(StringWindow_GetChatAddressProperty, value); }
        }
        public string StringWindow_ModifyPassword
        {
            get { return (string)this.GetValue(StringWindow_ModifyPasswordProperty); }
            set { SetValue(StringWindow_ModifyPasswordProperty, value); }
        }
        public string StringWindow_MyMemoriesAndFiles
        {
            get { return (string)this.GetValue(StringWindow_MyMemoriesAndFilesProperty); }
            set { SetValue(StringWindow_MyMemoriesAndFilesProperty, value); }
        }
        public string StringWindow_SelectFilePath
        {
            get { return (string)this.GetValue(StringWindow_SelectFilePathProperty); }
            set { SetValue(StringWindow_SelectFilePathProperty, value); }
        }
        public string StringWindow_SelectPdf
        {
            get { return (string)this.GetValue(StringWindow_SelectPdfProperty); }
            set { SetValue(StringWindow_SelectPdfProperty, value); }
        }
        public string StringWindow_SetLang
        {
            get { return (string)this.GetValue(StringWindow_SetLangProperty); }
            set { SetValue(StringWindow_SetLangProperty, value); }
        }
        public string StringWindow_Settings
        {
            get { return (string)this.GetValue(StringWindow_SettingsProperty); }
            set { SetValue(StringWindow_SettingsProperty, value); }
        }

        /// <summary>
        /// Assigns langUri to Source and does nothing else. It reads or sets none of the strings
        /// itself and performs no null check of its own, so how a null Uri is handled depends
        /// entirely on Source.
        /// </summary>
        public LangUnit2(Uri langUri)
        {
            this.Source = langUri;
        }
        /// <summary>
        /// Unlike the strings, IsZero is a plain auto-property with an ordinary backing field. It
        /// defaults to false, raises no change notification, cannot serve as a binding target, and
        /// is not subject to the thread check that GetValue and SetValue apply.
        /// </summary>
        public bool IsZero { get; set; }
	}

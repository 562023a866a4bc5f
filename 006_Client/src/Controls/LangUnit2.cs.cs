    /*
     * Holds a set of interface strings as WPF dependency properties on a plain DependencyObject,
     * so XAML bindings that use one instance as their source show new text whenever a property is
     * set. Each property pairs a CLR wrapper with a static identifier of the same name plus the
     * suffix Property. The getter reads the effective value with GetValue and casts it to string,
     * and the setter stores a local value with SetValue. The names form groups by prefix
     * (StringView_, StringCode_, StringError_, StringFlags_, StringLabel_), but the accessors
     * treat every group the same and hold no other logic. The class keeps no state apart from the
     * values the property system stores for this instance.
     */
    using Client.Base.ILang;
    using System.Windows;

    public partial class LangUnit2 : DependencyObject, ILangUnit
    {
        /// <summary>
        /// Changing this value through the wrapper or through SetValue raises the property system's
        /// change notification, so a binding whose source is this instance and whose path is this
        /// name shows the new text without INotifyPropertyChanged.
        /// </summary>
        public string StringView_TextTranslateDemoTextCN
        {
            // If nothing was set, GetValue returns the default from the property's registered
            // metadata, so the result is null only when that default or a stored value is null; a
            // stored value that is not a string would make this cast throw InvalidCastException.
            get { return (string)GetValue(StringView_TextTranslateDemoTextCNProperty); }
            // SetValue records a local value, which outranks style setters and the metadata
            // default; ClearValue with the same identifier removes it, and the lower-ranked value
            // shows again.
            set { SetValue(StringView_TextTranslateDemoTextCNProperty, value); }
        }

        /// <summary>
        /// XAML and data binding write a dependency property by calling SetValue on its identifier,
        /// not through this wrapper, so code added to the get or set block runs only for calls from
        /// C#; logic that must see every change belongs in a property-changed callback.
        /// </summary>
        public string StringView_TextTranslateDemoTextEN
        {
            // DependencyObject derives from DispatcherObject, so GetValue checks the calling
            // thread and throws InvalidOperationException when this is read from any thread other
            // than the one that created the instance.
            get { return (string)GetValue(StringView_TextTranslateDemoTextENProperty); }
            // A write from a background thread, for example after strings are loaded off the UI
            // thread, has to go through this instance's Dispatcher, because SetValue makes the
            // same thread check as GetValue.
            set { SetValue(StringView_TextTranslateDemoTextENProperty, value); }
        }

        /// <summary>
        /// XAML binding paths name these properties as plain strings, so renaming a wrapper or its
        /// identifier still compiles; the binding then fails at run time with a trace message and
        /// empty text.
        /// </summary>
        public string StringView_TextTranslateDemoTextKR
        {
            get { return (string)GetValue(StringView_TextTranslateDemoTextKRProperty); }
            set { SetValue(StringView_TextTranslateDemoTextKRProperty, value); }
        }

        /// <summary>
        /// The four StringView_ properties differ only in their suffix, and each is read and
        /// written on its own; nothing here picks one of them for the caller or copies a value from
        /// one to another.
        /// </summary>
        public string StringView_TextTranslateDemoTextTH
        {
            get { return (string)GetValue(StringView_TextTranslateDemoTextTHProperty); }
            set { SetValue(StringView_TextTranslateDemoTextTHProperty, value); }
        }

        /// <summary>
        /// The StringCode_ group starts here, and the prefix only groups names: these properties
        /// are stored, read and notified exactly like the StringView_ ones above.
        /// </summary>
        public string StringCode_All
        {
            get { return (string)GetValue(StringCode_AllProperty); }
            set { SetValue(StringCode_AllProperty, value); }
        }

        /// <summary>
        /// The string type allows assigning null here, and null is then stored as a local value.
        /// That is not the same as clearing the property: a local null still hides any style or
        /// default text, and ReadLocalValue returns null rather than DependencyProperty.UnsetValue.
        /// </summary>
        public string StringCode_AllTranslateQuality
        {
            get { return (string)GetValue(StringCode_AllTranslateQualityProperty); }
            set { SetValue(StringCode_AllTranslateQualityProperty, value); }
        }

        /// <summary>
        /// The property system keeps values in sparse per-instance storage, so only properties that
        /// have been set take memory here; unset ones fall back to the metadata default, which all
        /// instances share.
        /// </summary>
        public string StringCode_BatchTipsHeader
        {
            get { return (string)GetValue(StringCode_BatchTipsHeaderProperty); }
            set { SetValue(StringCode_BatchTipsHeaderProperty, value); }
        }

        /// <summary>
        /// Strings are immutable, so a caller that holds the text returned here cannot change what
        /// this property stores; only the setter or SetValue on the identifier can.
        /// </summary>
        public string StringCode_BatchTipsNullFileInclude
        {
            get { return (string)GetValue(StringCode_BatchTipsNullFileIncludeProperty); }
            set { SetValue(StringCode_BatchTipsNullFileIncludeProperty, value); }
        }

        /// <summary>
        /// Each wrapper must pass the same identifier to GetValue and SetValue; if the getter named
        /// one identifier and the setter another, a value written through the property would not
        /// read back.
        /// </summary>
        public string StringCode_CheckPasswordLength
        {
            get { return (string)GetValue(StringCode_CheckPasswordLengthProperty); }
            set { SetValue(StringCode_CheckPasswordLengthProperty, value); }
        }

        public string StringCode_CheckPasswordRule
        {
            get { return (string)GetValue(StringCode_CheckPasswordRuleProperty); }
            set { SetValue(StringCode_CheckPasswordRuleProperty, value); }
        }

        /// <summary>
        /// The setter does not report whether the text changed. Code that must react to a change
        /// should listen with DependencyPropertyDescriptor.AddValueChanged or a callback instead of
        /// comparing values after each call.
        /// </summary>
        public string StringCode_Computer
        {
            get { return (string)GetValue(StringCode_ComputerProperty); }
            set { SetValue(StringCode_ComputerProperty, value); }
        }

        public string StringCode_ContainsBadFiles
        {
            get { return (string)GetValue(StringCode_ContainsBadFilesProperty); }
            set { SetValue(StringCode_ContainsBadFilesProperty, value); }
        }

        public string StringCode_DateTo
        {
            get { return (string)GetValue(StringCode_DateToProperty); }
            set { SetValue(StringCode_DateToProperty, value); }
        }

        /// <summary>
        /// If this property is the target of a OneWay binding, calling the setter replaces the
        /// binding with the plain string; SetCurrentValue changes the value and keeps the binding
        /// in place.
        /// </summary>
        public string StringCode_DemoFileType
        {
            get { return (string)GetValue(StringCode_DemoFileTypeProperty); }
            set { SetValue(StringCode_DemoFileTypeProperty, value); }
        }

        public string StringCode_DeskTop
        {
            get { return (string)GetValue(StringCode_DeskTopProperty); }
            set { SetValue(StringCode_DeskTopProperty, value); }
        }

        /// <summary>
        /// A TwoWay binding with this property as its source, such as a bound TextBox, writes user
        /// input back through SetValue, so the stored text then holds whatever was typed and no
        /// longer the loaded value.
        /// </summary>
        public string StringCode_EnsureNewPassword
        {
            get { return (string)GetValue(StringCode_EnsureNewPasswordProperty); }
            set { SetValue(StringCode_EnsureNewPasswordProperty, value); }
        }

        public string StringCode_InputNewPassword
        {
            get { return (string)GetValue(StringCode_InputNewPasswordProperty); }
            set { SetValue(StringCode_InputNewPasswordProperty, value); }
        }

        public string StringCode_InputOldPassword
        {
            get { return (string)GetValue(StringCode_InputOldPasswordProperty); }
            set { SetValue(StringCode_InputOldPasswordProperty, value); }
        }

        public string StringCode_NoMoreTips
        {
            get { return (string)GetValue(StringCode_NoMoreTipsProperty); }
            set { SetValue(StringCode_NoMoreTipsProperty, value); }
        }

        /// <summary>
        /// Property-changed callbacks run synchronously inside SetValue, before the setter returns.
        /// If a callback or a validation step registered for this property throws, the exception
        /// comes out of this setter.
        /// </summary>
        public string StringCode_OldAndNewPasswordIsSame
        {
            get { return (string)GetValue(StringCode_OldAndNewPasswordIsSameProperty); }
            set { SetValue(StringCode_OldAndNewPasswordIsSameProperty, value); }
        }

        public string StringCode_OldAndNewPasswordNotSame
        {
            get { return (string)GetValue(StringCode_OldAndNewPasswordNotSameProperty); }
            set { SetValue(StringCode_OldAndNewPasswordNotSameProperty, value); }
        }

        /// <summary>
        /// DependencyPropertyHelper.GetValueSource with this identifier shows whether the current
        /// text comes from a local value, a style or the default, which helps when the getter
        /// returns something other than what was last set.
        /// </summary>
        public string StringCode_Recent7
        {
            get { return (string)GetValue(StringCode_Recent7Property); }
            set { SetValue(StringCode_Recent7Property, value); }
        }

        public string StringCode_Successed
        {
            get { return (string)GetValue(StringCode_SuccessedProperty); }
            set { SetValue(StringCode_SuccessedProperty, value); }
        }

        public string StringCode_TranslatedWith
        {
            get { return (string)GetValue(StringCode_TranslatedWithProperty); }
            set { SetValue(StringCode_TranslatedWithProperty, value); }
        }

        /// <summary>
        /// The StringError_ group begins here. These accessors do nothing to link a message to an
        /// exception type; choosing which error string to show happens outside them.
        /// </summary>
        public string StringError_AccountLoginedOnOtherPlace
        {
            get { return (string)GetValue(StringError_AccountLoginedOnOtherPlaceProperty); }
            set { SetValue(StringError_AccountLoginedOnOtherPlaceProperty, value); }
        }

        /// <summary>
        /// If the stored value is null, passing it as the format string to string.Format throws
        /// ArgumentNullException, so callers that format these messages should check the text
        /// before use.
        /// </summary>
        public string StringError_ChatAddressError
        {
            get { return (string)GetValue(StringError_ChatAddressErrorProperty); }
            set { SetValue(StringError_ChatAddressErrorProperty, value); }
        }

        public string StringError_ClientManagerDisConnected
        {
            get { return (string)GetValue(StringError_ClientManagerDisConnectedProperty); }
            set { SetValue(StringError_ClientManagerDisConnectedProperty, value); }
        }

        public string StringError_CommunicationException
        {
            get { return (string)GetValue(StringError_CommunicationExceptionProperty); }
            set { SetValue(StringError_CommunicationExceptionProperty, value); }
        }

        public string StringError_ConfirmToRestart
        {
            get { return (string)GetValue(StringError_ConfirmToRestartProperty); }
            set { SetValue(StringError_ConfirmToRestartProperty, value); }
        }

        public string StringError_TELBEZOHasRun
        {
            get { return (string)GetValue(StringError_TELBEZOHasRunProperty); }
            set { SetValue(StringError_TELBEZOHasRunProperty, value); }
        }

        public string StringError_TELBEZOHasRunCancel
        {
            get { return (string)GetValue(StringError_TELBEZOHasRunCancelProperty); }
            set { SetValue(StringError_TELBEZOHasRunCancelProperty, value); }
        }

        /// <summary>
        /// DependencyObject seals Equals and GetHashCode as reference equality, so two instances
        /// holding identical strings never compare equal, and one cannot be used as a value key
        /// standing in for another.
        /// </summary>
        public string StringError_DataCenterRequestException
        {
            get { return (string)GetValue(StringError_DataCenterRequestExceptionProperty); }
            set { SetValue(StringError_DataCenterRequestExceptionProperty, value); }
        }

        public string StringError_DetectNotLanguageInUserLanguages
        {
            get { return (string)GetValue(StringError_DetectNotLanguageInUserLanguagesProperty); }
            set { SetValue(StringError_DetectNotLanguageInUserLanguagesProperty, value); }
        }

        public string StringError_DocumentHandlingException
        {
            get { return (string)GetValue(StringError_DocumentHandlingExceptionProperty); }
            set { SetValue(StringError_DocumentHandlingExceptionProperty, value); }
        }

        public string StringError_DongleIsNotFoundException
        {
            get { return (string)GetValue(StringError_DongleIsNotFoundExceptionProperty); }
            set { SetValue(StringError_DongleIsNotFoundExceptionProperty, value); }
        }

        public string StringError_DongleValidateAndMachineCodeOverLimitException
        {
            get { return (string)GetValue(StringError_DongleValidateAndMachineCodeOverLimitExceptionProperty); }
            set { SetValue(StringError_DongleValidateAndMachineCodeOverLimitExceptionProperty, value); }
        }

        public string StringError_DueDateIsExpiredConverterException
        {
            get { return (string)GetValue(StringError_DueDateIsExpiredConverterExceptionProperty); }
            set { SetValue(StringError_DueDateIsExpiredConverterExceptionProperty, value); }
        }

        /// <summary>
        /// Bindings hold on to the instance they were given. Swapping in a new object leaves
        /// controls that bound to the old one showing old text unless their source is also
        /// replaced, while setting properties on the shared instance updates every one of them.
        /// </summary>
        public string StringError_DueDateIsExpiredException
        {
            get { return (string)GetValue(StringError_DueDateIsExpiredExceptionProperty); }
            set { SetValue(StringError_DueDateIsExpiredExceptionProperty, value); }
        }

        public string StringError_EndpointNotFoundException
        {
            get { return (string)GetValue(StringError_EndpointNotFoundExceptionProperty); }
            set { SetValue(StringError_EndpointNotFoundExceptionProperty, value); }
        }

        public string StringError_ExportFileFailed
        {
            get { return (string)GetValue(StringError_ExportFileFailedProperty); }
            set { SetValue(StringError_ExportFileFailedProperty, value); }
        }

        public string StringError_FaultException
        {
            get { return (string)GetValue(StringError_FaultExceptionProperty); }
            set { SetValue(StringError_FaultExceptionProperty, value); }
        }

        public string StringError_FileHasNoWordsException
        {
            get { return (string)GetValue(StringError_FileHasNoWordsExceptionProperty); }
            set { SetValue(StringError_FileHasNoWordsExceptionProperty, value); }
        }

        public string StringError_FileTooLargeException
        {
            get { return (string)GetValue(StringError_FileTooLargeExceptionProperty); }
            set { SetValue(StringError_FileTooLargeExceptionProperty, value); }
        }

        public string StringError_FileTypeIsNotSupportedException
        {
            get { return (string)GetValue(StringError_FileTypeIsNotSupportedExceptionProperty); }
            set { SetValue(StringError_FileTypeIsNotSupportedExceptionProperty, value); }
        }

        public string StringError_ImportFileFailed
        {
            get { return (string)GetValue(StringError_ImportFileFailedProperty); }
            set { SetValue(StringError_ImportFileFailedProperty, value); }
        }

        public string StringError_MachineCodeOverLimitException
        {
            get { return (string)GetValue(StringError_MachineCodeOverLimitExceptionProperty); }
            set { SetValue(StringError_MachineCodeOverLimitExceptionProperty, value); }
        }

        public string StringError_MemoryItemAlreadyExistException
        {
            get { return (string)GetValue(StringError_MemoryItemAlreadyExistExceptionProperty); }
            set { SetValue(StringError_MemoryItemAlreadyExistExceptionProperty, value); }
        }

        public string StringError_MemoryLibAlreadyExistException
        {
            get { return (string)GetValue(StringError_MemoryLibAlreadyExistExceptionProperty); }
            set { SetValue(StringError_MemoryLibAlreadyExistExceptionProperty, value); }
        }

        public string StringError_NotEditablePdfException
        {
            get { return (string)GetValue(StringError_NotEditablePdfExceptionProperty); }
            set { SetValue(StringError_NotEditablePdfExceptionProperty, value); }
        }

        public string StringError_NotSupportOcrException
        {
            get { return (string)GetValue(StringError_NotSupportOcrExceptionProperty); }
            set { SetValue(StringError_NotSupportOcrExceptionProperty, value); }
        }

        public string StringError_NoWebExpoloer
        {
            get { return (string)GetValue(StringError_NoWebExpoloerProperty); }
            set { SetValue(StringError_NoWebExpoloerProperty, value); }
        }

        public string StringError_OcrPagesOverLimitException
        {
            get { return (string)GetValue(StringError_OcrPagesOverLimitExceptionProperty); }
            set { SetValue(StringError_OcrPagesOverLimitExceptionProperty, value); }
        }

        public string StringError_OperationCanceledException
        {
            get { return (string)GetValue(StringError_OperationCanceledExceptionProperty); }
            set { SetValue(StringError_OperationCanceledExceptionProperty, value); }
        }

        public string StringError_PagesIsNotEnoughException
        {
            get { return (string)GetValue(StringError_PagesIsNotEnoughExceptionProperty); }
            set { SetValue(StringError_PagesIsNotEnoughExceptionProperty, value); }
        }

        public string StringError_PasswordHasInvalidCharException
        {
            get { return (string)GetValue(StringError_PasswordHasInvalidCharExceptionProperty); }
            set { SetValue(StringError_PasswordHasInvalidCharExceptionProperty, value); }
        }

        public string StringError_PasswordIsNullException
        {
            get { return (string)GetValue(StringError_PasswordIsNullExceptionProperty); }
            set { SetValue(StringError_PasswordIsNullExceptionProperty, value); }
        }

        public string StringError_PasswordIsWrongException
        {
            get { return (string)GetValue(StringError_PasswordIsWrongExceptionProperty); }
            set { SetValue(StringError_PasswordIsWrongExceptionProperty, value); }
        }

        public string StringError_PasswordLengthException
        {
            get { return (string)GetValue(StringError_PasswordLengthExceptionProperty); }
            set { SetValue(StringError_PasswordLengthExceptionProperty, value); }
        }

        public string StringError_PasswordMustHasOneCharException
        {
            get { return (string)GetValue(StringError_PasswordMustHasOneCharExceptionProperty); }
            set { SetValue(StringError_PasswordMustHasOneCharExceptionProperty, value); }
        }

        public string StringError_PdfInvalidException
        {
            get { return (string)GetValue(StringError_PdfInvalidExceptionProperty); }
            set { SetValue(StringError_PdfInvalidExceptionProperty, value); }
        }

        public string StringError_PdfIsEncryptedException
        {
            get { return (string)GetValue(StringError_PdfIsEncryptedExceptionProperty); }
            set { SetValue(StringError_PdfIsEncryptedExceptionProperty, value); }
        }

        public string StringError_PdfOperateConverterException
        {
            get { return (string)GetValue(StringError_PdfOperateConverterExceptionProperty); }
            set { SetValue(StringError_PdfOperateConverterExceptionProperty, value); }
        }

        public string StringError_PdfOperateException
        {
            get { return (string)GetValue(StringError_PdfOperateExceptionProperty); }
            set { SetValue(StringError_PdfOperateExceptionProperty, value); }
        }

        public string StringError_RpcException
        {
            get { return (string)GetValue(StringError_RpcExceptionProperty); }
            set { SetValue(StringError_RpcExceptionProperty, value); }
        }

        public string StringError_ServerConnectedFailed
        {
            get { return (string)GetValue(StringError_ServerConnectedFailedProperty); }
            set { SetValue(StringError_ServerConnectedFailedProperty, value); }
        }

        public string StringError_SessionDoNotExistException
        {
            get { return (string)GetValue(StringError_SessionDoNotExistExceptionProperty); }
            set { SetValue(StringError_SessionDoNotExistExceptionProperty, value); }
        }

        public string StringError_SGHasRun
        {
            get { return (string)GetValue(StringError_SGHasRunProperty); }
            set { SetValue(StringError_SGHasRunProperty, value); }
        }

        public string StringError_SourceLanguageIsWrongException
        {
            get { return (string)GetValue(StringError_SourceLanguageIsWrongExceptionProperty); }
            set { SetValue(StringError_SourceLanguageIsWrongExceptionProperty, value); }
        }

        public string StringError_STSDBException
        {
            get { return (string)GetValue(StringError_STSDBExceptionProperty); }
            set { SetValue(StringError_STSDBExceptionProperty, value); }
        }

        public string StringError_TaskCanceledException
        {
            get { return (string)GetValue(StringError_TaskCanceledExceptionProperty); }
            set { SetValue(StringError_TaskCanceledExceptionProperty, value); }
        }

        public string StringError_TranslateReachLimitException
        {
            get { return (string)GetValue(StringError_TranslateReachLimitExceptionProperty); }
            set { SetValue(StringError_TranslateReachLimitExceptionProperty, value); }
        }

        public string StringError_TranslateTimeOut
        {
            get { return (string)GetValue(StringError_TranslateTimeOutProperty); }
            set { SetValue(StringError_TranslateTimeOutProperty, value); }
        }

        /// <summary>
        /// Every wrapper is public and has a public setter, and the setter calls SetValue with the
        /// identifier rather than a read-only key, so any code that holds this instance can
        /// overwrite a message.
        /// </summary>
        public string StringError_UndefinedException
        {
            get { return (string)GetValue(StringError_UndefinedExceptionProperty); }
            set { SetValue(StringError_UndefinedExceptionProperty, value); }
        }

        public string StringError_UnHandleError
        {
            get { return (string)GetValue(StringError_UnHandleErrorProperty); }
            set { SetValue(StringError_UnHandleErrorProperty, value); }
        }

        public string StringError_UpdateError
        {
            get { return (string)GetValue(StringError_UpdateErrorProperty); }
            set { SetValue(StringError_UpdateErrorProperty, value); }
        }

        public string StringError_UpdateFailed
        {
            get { return (string)GetValue(StringError_UpdateFailedProperty); }
            set { SetValue(StringError_UpdateFailedProperty, value); }
        }

        public string StringError_UserNameDoNotExistException
        {
            get { return (string)GetValue(StringError_UserNameDoNotExistExceptionProperty); }
            set { SetValue(StringError_UserNameDoNotExistExceptionProperty, value); }
        }

        public string StringError_UserNameIsNullException
        {
            get { return (string)GetValue(StringError_UserNameIsNullExceptionProperty); }
            set { SetValue(StringError_UserNameIsNullExceptionProperty, value); }
        }

        public string StringError_UserNameLockedException
        {
            get { return (string)GetValue(StringError_UserNameLockedExceptionProperty); }
            set { SetValue(StringError_UserNameLockedExceptionProperty, value); }
        }

        public string StringError_UserNameOrPasswordIsWrongException
        {
            get { return (string)GetValue(StringError_UserNameOrPasswordIsWrongExceptionProperty); }
            set { SetValue(StringError_UserNameOrPasswordIsWrongExceptionProperty, value); }
        }

        public string StringError_UserNotLoginedException
        {
            get { return (string)GetValue(StringError_UserNotLoginedExceptionProperty); }
            set { SetValue(StringError_UserNotLoginedExceptionProperty, value); }
        }

        public string StringError_WcfTimeOut
        {
            get { return (string)GetValue(StringError_WcfTimeOutProperty); }
            set { SetValue(StringError_WcfTimeOutProperty, value); }
        }

        public string StringError_WordsIsNotEnoughException
        {
            get { return (string)GetValue(StringError_WordsIsNotEnoughExceptionProperty); }
            set { SetValue(StringError_WordsIsNotEnoughExceptionProperty, value); }
        }

        public string StringError_WrongAppTypeException
        {
            get { return (string)GetValue(StringError_WrongAppTypeExceptionProperty); }
            set { SetValue(StringError_WrongAppTypeExceptionProperty, value); }
        }

        public string StringError_WrongDomainTypeException
        {
            get { return (string)GetValue(StringError_WrongDomainTypeExceptionProperty); }
            set { SetValue(StringError_WrongDomainTypeExceptionProperty, value); }
        }

        /// <summary>
        /// The StringFlags_ group starts here. The two-letter suffix is only part of each name; the
        /// accessors attach no meaning to it and handle every property in the group the same way.
        /// </summary>
        public string StringFlags_AR
        {
            get { return (string)GetValue(StringFlags_ARProperty); }
            set { SetValue(StringFlags_ARProperty, value); }
        }

        public string StringFlags_BE
        {
            get { return (string)GetValue(StringFlags_BEProperty); }
            set { SetValue(StringFlags_BEProperty, value); }
        }

        public string StringFlags_BG
        {
            get { return (string)GetValue(StringFlags_BGProperty); }
            set { SetValue(StringFlags_BGProperty, value); }
        }

        public string StringFlags_BO
        {
            get { return (string)GetValue(StringFlags_BOProperty); }
            set { SetValue(StringFlags_BOProperty, value); }
        }

        public string StringFlags_CS
        {
            get { return (string)GetValue(StringFlags_CSProperty); }
            set { SetValue(StringFlags_CSProperty, value); }
        }

        public string StringFlags_DA
        {
            get { return (string)GetValue(StringFlags_DAProperty); }
            set { SetValue(StringFlags_DAProperty, value); }
        }

        public string StringFlags_DE
        {
            get { return (string)GetValue(StringFlags_DEProperty); }
            set { SetValue(StringFlags_DEProperty, value); }
        }

        public string StringFlags_EL
        {
            get { return (string)GetValue(StringFlags_ELProperty); }
            set { SetValue(StringFlags_ELProperty, value); }
        }

        /// <summary>
        /// A DependencyObject cannot be frozen, so one instance cannot be shared across UI threads;
        /// each UI thread that shows these strings needs its own instance or must pass reads
        /// through the owning Dispatcher.
        /// </summary>
        public string StringFlags_EN
        {
            get { return (string)GetValue(StringFlags_ENProperty); }
            set { SetValue(StringFlags_ENProperty, value); }
        }

        public string StringFlags_ES
        {
            get { return (string)GetValue(StringFlags_ESProperty); }
            set { SetValue(StringFlags_ESProperty, value); }
        }

        public string StringFlags_FA
        {
            get { return (string)GetValue(StringFlags_FAProperty); }
            set { SetValue(StringFlags_FAProperty, value); }
        }

        public string StringFlags_FI
        {
            get { return (string)GetValue(StringFlags_FIProperty); }
            set { SetValue(StringFlags_FIProperty, value); }
        }

        public string StringFlags_FR
        {
            get { return (string)GetValue(StringFlags_FRProperty); }
            set { SetValue(StringFlags_FRProperty, value); }
        }

        public string StringFlags_HE
        {
            get { return (string)GetValue(StringFlags_HEProperty); }
            set { SetValue(StringFlags_HEProperty, value); }
        }

        public string StringFlags_HI
        {
            get { return (string)GetValue(StringFlags_HIProperty); }
            set { SetValue(StringFlags_HIProperty, value); }
        }

        public string StringFlags_ID
        {
            get { return (string)GetValue(StringFlags_IDProperty); }
            set { SetValue(StringFlags_IDProperty, value); }
        }

        public string StringFlags_IT
        {
            get { return (string)GetValue(StringFlags_ITProperty); }
            set { SetValue(StringFlags_ITProperty, value); }
        }

        /// <summary>
        /// InvalidateProperty with this identifier makes WPF recompute the effective value. That
        /// matters only when a style, trigger or binding feeds the property; for a plain local
        /// value the same string comes back.
        /// </summary>
        public string StringFlags_JA
        {
            get { return (string)GetValue(StringFlags_JAProperty); }
            set { SetValue(StringFlags_JAProperty, value); }
        }

        public string StringFlags_KM
        {
            get { return (string)GetValue(StringFlags_KMProperty); }
            set { SetValue(StringFlags_KMProperty, value); }
        }

        public string StringFlags_KO
        {
            get { return (string)GetValue(StringFlags_KOProperty); }
            set { SetValue(StringFlags_KOProperty, value); }
        }

        public string StringFlags_LO
        {
            get { return (string)GetValue(StringFlags_LOProperty); }
            set { SetValue(StringFlags_LOProperty, value); }
        }

        public string StringFlags_MN
        {
            get { return (string)GetValue(StringFlags_MNProperty); }
            set { SetValue(StringFlags_MNProperty, value); }
        }

        public string StringFlags_MS
        {
            get { return (string)GetValue(StringFlags_MSProperty); }
            set { SetValue(StringFlags_MSProperty, value); }
        }

        public string StringFlags_MY
        {
            get { return (string)GetValue(StringFlags_MYProperty); }
            set { SetValue(StringFlags_MYProperty, value); }
        }

        public string StringFlags_NL
        {
            get { return (string)GetValue(StringFlags_NLProperty); }
            set { SetValue(StringFlags_NLProperty, value); }
        }

        public string StringFlags_NO
        {
            get { return (string)GetValue(StringFlags_NOProperty); }
            set { SetValue(StringFlags_NOProperty, value); }
        }

        public string StringFlags_PL
        {
            get { return (string)GetValue(StringFlags_PLProperty); }
            set { SetValue(StringFlags_PLProperty, value); }
        }

        public string StringFlags_PT
        {
            get { return (string)GetValue(StringFlags_PTProperty); }
            set { SetValue(StringFlags_PTProperty, value); }
        }

        public string StringFlags_RU
        {
            get { return (string)GetValue(StringFlags_RUProperty); }
            set { SetValue(StringFlags_RUProperty, value); }
        }

        /// <summary>
        /// If the identifier was registered with a ValidateValueCallback that rejects a value,
        /// SetValue throws ArgumentException and the previous text stays in place.
        /// </summary>
        public string StringFlags_SR
        {
            get { return (string)GetValue(StringFlags_SRProperty); }
            set { SetValue(StringFlags_SRProperty, value); }
        }

        public string StringFlags_TA
        {
            get { return (string)GetValue(StringFlags_TAProperty); }
            set { SetValue(StringFlags_TAProperty, value); }
        }

        public string StringFlags_TH
        {
            get { return (string)GetValue(StringFlags_THProperty); }
            set { SetValue(StringFlags_THProperty, value); }
        }

        public string StringFlags_TR
        {
            get { return (string)GetValue(StringFlags_TRProperty); }
            set { SetValue(StringFlags_TRProperty, value); }
        }

        public string StringFlags_UG
        {
            get { return (string)GetValue(StringFlags_UGProperty); }
            set { SetValue(StringFlags_UGProperty, value); }
        }

        public string StringFlags_UR
        {
            get { return (string)GetValue(StringFlags_URProperty); }
            set { SetValue(StringFlags_URProperty, value); }
        }

        public string StringFlags_VI
        {
            get { return (string)GetValue(StringFlags_VIProperty); }
            set { SetValue(StringFlags_VIProperty, value); }
        }

        /// <summary>
        /// When many of these are set in a row, as when all texts are replaced at once, each
        /// SetValue raises its own notification, and bound controls update one property at a time
        /// on the UI thread.
        /// </summary>
        public string StringFlags_ZS
        {
            get { return (string)GetValue(StringFlags_ZSProperty); }
            set { SetValue(StringFlags_ZSProperty, value); }
        }

        public string StringFlags_ZT
        {
            get { return (string)GetValue(StringFlags_ZTProperty); }
            set { SetValue(StringFlags_ZTProperty, value); }
        }

        /// <summary>
        /// The StringLabel_ group starts here. Names that end in KR, such as
        /// StringLabel_AboutBasicKR next to StringLabel_AboutBasic, are separate properties with
        /// their own identifiers, so setting one never updates its partner.
        /// </summary>
        public string StringLabel_AboutAllowContent
        {
            get { return (string)GetValue(StringLabel_AboutAllowContentProperty); }
            set { SetValue(StringLabel_AboutAllowContentProperty, value); }
        }

        public string StringLabel_AboutBasic
        {
            get { return (string)GetValue(StringLabel_AboutBasicProperty); }
            set { SetValue(StringLabel_AboutBasicProperty, value); }
        }

        public string StringLabel_AboutBasicKR
        {
            get { return (string)GetValue(StringLabel_AboutBasicKRProperty); }
            set { SetValue(StringLabel_AboutBasicKRProperty, value); }
        }

        public string StringLabel_AboutCompany
        {
            get { return (string)GetValue(StringLabel_AboutCompanyProperty); }
            set { SetValue(StringLabel_AboutCompanyProperty, value); }
        }

        public string StringLabel_AboutCompanyKR
        {
            get { return (string)GetValue(StringLabel_AboutCompanyKRProperty); }
            set { SetValue(StringLabel_AboutCompanyKRProperty, value); }
        }

        public string StringLabel_AboutCompanyWebSite
        {
            get { return (string)GetValue(StringLabel_AboutCompanyWebSiteProperty); }
            set { SetValue(StringLabel_AboutCompanyWebSiteProperty, value); }
        }

        public string StringLabel_AboutCompanyWebSiteKR
        {
            get { return (string)GetValue(StringLabel_AboutCompanyWebSiteKRProperty); }
            set { SetValue(StringLabel_AboutCompanyWebSiteKRProperty, value); }
        }

        public string StringLabel_AboutLicenseContent
        {
            get { return (string)GetValue(StringLabel_AboutLicenseContentProperty); }
            set { SetValue(StringLabel_AboutLicenseContentProperty, value); }
        }

        public string StringLabel_AboutVersion
        {
            get { return (string)GetValue(StringLabel_AboutVersionProperty); }
            set { SetValue(StringLabel_AboutVersionProperty, value); }
        }

        public string StringLabel_AboutViewLicense
        {
            get { return (string)GetValue(StringLabel_AboutViewLicenseProperty); }
            set { SetValue(StringLabel_AboutViewLicenseProperty, value); }
        }

        public string StringLabel_AboutViewLicenseKR
        {
            get { return (string)GetValue(StringLabel_AboutViewLicenseKRProperty); }
            set { SetValue(StringLabel_AboutViewLicenseKRProperty, value); }
        }

        public string StringLabel_AboutWeb
        {
            get { return (string)GetValue(StringLabel_AboutWebProperty); }
            set { SetValue(StringLabel_AboutWebProperty, value); }
        }

        /// <summary>
        /// The getter casts and does not convert, so it yields a string, null, or an
        /// InvalidCastException. A binding that needs this text in another form has to use a
        /// converter on the binding.
        /// </summary>
        public string StringLabel_Add
        {
            get { return (string)GetValue(StringLabel_AddProperty); }
            set { SetValue(StringLabel_AddProperty, value); }
        }

        public string StringLabel_AddLocalBackImage
        {
            get { return (string)GetValue(StringLabel_AddLocalBackImageProperty); }
            set { SetValue(StringLabel_AddLocalBackImageProperty, value); }
        }

        public string StringLabel_AddorModifySentence
        {
            get { return (string)GetValue(StringLabel_AddorModifySentenceProperty); }
            set { SetValue(StringLabel_AddorModifySentenceProperty, value); }
        }

        public string StringLabel_AddSentencePair
        {
            get { return (string)GetValue(StringLabel_AddSentencePairProperty); }
            set { SetValue(StringLabel_AddSentencePairProperty, value); }
        }

        public string StringLabel_AddToMemory
        {
            get { return (string)GetValue(StringLabel_AddToMemoryProperty); }
            set { SetValue(StringLabel_AddToMemoryProperty, value); }
        }

        public string StringLabel_AfterTranslate
        {
            get { return (string)GetValue(StringLabel_AfterTranslateProperty); }
            set { SetValue(StringLabel_AfterTranslateProperty, value); }
        }

        /// <summary>
        /// This property and StringCode_All are distinct entries with different identifiers, and
        /// each keeps its own value. Binding to the wrong one compiles and runs but shows the other
        /// group's text.
        /// </summary>
        public string StringLabel_All
        {
            get { return (string)GetValue(StringLabel_AllProperty); }
            set { SetValue(StringLabel_AllProperty, value); }
        }

        public string StringLabel_AllFileTypes
        {
            get { return (string)GetValue(StringLabel_AllFileTypesProperty); }
            set { SetValue(StringLabel_AllFileTypesProperty, value); }
        }

        /// <summary>
        /// A new string follows the same shape: a wrapper here and a static readonly
        /// DependencyProperty named with the Property suffix, registered with type string so that
        /// the cast in the getter holds, and named in bindings exactly as spelled.
        /// </summary>
        public string StringLabel_AllLanguage
        {
            get { return (string)GetValue(StringLabel_AllLanguageProperty); }
            set { SetValue(StringLabel_AllLanguageProperty, value); }
        }
    }

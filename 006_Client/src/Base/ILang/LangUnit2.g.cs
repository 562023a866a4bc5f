using System.Windows;
using Client.Base.ILang;

    /// <summary>
    /// 语言资源
    /// </summary>
    public partial class LangUnit2 : DependencyObject,ILangUnit  
    {
        /// <summary>
        /// 通过名称获取语言资源
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static DependencyProperty GetDependencyProperty(string key)
        {
            #pragma warning disable
            switch (key)
            {
                
				case "StringCode_All":
					return StringCode_AllProperty;
					
				case "StringCode_AllTranslateQuality":
					return StringCode_AllTranslateQualityProperty;
					
				case "StringCode_BatchTipsHeader":
					return StringCode_BatchTipsHeaderProperty;
					
				case "StringCode_BatchTipsNullFileInclude":
					return StringCode_BatchTipsNullFileIncludeProperty;
					
				case "StringCode_CheckPasswordLength":
					return StringCode_CheckPasswordLengthProperty;
					
				case "StringCode_CheckPasswordRule":
					return StringCode_CheckPasswordRuleProperty;
					
				case "StringCode_Computer":
					return StringCode_ComputerProperty;
					
				case "StringCode_ContainsBadFiles":
					return StringCode_ContainsBadFilesProperty;
					
				case "StringCode_DateTo":
					return StringCode_DateToProperty;
					
				case "StringCode_DemoFileType":
					return StringCode_DemoFileTypeProperty;
					
				case "StringCode_DeskTop":
					return StringCode_DeskTopProperty;
					
				case "StringCode_EnsureNewPassword":
					return StringCode_EnsureNewPasswordProperty;
					
				case "StringCode_InputNewPassword":
					return StringCode_InputNewPasswordProperty;
					
				case "StringCode_InputOldPassword":
					return StringCode_InputOldPasswordProperty;
					
				case "StringCode_NoMoreTips":
					return StringCode_NoMoreTipsProperty;
					
				case "StringCode_OldAndNewPasswordIsSame":
					return StringCode_OldAndNewPasswordIsSameProperty;
					
				case "StringCode_OldAndNewPasswordNotSame":
					return StringCode_OldAndNewPasswordNotSameProperty;
					
				case "StringCode_Recent7":
					return StringCode_Recent7Property;
					
				case "StringCode_Successed":
					return StringCode_SuccessedProperty;
					
				case "StringCode_TranslatedWith":
					return StringCode_TranslatedWithProperty;
					
				case "StringError_AccountLoginedOnOtherPlace":
					return StringError_AccountLoginedOnOtherPlaceProperty;
					
				case "StringError_ChatAddressError":
					return StringError_ChatAddressErrorProperty;
					
				case "StringError_ClientManagerDisConnected":
					return StringError_ClientManagerDisConnectedProperty;
					
				case "StringError_CommunicationException":
					return StringError_CommunicationExceptionProperty;
					
				case "StringError_ConfirmToRestart":
					return StringError_ConfirmToRestartProperty;
					
				case "StringError_TELBEZOHasRun":
					return StringError_TELBEZOHasRunProperty;
					
				case "StringError_TELBEZOHasRunCancel":
					return StringError_TELBEZOHasRunCancelProperty;
					
				case "StringError_DataCenterRequestException":
					return StringError_DataCenterRequestExceptionProperty;
					
				case "StringError_DetectNotLanguageInUserLanguages":
					return StringError_DetectNotLanguageInUserLanguagesProperty;
					
				case "StringError_DocumentHandlingException":
					return StringError_DocumentHandlingExceptionProperty;
					
				case "StringError_DongleIsNotFoundException":
					return StringError_DongleIsNotFoundExceptionProperty;
					
				case "StringError_DongleValidateAndMachineCodeOverLimitException":
					return StringError_DongleValidateAndMachineCodeOverLimitExceptionProperty;
					
				case "StringError_DueDateIsExpiredConverterException":
					return StringError_DueDateIsExpiredConverterExceptionProperty;
					
				case "StringError_DueDateIsExpiredException":
					return StringError_DueDateIsExpiredExceptionProperty;
					
				case "StringError_EndpointNotFoundException":
					return StringError_EndpointNotFoundExceptionProperty;
					
				case "StringError_ExportFileFailed":
					return StringError_ExportFileFailedProperty;
					
				case "StringError_FaultException":
					return StringError_FaultExceptionProperty;
					
				case "StringError_FileHasNoWordsException":
					return StringError_FileHasNoWordsExceptionProperty;
					
				case "StringError_FileTooLargeException":
					return StringError_FileTooLargeExceptionProperty;
					
				case "StringError_FileTypeIsNotSupportedException":
					return StringError_FileTypeIsNotSupportedExceptionProperty;
					
				case "StringError_ImportFileFailed":
					return StringError_ImportFileFailedProperty;
					
				case "StringError_MachineCodeOverLimitException":
					return StringError_MachineCodeOverLimitExceptionProperty;
					
				case "StringError_MemoryItemAlreadyExistException":
					return StringError_MemoryItemAlreadyExistExceptionProperty;
					
				case "StringError_MemoryLibAlreadyExistException":
					return StringError_MemoryLibAlreadyExistExceptionProperty;
					
				case "StringError_NotEditablePdfException":
					return StringError_NotEditablePdfExceptionProperty;
					
				case "StringError_NotSupportOcrException":
					return StringError_NotSupportOcrExceptionProperty;
					
				case "StringError_NoWebExpoloer":
					return StringError_NoWebExpoloerProperty;
					
				case "StringError_OcrPagesOverLimitException":
					return StringError_OcrPagesOverLimitExceptionProperty;
					
				case "StringError_OperationCanceledException":
					return StringError_OperationCanceledExceptionProperty;
					
				case "StringError_PagesIsNotEnoughException":
					return StringError_PagesIsNotEnoughExceptionProperty;
					
				case "StringError_PasswordHasInvalidCharException":
					return StringError_PasswordHasInvalidCharExceptionProperty;
					
				case "StringError_PasswordIsNullException":
					return StringError_PasswordIsNullExceptionProperty;
					
				case "StringError_PasswordIsWrongException":
					return StringError_PasswordIsWrongExceptionProperty;
					
				case "StringError_PasswordLengthException":
					return StringError_PasswordLengthExceptionProperty;
					
				case "StringError_PasswordMustHasOneCharException":
					return StringError_PasswordMustHasOneCharExceptionProperty;
					
				case "StringError_PdfInvalidException":
					return StringError_PdfInvalidExceptionProperty;
					
				case "StringError_PdfIsEncryptedException":
					return StringError_PdfIsEncryptedExceptionProperty;
					
				case "StringError_PdfOperateConverterException":
					return StringError_PdfOperateConverterExceptionProperty;
					
				case "StringError_PdfOperateException":
					return StringError_PdfOperateExceptionProperty;
					
				case "StringError_RpcException":
					return StringError_RpcExceptionProperty;
					
				case "StringError_ServerConnectedFailed":
					return StringError_ServerConnectedFailedProperty;
					
				case "StringError_SessionDoNotExistException":
					return StringError_SessionDoNotExistExceptionProperty;
					
				case "StringError_SGHasRun":
					return StringError_SGHasRunProperty;
					
				case "StringError_SourceLanguageIsWrongException":
					return StringError_SourceLanguageIsWrongExceptionProperty;
					
				case "StringError_STSDBException":
					return StringError_STSDBExceptionProperty;
					
				case "StringError_TaskCanceledException":
					return StringError_TaskCanceledExceptionProperty;
					
				case "StringError_TranslateReachLimitException":
					return StringError_TranslateReachLimitExceptionProperty;
					
				case "StringError_TranslateTimeOut":
					return StringError_TranslateTimeOutProperty;
					
				case "StringError_UndefinedException":
					return StringError_UndefinedExceptionProperty;
					
				case "StringError_UnHandleError":
					return StringError_UnHandleErrorProperty;
					
				case "StringError_UpdateError":
					return StringError_UpdateErrorProperty;
					
				case "StringError_UpdateFailed":
					return StringError_UpdateFailedProperty;
					
				case "StringError_UserNameDoNotExistException":
					return StringError_UserNameDoNotExistExceptionProperty;
					
				case "StringError_UserNameIsNullException":
					return StringError_UserNameIsNullExceptionProperty;
					
				case "StringError_UserNameLockedException":
					return StringError_UserNameLockedExceptionProperty;
					
				case "StringError_UserNameOrPasswordIsWrongException":
					return StringError_UserNameOrPasswordIsWrongExceptionProperty;
					
				case "StringError_UserNotLoginedException":
					return StringError_UserNotLoginedExceptionProperty;
					
				case "StringError_WcfTimeOut":
					return StringError_WcfTimeOutProperty;
					
				case "StringError_WordsIsNotEnoughException":
					return StringError_WordsIsNotEnoughExceptionProperty;
					
				case "StringError_WrongAppTypeException":
					return StringError_WrongAppTypeExceptionProperty;
					
				case "StringError_WrongDomainTypeException":
					return StringError_WrongDomainTypeExceptionProperty;
					
				case "StringFlags_AR":
					return StringFlags_ARProperty;
					
				case "StringFlags_BE":
					return StringFlags_BEProperty;
					
				case "StringFlags_BG":
					return StringFlags_BGProperty;
					
				case "StringFlags_BO":
					return StringFlags_BOProperty;
					
				case "StringFlags_CS":
					return StringFlags_CSProperty;
					
				case "StringFlags_DA":
					return StringFlags_DAProperty;
					
				case "StringFlags_DE":
					return StringFlags_DEProperty;
					
				case "StringFlags_EL":
					return StringFlags_ELProperty;
					
				case "StringFlags_EN":
					return StringFlags_ENProperty;
					
				case "StringFlags_ES":
					return StringFlags_ESProperty;
					
				case "StringFlags_FA":
					return StringFlags_FAProperty;
					
				case "StringFlags_FI":
					return StringFlags_FIProperty;
					
				case "StringFlags_FR":
					return StringFlags_FRProperty;
					
				case "StringFlags_HE":
					return StringFlags_HEProperty;
					
				case "StringFlags_HI":
					return StringFlags_HIProperty;
					
				case "StringFlags_ID":
					return StringFlags_IDProperty;
					
				case "StringFlags_IT":
					return StringFlags_ITProperty;
					
				case "StringFlags_JA":
					return StringFlags_JAProperty;
					
				case "StringFlags_KM":
					return StringFlags_KMProperty;
					
				case "StringFlags_KO":
					return StringFlags_KOProperty;
					
				case "StringFlags_LO":
					return StringFlags_LOProperty;
					
				case "StringFlags_MN":
					return StringFlags_MNProperty;
					
				case "StringFlags_MS":
					return StringFlags_MSProperty;
					
				case "StringFlags_MY":
					return StringFlags_MYProperty;
					
				case "StringFlags_NL":
					return StringFlags_NLProperty;
					
				case "StringFlags_NO":
					return StringFlags_NOProperty;
					
				case "StringFlags_PL":
					return StringFlags_PLProperty;
					
				case "StringFlags_PT":
					return StringFlags_PTProperty;
					
				case "StringFlags_RU":
					return StringFlags_RUProperty;
					
				case "StringFlags_SR":
					return StringFlags_SRProperty;
					
				case "StringFlags_TA":
					return StringFlags_TAProperty;
					
				case "StringFlags_TH":
					return StringFlags_THProperty;
					
				case "StringFlags_TR":
					return StringFlags_TRProperty;
					
				case "StringFlags_UG":
					return StringFlags_UGProperty;
					
				case "StringFlags_UR":
					return StringFlags_URProperty;
					
				case "StringFlags_VI":
					return StringFlags_VIProperty;
					
				case "StringFlags_ZS":
					return StringFlags_ZSProperty;
					
				case "StringFlags_ZT":
					return StringFlags_ZTProperty;
					
				case "StringLabel_AboutAllowContent":
					return StringLabel_AboutAllowContentProperty;
					
				case "StringLabel_AboutBasic":
					return StringLabel_AboutBasicProperty;
					
				case "StringLabel_AboutBasicKR":
					return StringLabel_AboutBasicKRProperty;
					
				case "StringLabel_AboutCompany":
					return StringLabel_AboutCompanyProperty;
					
				case "StringLabel_AboutCompanyKR":
					return StringLabel_AboutCompanyKRProperty;
					
				case "StringLabel_AboutCompanyWebSite":
					return StringLabel_AboutCompanyWebSiteProperty;
					
				case "StringLabel_AboutCompanyWebSiteKR":
					return StringLabel_AboutCompanyWebSiteKRProperty;
					
				case "StringLabel_AboutLicenseContent":
					return StringLabel_AboutLicenseContentProperty;
					
				case "StringLabel_AboutVersion":
					return StringLabel_AboutVersionProperty;
					
				case "StringLabel_AboutViewLicense":
					return StringLabel_AboutViewLicenseProperty;
					
				case "StringLabel_AboutViewLicenseKR":
					return StringLabel_AboutViewLicenseKRProperty;
					
				case "StringLabel_AboutWeb":
					return StringLabel_AboutWebProperty;
					
				case "StringLabel_Add":
					return StringLabel_AddProperty;
					
				case "StringLabel_AddLocalBackImage":
					return StringLabel_AddLocalBackImageProperty;
					
				case "StringLabel_AddorModifySentence":
					return StringLabel_AddorModifySentenceProperty;
					
				case "StringLabel_AddSentencePair":
					return StringLabel_AddSentencePairProperty;
					
				case "StringLabel_AddToMemory":
					return StringLabel_AddToMemoryProperty;
					
				case "StringLabel_AfterTranslate":
					return StringLabel_AfterTranslateProperty;
					
				case "StringLabel_All":
					return StringLabel_AllProperty;
					
				case "StringLabel_AllFileTypes":
					return StringLabel_AllFileTypesProperty;
					
				case "StringLabel_AllLanguage":
					return StringLabel_AllLanguageProperty;
					
				case "StringLabel_AllLocalTypes":
					return StringLabel_AllLocalTypesProperty;
					
				case "StringLabel_AllReplace":
					return StringLabel_AllReplaceProperty;
					
				case "StringLabel_AllTime":
					return StringLabel_AllTimeProperty;
					
				case "StringLabel_Ani":
					return StringLabel_AniProperty;
					
				case "StringLabel_AttchEffect":
					return StringLabel_AttchEffectProperty;
					
				case "StringLabel_AutoModifyFileItemToMemory":
					return StringLabel_AutoModifyFileItemToMemoryProperty;
					
				case "StringLabel_AutoRun":
					return StringLabel_AutoRunProperty;
					
				case "StringLabel_AutoRunFailed":
					return StringLabel_AutoRunFailedProperty;
					
				case "StringLabel_AutoToSentence":
					return StringLabel_AutoToSentenceProperty;
					
				case "StringLabel_AutoToTranslateSet":
					return StringLabel_AutoToTranslateSetProperty;
					
				case "StringLabel_Background":
					return StringLabel_BackgroundProperty;
					
				case "StringLabel_Basic":
					return StringLabel_BasicProperty;
					
				case "StringLabel_BeforeTranslate":
					return StringLabel_BeforeTranslateProperty;
					
				case "StringLabel_BiologicalMedicineVersion":
					return StringLabel_BiologicalMedicineVersionProperty;
					
				case "StringLabel_BottomLeft":
					return StringLabel_BottomLeftProperty;
					
				case "StringLabel_BottomRight":
					return StringLabel_BottomRightProperty;
					
				case "StringLabel_BoVersion":
					return StringLabel_BoVersionProperty;
					
				case "StringLabel_Browser":
					return StringLabel_BrowserProperty;
					
				case "StringLabel_CanChangeWithProVersion":
					return StringLabel_CanChangeWithProVersionProperty;
					
				case "StringLabel_CapsLockedOpen":
					return StringLabel_CapsLockedOpenProperty;
					
				case "StringLabel_Center":
					return StringLabel_CenterProperty;
					
				case "StringLabel_ChangeMenuWidth":
					return StringLabel_ChangeMenuWidthProperty;
					
				case "StringLabel_ChangeTranslateFilePath":
					return StringLabel_ChangeTranslateFilePathProperty;
					
				case "StringLabel_CheckedAll":
					return StringLabel_CheckedAllProperty;
					
				case "StringLabel_CheckLanguage":
					return StringLabel_CheckLanguageProperty;
					
				case "StringLabel_CheckWords":
					return StringLabel_CheckWordsProperty;
					
				case "StringLabel_Clear":
					return StringLabel_ClearProperty;
					
				case "StringLabel_Close":
					return StringLabel_CloseProperty;
					
				case "StringLabel_CloseS":
					return StringLabel_CloseSProperty;
					
				case "StringLabel_CloudAndHistoryFile":
					return StringLabel_CloudAndHistoryFileProperty;
					
				case "StringLabel_Collapsed":
					return StringLabel_CollapsedProperty;
					
				case "StringLabel_CollapsedAll":
					return StringLabel_CollapsedAllProperty;
					
				case "StringLabel_CollegeBaseVersion":
					return StringLabel_CollegeBaseVersionProperty;
					
				case "StringLabel_CollegeFlagshipVersion":
					return StringLabel_CollegeFlagshipVersionProperty;
					
				case "StringLabel_Color":
					return StringLabel_ColorProperty;
					
				case "StringLabel_CompleteAction":
					return StringLabel_CompleteActionProperty;
					
				case "StringLabel_ConnecttingServer":
					return StringLabel_ConnecttingServerProperty;
					
				case "StringLabel_ConnecttingUpdateServer":
					return StringLabel_ConnecttingUpdateServerProperty;
					
				case "StringLabel_ContactTitle":
					return StringLabel_ContactTitleProperty;
					
				case "StringLabel_ConverterAuto":
					return StringLabel_ConverterAutoProperty;
					
				case "StringLabel_ConverterDocx":
					return StringLabel_ConverterDocxProperty;
					
				case "StringLabel_ConverterImage":
					return StringLabel_ConverterImageProperty;
					
				case "StringLabel_ConverterOdt":
					return StringLabel_ConverterOdtProperty;
					
				case "StringLabel_ConverterPdf":
					return StringLabel_ConverterPdfProperty;
					
				case "StringLabel_ConverterPptx":
					return StringLabel_ConverterPptxProperty;
					
				case "StringLabel_ConverterText":
					return StringLabel_ConverterTextProperty;
					
				case "StringLabel_ConverterTxt":
					return StringLabel_ConverterTxtProperty;
					
				case "StringLabel_ConverterXlsx":
					return StringLabel_ConverterXlsxProperty;
					
				case "StringLabel_Cool":
					return StringLabel_CoolProperty;
					
				case "StringLabel_Count":
					return StringLabel_CountProperty;
					
				case "StringLabel_CountToMemory":
					return StringLabel_CountToMemoryProperty;
					
				case "StringLabel_TELBEZOFile":
					return StringLabel_TELBEZOFileProperty;
					
				case "StringLabel_CurrentRemain":
					return StringLabel_CurrentRemainProperty;
					
				case "StringLabel_CustomColor":
					return StringLabel_CustomColorProperty;
					
				case "StringLabel_CustomDateRange":
					return StringLabel_CustomDateRangeProperty;
					
				case "StringLabel_CustomLocation":
					return StringLabel_CustomLocationProperty;
					
				case "StringLabel_Delete":
					return StringLabel_DeleteProperty;
					
				case "StringLabel_DeleteCurrentColor":
					return StringLabel_DeleteCurrentColorProperty;
					
				case "StringLabel_DelExportRecord":
					return StringLabel_DelExportRecordProperty;
					
				case "StringLabel_DelRecord":
					return StringLabel_DelRecordProperty;
					
				case "StringLabel_DelTranslateRecord":
					return StringLabel_DelTranslateRecordProperty;
					
				case "StringLabel_DesktopLocation":
					return StringLabel_DesktopLocationProperty;
					
				case "StringLabel_Display":
					return StringLabel_DisplayProperty;
					
				case "StringLabel_Doc":
					return StringLabel_DocProperty;
					
				case "StringLabel_Done":
					return StringLabel_DoneProperty;
					
				case "StringLabel_DoubleLangOrNot":
					return StringLabel_DoubleLangOrNotProperty;
					
				case "StringLabel_DoubleLangWarningWithNotSupport":
					return StringLabel_DoubleLangWarningWithNotSupportProperty;
					
				case "StringLabel_DragFile":
					return StringLabel_DragFileProperty;
					
				case "StringLabel_DragHereToKnow":
					return StringLabel_DragHereToKnowProperty;
					
				case "StringLabel_DragHereToTranslate":
					return StringLabel_DragHereToTranslateProperty;
					
				case "StringLabel_DragSelectFile":
					return StringLabel_DragSelectFileProperty;
					
				case "StringLabel_DragSourceFile":
					return StringLabel_DragSourceFileProperty;
					
				case "StringLabel_DragTargetFile":
					return StringLabel_DragTargetFileProperty;
					
				case "StringLabel_Due":
					return StringLabel_DueProperty;
					
				case "StringLabel_EditQuery":
					return StringLabel_EditQueryProperty;
					
				case "StringLabel_EnsureNewPassword":
					return StringLabel_EnsureNewPasswordProperty;
					
				case "StringLabel_ESBlurColor":
					return StringLabel_ESBlurColorProperty;
					
				case "StringLabel_ESCloseColor":
					return StringLabel_ESCloseColorProperty;
					
				case "StringLabel_ESMainColor":
					return StringLabel_ESMainColorProperty;
					
				case "StringLabel_ESMaskText":
					return StringLabel_ESMaskTextProperty;
					
				case "StringLabel_ESMenuForground":
					return StringLabel_ESMenuForgroundProperty;
					
				case "StringLabel_ESMenuOverBack":
					return StringLabel_ESMenuOverBackProperty;
					
				case "StringLabel_ESMFDarkBack":
					return StringLabel_ESMFDarkBackProperty;
					
				case "StringLabel_ESMFDarkText":
					return StringLabel_ESMFDarkTextProperty;
					
				case "StringLabel_ESMFDarkTitle":
					return StringLabel_ESMFDarkTitleProperty;
					
				case "StringLabel_ESMFDoubleNo":
					return StringLabel_ESMFDoubleNoProperty;
					
				case "StringLabel_ESMFMenuBack":
					return StringLabel_ESMFMenuBackProperty;
					
				case "StringLabel_ESMFSelectedBack":
					return StringLabel_ESMFSelectedBackProperty;
					
				case "StringLabel_ESMFText":
					return StringLabel_ESMFTextProperty;
					
				case "StringLabel_ESMFTitleText":
					return StringLabel_ESMFTitleTextProperty;
					
				case "StringLabel_ESSqureMenuEage":
					return StringLabel_ESSqureMenuEageProperty;
					
				case "StringLabel_ESText":
					return StringLabel_ESTextProperty;
					
				case "StringLabel_ESWhiteText":
					return StringLabel_ESWhiteTextProperty;
					
				case "StringLabel_ESWindowEnsureBack":
					return StringLabel_ESWindowEnsureBackProperty;
					
				case "StringLabel_ESWindowHeaderBack":
					return StringLabel_ESWindowHeaderBackProperty;
					
				case "StringLabel_ESWindowNormalBack":
					return StringLabel_ESWindowNormalBackProperty;
					
				case "StringLabel_ExactTranslateShort":
					return StringLabel_ExactTranslateShortProperty;
					
				case "StringLabel_Excel":
					return StringLabel_ExcelProperty;
					
				case "StringLabel_ExChangeLang":
					return StringLabel_ExChangeLangProperty;
					
				case "StringLabel_Expand":
					return StringLabel_ExpandProperty;
					
				case "StringLabel_ExpandAll":
					return StringLabel_ExpandAllProperty;
					
				case "StringLabel_Export":
					return StringLabel_ExportProperty;
					
				case "StringLabel_ExportColorFile":
					return StringLabel_ExportColorFileProperty;
					
				case "StringLabel_ExportFilePath":
					return StringLabel_ExportFilePathProperty;
					
				case "StringLabel_ExportLocalType":
					return StringLabel_ExportLocalTypeProperty;
					
				case "StringLabel_FileHasNotExists":
					return StringLabel_FileHasNotExistsProperty;
					
				case "StringLabel_FileLibCount":
					return StringLabel_FileLibCountProperty;
					
				case "StringLabel_FileLibName":
					return StringLabel_FileLibNameProperty;
					
				case "StringLabel_FileLibTime":
					return StringLabel_FileLibTimeProperty;
					
				case "StringLabel_FileLocation":
					return StringLabel_FileLocationProperty;
					
				case "StringLabel_FilesTranslateComplete":
					return StringLabel_FilesTranslateCompleteProperty;
					
				case "StringLabel_FileTooLarge":
					return StringLabel_FileTooLargeProperty;
					
				case "StringLabel_Filter":
					return StringLabel_FilterProperty;
					
				case "StringLabel_FinancialVersion":
					return StringLabel_FinancialVersionProperty;
					
				case "StringLabel_Find":
					return StringLabel_FindProperty;
					
				case "StringLabel_FindAndReplace":
					return StringLabel_FindAndReplaceProperty;
					
				case "StringLabel_FindNext":
					return StringLabel_FindNextProperty;
					
				case "StringLabel_FindPrevious":
					return StringLabel_FindPreviousProperty;
					
				case "StringLabel_FirstPage":
					return StringLabel_FirstPageProperty;
					
				case "StringLabel_ForeignTradeEBVersion":
					return StringLabel_ForeignTradeEBVersionProperty;
					
				case "StringLabel_ForeignVersion":
					return StringLabel_ForeignVersionProperty;
					
				case "StringLabel_Good":
					return StringLabel_GoodProperty;
					
				case "StringLabel_Great":
					return StringLabel_GreatProperty;
					
				case "StringLabel_HasFoundCount":
					return StringLabel_HasFoundCountProperty;
					
				case "StringLabel_Help":
					return StringLabel_HelpProperty;
					
				case "StringLabel_HistoryFile":
					return StringLabel_HistoryFileProperty;
					
				case "StringLabel_HistoryFile2":
					return StringLabel_HistoryFile2Property;
					
				case "StringLabel_ID":
					return StringLabel_IDProperty;
					
				case "StringLabel_Image":
					return StringLabel_ImageProperty;
					
				case "StringLabel_ImageFile":
					return StringLabel_ImageFileProperty;
					
				case "StringLabel_ImportColorFile":
					return StringLabel_ImportColorFileProperty;
					
				case "StringLabel_ImportFile":
					return StringLabel_ImportFileProperty;
					
				case "StringLabel_ImportSuccessed":
					return StringLabel_ImportSuccessedProperty;
					
				case "StringLabel_InternationalProjectVersion":
					return StringLabel_InternationalProjectVersionProperty;
					
				case "StringLabel_IsCaseLetter":
					return StringLabel_IsCaseLetterProperty;
					
				case "StringLabel_Jump":
					return StringLabel_JumpProperty;
					
				case "StringLabel_LastPage":
					return StringLabel_LastPageProperty;
					
				case "StringLabel_Latest":
					return StringLabel_LatestProperty;
					
				case "StringLabel_LegalContractVersion":
					return StringLabel_LegalContractVersionProperty;
					
				case "StringLabel_LineNumber":
					return StringLabel_LineNumberProperty;
					
				case "StringLabel_LocalExportFileCount":
					return StringLabel_LocalExportFileCountProperty;
					
				case "StringLabel_LocalLogo":
					return StringLabel_LocalLogoProperty;
					
				case "StringLabel_LocalRecords":
					return StringLabel_LocalRecordsProperty;
					
				case "StringLabel_LocalTransFileCount":
					return StringLabel_LocalTransFileCountProperty;
					
				case "StringLabel_Login":
					return StringLabel_LoginProperty;
					
				case "StringLabel_MainColor":
					return StringLabel_MainColorProperty;
					
				case "StringLabel_MainContextMenu":
					return StringLabel_MainContextMenuProperty;
					
				case "StringLabel_MemoryItermsModifyTime":
					return StringLabel_MemoryItermsModifyTimeProperty;
					
				case "StringLabel_MemoryLibCount":
					return StringLabel_MemoryLibCountProperty;
					
				case "StringLabel_MemoryLibName":
					return StringLabel_MemoryLibNameProperty;
					
				case "StringLabel_MemoryLibTraslateDirection":
					return StringLabel_MemoryLibTraslateDirectionProperty;
					
				case "StringLabel_MenuStartLocation":
					return StringLabel_MenuStartLocationProperty;
					
				case "StringLabel_MFMenuStyle":
					return StringLabel_MFMenuStyleProperty;
					
				case "StringLabel_MilitaryIntelligenceVersion":
					return StringLabel_MilitaryIntelligenceVersionProperty;
					
				case "StringLabel_ModifyRecently":
					return StringLabel_ModifyRecentlyProperty;
					
				case "StringLabel_ModifyTime":
					return StringLabel_ModifyTimeProperty;
					
				case "StringLabel_MoreDots":
					return StringLabel_MoreDotsProperty;
					
				case "StringLabel_MyMemories":
					return StringLabel_MyMemoriesProperty;
					
				case "StringLabel_MyMemoriesDescribe":
					return StringLabel_MyMemoriesDescribeProperty;
					
				case "StringLabel_NeedEnsure":
					return StringLabel_NeedEnsureProperty;
					
				case "StringLabel_NewPassword":
					return StringLabel_NewPasswordProperty;
					
				case "StringLabel_NewShort":
					return StringLabel_NewShortProperty;
					
				case "StringLabel_No":
					return StringLabel_NoProperty;
					
				case "StringLabel_NoDisplay":
					return StringLabel_NoDisplayProperty;
					
				case "StringLabel_NoLogo":
					return StringLabel_NoLogoProperty;
					
				case "StringLabel_None":
					return StringLabel_NoneProperty;
					
				case "StringLabel_NormalStyle":
					return StringLabel_NormalStyleProperty;
					
				case "StringLabel_NormalTranslateShort":
					return StringLabel_NormalTranslateShortProperty;
					
				case "StringLabel_NormalVersion":
					return StringLabel_NormalVersionProperty;
					
				case "StringLabel_OCRTranslateShort":
					return StringLabel_OCRTranslateShortProperty;
					
				case "StringLabel_OfflineVersion":
					return StringLabel_OfflineVersionProperty;
					
				case "StringLabel_OldPassword":
					return StringLabel_OldPasswordProperty;
					
				case "StringLabel_Opacity":
					return StringLabel_OpacityProperty;
					
				case "StringLabel_Open":
					return StringLabel_OpenProperty;
					
				case "StringLabel_OpenDir":
					return StringLabel_OpenDirProperty;
					
				case "StringLabel_OpenFile":
					return StringLabel_OpenFileProperty;
					
				case "StringLabel_OpenOriginalDir":
					return StringLabel_OpenOriginalDirProperty;
					
				case "StringLabel_OpenOriginalFile":
					return StringLabel_OpenOriginalFileProperty;
					
				case "StringLabel_OpenS":
					return StringLabel_OpenSProperty;
					
				case "StringLabel_OpenScreenWord":
					return StringLabel_OpenScreenWordProperty;
					
				case "StringLabel_OpenTargetDir":
					return StringLabel_OpenTargetDirProperty;
					
				case "StringLabel_OpenTargetFile":
					return StringLabel_OpenTargetFileProperty;
					
				case "StringLabel_Opration":
					return StringLabel_OprationProperty;
					
				case "StringLabel_OprationSuccessed":
					return StringLabel_OprationSuccessedProperty;
					
				case "StringLabel_OutputSet":
					return StringLabel_OutputSetProperty;
					
				case "StringLabel_OutputSetTip":
					return StringLabel_OutputSetTipProperty;
					
				case "StringLabel_Page":
					return StringLabel_PageProperty;
					
				case "StringLabel_PageSize":
					return StringLabel_PageSizeProperty;
					
				case "StringLabel_Password":
					return StringLabel_PasswordProperty;
					
				case "StringLabel_PatentVersion":
					return StringLabel_PatentVersionProperty;
					
				case "StringLabel_Per100Page":
					return StringLabel_Per100PageProperty;
					
				case "StringLabel_Per10Page":
					return StringLabel_Per10PageProperty;
					
				case "StringLabel_Per20Page":
					return StringLabel_Per20PageProperty;
					
				case "StringLabel_Per50Page":
					return StringLabel_Per50PageProperty;
					
				case "StringLabel_PerFile":
					return StringLabel_PerFileProperty;
					
				case "StringLabel_PleaseWaitting":
					return StringLabel_PleaseWaittingProperty;
					
				case "StringLabel_PreviousLevel":
					return StringLabel_PreviousLevelProperty;
					
				case "StringLabel_ProVersion":
					return StringLabel_ProVersionProperty;
					
				case "StringLabel_ProVersionChangedInfo":
					return StringLabel_ProVersionChangedInfoProperty;
					
				case "StringLabel_PSelectDefaultProVersion":
					return StringLabel_PSelectDefaultProVersionProperty;
					
				case "StringLabel_Recent7":
					return StringLabel_Recent7Property;
					
				case "StringLabel_ReConnecting":
					return StringLabel_ReConnectingProperty;
					
				case "StringLabel_Refresh":
					return StringLabel_RefreshProperty;
					
				case "StringLabel_ReLogin":
					return StringLabel_ReLoginProperty;
					
				case "StringLabel_RemainWords":
					return StringLabel_RemainWordsProperty;
					
				case "StringLabel_RemenberPasswordOrNot":
					return StringLabel_RemenberPasswordOrNotProperty;
					
				case "StringLabel_Replace":
					return StringLabel_ReplaceProperty;
					
				case "StringLabel_ReplaceAll":
					return StringLabel_ReplaceAllProperty;
					
				case "StringLabel_ReplaceAs":
					return StringLabel_ReplaceAsProperty;
					
				case "StringLabel_Reset":
					return StringLabel_ResetProperty;
					
				case "StringLabel_Restarting":
					return StringLabel_RestartingProperty;
					
				case "StringLabel_RightLeft":
					return StringLabel_RightLeftProperty;
					
				case "StringLabel_Save":
					return StringLabel_SaveProperty;
					
				case "StringLabel_ScreenWordTips":
					return StringLabel_ScreenWordTipsProperty;
					
				case "StringLabel_SearchTime":
					return StringLabel_SearchTimeProperty;
					
				case "StringLabel_SelectFirstMemory":
					return StringLabel_SelectFirstMemoryProperty;
					
				case "StringLabel_SelectPdf":
					return StringLabel_SelectPdfProperty;
					
				case "StringLabel_SelectPerTotalFilesCount":
					return StringLabel_SelectPerTotalFilesCountProperty;
					
				case "StringLabel_SelectSplit":
					return StringLabel_SelectSplitProperty;
					
				case "StringLabel_SelectYourDomain":
					return StringLabel_SelectYourDomainProperty;
					
				case "StringLabel_Sensior":
					return StringLabel_SensiorProperty;
					
				case "StringLabel_ServerLogo":
					return StringLabel_ServerLogoProperty;
					
				case "StringLabel_Set":
					return StringLabel_SetProperty;
					
				case "StringLabel_SetTranslateFilePathAsDeskTop":
					return StringLabel_SetTranslateFilePathAsDeskTopProperty;
					
				case "StringLabel_SGHistoryFiles":
					return StringLabel_SGHistoryFilesProperty;
					
				case "StringLabel_ShiftToTranslateSet":
					return StringLabel_ShiftToTranslateSetProperty;
					
				case "StringLabel_ShowIndex":
					return StringLabel_ShowIndexProperty;
					
				case "StringLabel_ShowSamples":
					return StringLabel_ShowSamplesProperty;
					
				case "StringLabel_ShowSelectProVersionsAfterLogined":
					return StringLabel_ShowSelectProVersionsAfterLoginedProperty;
					
				case "StringLabel_SketchStyle":
					return StringLabel_SketchStyleProperty;
					
				case "StringLabel_SkipUpdate":
					return StringLabel_SkipUpdateProperty;
					
				case "StringLabel_Source":
					return StringLabel_SourceProperty;
					
				case "StringLabel_SourceFile":
					return StringLabel_SourceFileProperty;
					
				case "StringLabel_SourceFileLocation":
					return StringLabel_SourceFileLocationProperty;
					
				case "StringLabel_SourceLang":
					return StringLabel_SourceLangProperty;
					
				case "StringLabel_SplitSet":
					return StringLabel_SplitSetProperty;
					
				case "StringLabel_SplitSetTip":
					return StringLabel_SplitSetTipProperty;
					
				case "StringLabel_Status":
					return StringLabel_StatusProperty;
					
				case "StringLabel_Target":
					return StringLabel_TargetProperty;
					
				case "StringLabel_TargetFile":
					return StringLabel_TargetFileProperty;
					
				case "StringLabel_TargetLang":
					return StringLabel_TargetLangProperty;
					
				case "StringLabel_Text":
					return StringLabel_TextProperty;
					
				case "StringLabel_TextFilterMask":
					return StringLabel_TextFilterMaskProperty;
					
				case "StringLabel_TextMask":
					return StringLabel_TextMaskProperty;
					
				case "StringLabel_Theme":
					return StringLabel_ThemeProperty;
					
				case "StringLabel_TimeAsc":
					return StringLabel_TimeAscProperty;
					
				case "StringLabel_TimeDesc":
					return StringLabel_TimeDescProperty;
					
				case "StringLabel_TimeOrder":
					return StringLabel_TimeOrderProperty;
					
				case "StringLabel_Today":
					return StringLabel_TodayProperty;
					
				case "StringLabel_TopLeft":
					return StringLabel_TopLeftProperty;
					
				case "StringLabel_Total":
					return StringLabel_TotalProperty;
					
				case "StringLabel_TotalAdded":
					return StringLabel_TotalAddedProperty;
					
				case "StringLabel_ToWebPostEdit":
					return StringLabel_ToWebPostEditProperty;
					
				case "StringLabel_ToWindow":
					return StringLabel_ToWindowProperty;
					
				case "StringLabel_Translate":
					return StringLabel_TranslateProperty;
					
				case "StringLabel_TranslateAgain":
					return StringLabel_TranslateAgainProperty;
					
				case "StringLabel_TranslateFile":
					return StringLabel_TranslateFileProperty;
					
				case "StringLabel_TranslateFilePath":
					return StringLabel_TranslateFilePathProperty;
					
				case "StringLabel_TranslateLocalType":
					return StringLabel_TranslateLocalTypeProperty;
					
				case "StringLabel_TranslateQuality":
					return StringLabel_TranslateQualityProperty;
					
				case "StringLabel_TranslateSet":
					return StringLabel_TranslateSetProperty;
					
				case "StringLabel_TranslateSetTip":
					return StringLabel_TranslateSetTipProperty;
					
				case "StringLabel_UgVersion":
					return StringLabel_UgVersionProperty;
					
				case "StringLabel_UILang":
					return StringLabel_UILangProperty;
					
				case "StringLabel_UncheckedAll":
					return StringLabel_UncheckedAllProperty;
					
				case "StringLabel_UpdateAndRestart":
					return StringLabel_UpdateAndRestartProperty;
					
				case "StringLabel_UpdateComplete":
					return StringLabel_UpdateCompleteProperty;
					
				case "StringLabel_UpdateDownload":
					return StringLabel_UpdateDownloadProperty;
					
				case "StringLabel_UpdateDownloading":
					return StringLabel_UpdateDownloadingProperty;
					
				case "StringLabel_UpdateExplain":
					return StringLabel_UpdateExplainProperty;
					
				case "StringLabel_UpdateFiles":
					return StringLabel_UpdateFilesProperty;
					
				case "StringLabel_UpdateImmediately":
					return StringLabel_UpdateImmediatelyProperty;
					
				case "StringLabel_UpdateToRestart":
					return StringLabel_UpdateToRestartProperty;
					
				case "StringLabel_UpdateVersion":
					return StringLabel_UpdateVersionProperty;
					
				case "StringLabel_UpdateVersionString":
					return StringLabel_UpdateVersionStringProperty;
					
				case "StringLabel_Updating":
					return StringLabel_UpdatingProperty;
					
				case "StringLabel_UserDataLocation":
					return StringLabel_UserDataLocationProperty;
					
				case "StringLabel_UserLogo":
					return StringLabel_UserLogoProperty;
					
				case "StringLabel_VersionUpdate":
					return StringLabel_VersionUpdateProperty;
					
				case "StringLabel_WrongDate":
					return StringLabel_WrongDateProperty;
					
				case "StringLabel_Yes":
					return StringLabel_YesProperty;
					
				case "StringLogin":
					return StringLoginProperty;
					
				case "StringLogin_AutoLogin":
					return StringLogin_AutoLoginProperty;
					
				case "StringLogin_DefaultPassword":
					return StringLogin_DefaultPasswordProperty;
					
				case "StringLogin_DefaultUserName":
					return StringLogin_DefaultUserNameProperty;
					
				case "StringLogin_Loading":
					return StringLogin_LoadingProperty;
					
				case "StringLogin_Register":
					return StringLogin_RegisterProperty;
					
				case "StringLogin_RemenberPassword":
					return StringLogin_RemenberPasswordProperty;
					
				case "StringLogin_Unlogin":
					return StringLogin_UnloginProperty;
					
				case "StringMenu_About":
					return StringMenu_AboutProperty;
					
				case "StringMenu_Account":
					return StringMenu_AccountProperty;
					
				case "StringMenu_Add":
					return StringMenu_AddProperty;
					
				case "StringMenu_AlignTool":
					return StringMenu_AlignToolProperty;
					
				case "StringMenu_BO":
					return StringMenu_BOProperty;
					
				case "StringMenu_CancelTranslate":
					return StringMenu_CancelTranslateProperty;
					
				case "StringMenu_Chat":
					return StringMenu_ChatProperty;
					
				case "StringMenu_CheckUpdate":
					return StringMenu_CheckUpdateProperty;
					
				case "StringMenu_CloseDoubleLang":
					return StringMenu_CloseDoubleLangProperty;
					
				case "StringMenu_Contact":
					return StringMenu_ContactProperty;
					
				case "StringMenu_Converter":
					return StringMenu_ConverterProperty;
					
				case "StringMenu_Delete":
					return StringMenu_DeleteProperty;
					
				case "StringMenu_DoubleLang":
					return StringMenu_DoubleLangProperty;
					
				case "StringMenu_DoubleLangSourceBefore":
					return StringMenu_DoubleLangSourceBeforeProperty;
					
				case "StringMenu_DoubleLangTargetBefore":
					return StringMenu_DoubleLangTargetBeforeProperty;
					
				case "StringMenu_EBilingualTypeCrossPageAndDestinationFirst":
					return StringMenu_EBilingualTypeCrossPageAndDestinationFirstProperty;
					
				case "StringMenu_EBilingualTypeCrossPageAndSourceFirst":
					return StringMenu_EBilingualTypeCrossPageAndSourceFirstProperty;
					
				case "StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst":
					return StringMenu_EBilingualTypeCrossParagraphAndDestinationFirstProperty;
					
				case "StringMenu_EBilingualTypeCrossParagraphAndSourceFirst":
					return StringMenu_EBilingualTypeCrossParagraphAndSourceFirstProperty;
					
				case "StringMenu_EBilingualTypeCrossSentenceAndDestinationFirst":
					return StringMenu_EBilingualTypeCrossSentenceAndDestinationFirstProperty;
					
				case "StringMenu_EBilingualTypeCrossSentenceAndSourceFirst":
					return StringMenu_EBilingualTypeCrossSentenceAndSourceFirstProperty;
					
				case "StringMenu_EBilingualTypeNone":
					return StringMenu_EBilingualTypeNoneProperty;
					
				case "StringMenu_Empty":
					return StringMenu_EmptyProperty;
					
				case "StringMenu_EN":
					return StringMenu_ENProperty;
					
				case "StringMenu_ExactMode":
					return StringMenu_ExactModeProperty;
					
				case "StringMenu_Exchange":
					return StringMenu_ExchangeProperty;
					
				case "StringMenu_Exit":
					return StringMenu_ExitProperty;
					
				case "StringMenu_Export":
					return StringMenu_ExportProperty;
					
				case "StringMenu_FilterData":
					return StringMenu_FilterDataProperty;
					
				case "StringMenu_FindAndReplace":
					return StringMenu_FindAndReplaceProperty;
					
				case "StringMenu_Han":
					return StringMenu_HanProperty;
					
				case "StringMenu_HideFloatMenu":
					return StringMenu_HideFloatMenuProperty;
					
				case "StringMenu_HistoryFile":
					return StringMenu_HistoryFileProperty;
					
				case "StringMenu_Insert":
					return StringMenu_InsertProperty;
					
				case "StringMenu_KO":
					return StringMenu_KOProperty;
					
				case "StringMenu_Language":
					return StringMenu_LanguageProperty;
					
				case "StringMenu_LocalExportRecords":
					return StringMenu_LocalExportRecordsProperty;
					
				case "StringMenu_LocalRecords":
					return StringMenu_LocalRecordsProperty;
					
				case "StringMenu_LocalTranslatedRecords":
					return StringMenu_LocalTranslatedRecordsProperty;
					
				case "StringMenu_Logout":
					return StringMenu_LogoutProperty;
					
				case "StringMenu_Merge":
					return StringMenu_MergeProperty;
					
				case "StringMenu_ModifyPassword":
					return StringMenu_ModifyPasswordProperty;
					
				case "StringMenu_More":
					return StringMenu_MoreProperty;
					
				case "StringMenu_MoveDown":
					return StringMenu_MoveDownProperty;
					
				case "StringMenu_MoveUp":
					return StringMenu_MoveUpProperty;
					
				case "StringMenu_MyMemory":
					return StringMenu_MyMemoryProperty;
					
				case "StringMenu_NormalMode":
					return StringMenu_NormalModeProperty;
					
				case "StringMenu_OCRMode":
					return StringMenu_OCRModeProperty;
					
				case "StringMenu_OpenExportFile":
					return StringMenu_OpenExportFileProperty;
					
				case "StringMenu_OpenTransFileDir":
					return StringMenu_OpenTransFileDirProperty;
					
				case "StringMenu_OpenTranslatePath":
					return StringMenu_OpenTranslatePathProperty;
					
				case "StringMenu_Redo":
					return StringMenu_RedoProperty;
					
				case "StringMenu_Reset":
					return StringMenu_ResetProperty;
					
				case "StringMenu_Save":
					return StringMenu_SaveProperty;
					
				case "StringMenu_SetLang":
					return StringMenu_SetLangProperty;
					
				case "StringMenu_Settings":
					return StringMenu_SettingsProperty;
					
				case "StringMenu_ShowFloatMenu":
					return StringMenu_ShowFloatMenuProperty;
					
				case "StringMenu_ShowLogin":
					return StringMenu_ShowLoginProperty;
					
				case "StringMenu_SmallTool":
					return StringMenu_SmallToolProperty;
					
				case "StringMenu_Split":
					return StringMenu_SplitProperty;
					
				case "StringMenu_Submit":
					return StringMenu_SubmitProperty;
					
				case "StringMenu_System":
					return StringMenu_SystemProperty;
					
				case "StringMenu_Term":
					return StringMenu_TermProperty;
					
				case "StringMenu_TextTranslate":
					return StringMenu_TextTranslateProperty;
					
				case "StringMenu_TH":
					return StringMenu_THProperty;
					
				case "StringMenu_TranslateMode":
					return StringMenu_TranslateModeProperty;
					
				case "StringMenu_TranslateReport":
					return StringMenu_TranslateReportProperty;
					
				case "StringMenu_UG":
					return StringMenu_UGProperty;
					
				case "StringMenu_Undo":
					return StringMenu_UndoProperty;
					
				case "StringMenu_ZS":
					return StringMenu_ZSProperty;
					
				case "StringMsg_AddMemoryLib":
					return StringMsg_AddMemoryLibProperty;
					
				case "StringMsg_AddSuccessed":
					return StringMsg_AddSuccessedProperty;
					
				case "StringMsg_AddToMemoryLibSuccessed":
					return StringMsg_AddToMemoryLibSuccessedProperty;
					
				case "StringMsg_AutoSpitFileInfo":
					return StringMsg_AutoSpitFileInfoProperty;
					
				case "StringMsg_BackTransting":
					return StringMsg_BackTranstingProperty;
					
				case "StringMsg_Cancel":
					return StringMsg_CancelProperty;
					
				case "StringMsg_Canceling":
					return StringMsg_CancelingProperty;
					
				case "StringMsg_CancelTranslateSuccessed":
					return StringMsg_CancelTranslateSuccessedProperty;
					
				case "StringMsg_ChangeLangNotExcute":
					return StringMsg_ChangeLangNotExcuteProperty;
					
				case "StringMsg_ChangeSourceLangFailed":
					return StringMsg_ChangeSourceLangFailedProperty;
					
				case "StringMsg_ChangeTargetLangFailed":
					return StringMsg_ChangeTargetLangFailedProperty;
					
				case "StringMsg_CheckTranslateLangResult":
					return StringMsg_CheckTranslateLangResultProperty;
					
				case "StringMsg_ConfirmExitTELBEZO":
					return StringMsg_ConfirmExitTELBEZOProperty;
					
				case "StringMsg_ConfirmExitTELBEZOWhenTranslating":
					return StringMsg_ConfirmExitTELBEZOWhenTranslatingProperty;
					
				case "StringMsg_Continue":
					return StringMsg_ContinueProperty;
					
				case "StringMsg_DeleteSuccessed":
					return StringMsg_DeleteSuccessedProperty;
					
				case "StringMsg_DongleEncryptException":
					return StringMsg_DongleEncryptExceptionProperty;
					
				case "StringMsg_DonglePasswordIsWrongException":
					return StringMsg_DonglePasswordIsWrongExceptionProperty;
					
				case "StringMsg_DongleValidateException":
					return StringMsg_DongleValidateExceptionProperty;
					
				case "StringMsg_DontChangeDefaultColorName":
					return StringMsg_DontChangeDefaultColorNameProperty;
					
				case "StringMsg_DontDeleteColor":
					return StringMsg_DontDeleteColorProperty;
					
				case "StringMsg_DropLargeFile":
					return StringMsg_DropLargeFileProperty;
					
				case "StringMsg_DropNullFile":
					return StringMsg_DropNullFileProperty;
					
				case "StringMsg_Ensure":
					return StringMsg_EnsureProperty;
					
				case "StringMsg_EnsureDeleteColor":
					return StringMsg_EnsureDeleteColorProperty;
					
				case "StringMsg_EnsureReplace":
					return StringMsg_EnsureReplaceProperty;
					
				case "StringMsg_EnsureSaveColorName":
					return StringMsg_EnsureSaveColorNameProperty;
					
				case "StringMsg_EnterNullText":
					return StringMsg_EnterNullTextProperty;
					
				case "StringMsg_EnterSameText":
					return StringMsg_EnterSameTextProperty;
					
				case "StringMsg_ExchangeSuccessed":
					return StringMsg_ExchangeSuccessedProperty;
					
				case "StringMsg_ExitTELBEZO":
					return StringMsg_ExitTELBEZOProperty;
					
				case "StringMsg_ExportSuccessed":
					return StringMsg_ExportSuccessedProperty;
					
				case "StringMsg_HasExistsColorName":
					return StringMsg_HasExistsColorNameProperty;
					
				case "StringMsg_InputPasswordForModify":
					return StringMsg_InputPasswordForModifyProperty;
					
				case "StringMsg_IsLastedVersion":
					return StringMsg_IsLastedVersionProperty;
					
				case "StringMsg_LoginedTips":
					return StringMsg_LoginedTipsProperty;
					
				case "StringMsg_MainWindowIsOpen":
					return StringMsg_MainWindowIsOpenProperty;
					
				case "StringMsg_ModifyPasswordSuccessed":
					return StringMsg_ModifyPasswordSuccessedProperty;
					
				case "StringMsg_ModifySuccessed":
					return StringMsg_ModifySuccessedProperty;
					
				case "StringMsg_NoMatch":
					return StringMsg_NoMatchProperty;
					
				case "StringMsg_NotSupportFileType":
					return StringMsg_NotSupportFileTypeProperty;
					
				case "StringMsg_PleaseWait":
					return StringMsg_PleaseWaitProperty;
					
				case "StringMsg_Quit":
					return StringMsg_QuitProperty;
					
				case "StringMsg_ReplaceAllSuccessed":
					return StringMsg_ReplaceAllSuccessedProperty;
					
				case "StringMsg_ReplaceSuccessed":
					return StringMsg_ReplaceSuccessedProperty;
					
				case "StringMsg_SaveColorNullName":
					return StringMsg_SaveColorNullNameProperty;
					
				case "StringMsg_SaveFailed":
					return StringMsg_SaveFailedProperty;
					
				case "StringMsg_SelectDefaultDomainType":
					return StringMsg_SelectDefaultDomainTypeProperty;
					
				case "StringMsg_SelectMemoryLib":
					return StringMsg_SelectMemoryLibProperty;
					
				case "StringMsg_SelectNoItems":
					return StringMsg_SelectNoItemsProperty;
					
				case "StringMsg_Tip":
					return StringMsg_TipProperty;
					
				case "StringMsg_Translating":
					return StringMsg_TranslatingProperty;
					
				case "StringMsg_Warnning":
					return StringMsg_WarnningProperty;
					
				case "StringMsg_WordsToMuch":
					return StringMsg_WordsToMuchProperty;
					
				case "StringView_AddAndDragFiles":
					return StringView_AddAndDragFilesProperty;
					
				case "StringView_AddNewFilesOrDirs":
					return StringView_AddNewFilesOrDirsProperty;
					
				case "StringView_AdvancedFilesTranslateTips":
					return StringView_AdvancedFilesTranslateTipsProperty;
					
				case "StringView_AfterDetectLanguageToContinue":
					return StringView_AfterDetectLanguageToContinueProperty;
					
				case "StringView_AllSupportedFilesOrdirectories":
					return StringView_AllSupportedFilesOrdirectoriesProperty;
					
				case "StringView_ApplicationDir":
					return StringView_ApplicationDirProperty;
					
				case "StringView_AutoDetective":
					return StringView_AutoDetectiveProperty;
					
				case "StringView_AutoSplit":
					return StringView_AutoSplitProperty;
					
				case "StringView_BasicSet":
					return StringView_BasicSetProperty;
					
				case "StringView_CheckNetWork":
					return StringView_CheckNetWorkProperty;
					
				case "StringView_CloseDragTranslate":
					return StringView_CloseDragTranslateProperty;
					
				case "StringView_CloseScreenWordAndDragTranslate":
					return StringView_CloseScreenWordAndDragTranslateProperty;
					
				case "StringView_ConverterDEncrypt":
					return StringView_ConverterDEncryptProperty;
					
				case "StringView_ConverterDescriptionCompareView":
					return StringView_ConverterDescriptionCompareViewProperty;
					
				case "StringView_ConverterDescriptionEditableToNotView":
					return StringView_ConverterDescriptionEditableToNotViewProperty;
					
				case "StringView_ConverterDescriptionOfficeToPdfView":
					return StringView_ConverterDescriptionOfficeToPdfViewProperty;
					
				case "StringView_ConverterDescriptionPdfCombinedSplitView":
					return StringView_ConverterDescriptionPdfCombinedSplitViewProperty;
					
				case "StringView_ConverterDescriptionPdfConvertView":
					return StringView_ConverterDescriptionPdfConvertViewProperty;
					
				case "StringView_ConverterDescriptionPdfCryptoView":
					return StringView_ConverterDescriptionPdfCryptoViewProperty;
					
				case "StringView_ConverterDescriptionPdfExtractView":
					return StringView_ConverterDescriptionPdfExtractViewProperty;
					
				case "StringView_ConverterDescriptionPdfRotateView":
					return StringView_ConverterDescriptionPdfRotateViewProperty;
					
				case "StringView_ConverterDescriptionWordCombinedSplitView":
					return StringView_ConverterDescriptionWordCombinedSplitViewProperty;
					
				case "StringView_ConverterEncrypt":
					return StringView_ConverterEncryptProperty;
					
				case "StringView_ConverterEnumCompareView":
					return StringView_ConverterEnumCompareViewProperty;
					
				case "StringView_ConverterEnumEditableToNotView":
					return StringView_ConverterEnumEditableToNotViewProperty;
					
				case "StringView_ConverterEnumOfficeToPdfView":
					return StringView_ConverterEnumOfficeToPdfViewProperty;
					
				case "StringView_ConverterEnumPdfCombinedSplitView":
					return StringView_ConverterEnumPdfCombinedSplitViewProperty;
					
				case "StringView_ConverterEnumPdfConvertView":
					return StringView_ConverterEnumPdfConvertViewProperty;
					
				case "StringView_ConverterEnumPdfCryptoView":
					return StringView_ConverterEnumPdfCryptoViewProperty;
					
				case "StringView_ConverterEnumPdfExtractView":
					return StringView_ConverterEnumPdfExtractViewProperty;
					
				case "StringView_ConverterEnumPdfRotateView":
					return StringView_ConverterEnumPdfRotateViewProperty;
					
				case "StringView_ConverterEnumWordCombinedSplitView":
					return StringView_ConverterEnumWordCombinedSplitViewProperty;
					
				case "StringView_ConverterExport":
					return StringView_ConverterExportProperty;
					
				case "StringView_ConverterImport":
					return StringView_ConverterImportProperty;
					
				case "StringView_ConverterMerge":
					return StringView_ConverterMergeProperty;
					
				case "StringView_ConverterSplit":
					return StringView_ConverterSplitProperty;
					
				case "StringView_ConverterSubmit":
					return StringView_ConverterSubmitProperty;
					
				case "StringView_Copy":
					return StringView_CopyProperty;
					
				case "StringView_CopySuccessed":
					return StringView_CopySuccessedProperty;
					
				case "StringView_CopyTips":
					return StringView_CopyTipsProperty;
					
				case "StringView_CostCharsCount":
					return StringView_CostCharsCountProperty;
					
				case "StringView_DetectSourceLanguage":
					return StringView_DetectSourceLanguageProperty;
					
				case "StringView_DetectWrongSouceButCountinue":
					return StringView_DetectWrongSouceButCountinueProperty;
					
				case "StringView_Download":
					return StringView_DownloadProperty;
					
				case "StringView_DownoadTips":
					return StringView_DownoadTipsProperty;
					
				case "StringView_DragTextTooMuch":
					return StringView_DragTextTooMuchProperty;
					
				case "StringView_DragTranslate":
					return StringView_DragTranslateProperty;
					
				case "StringView_DragTranslateMenuText":
					return StringView_DragTranslateMenuTextProperty;
					
				case "StringView_DragTranslateResult":
					return StringView_DragTranslateResultProperty;
					
				case "StringView_EnterEmail":
					return StringView_EnterEmailProperty;
					
				case "StringView_EnterTextTranslate":
					return StringView_EnterTextTranslateProperty;
					
				case "StringView_ExcelFilesOrDirectories":
					return StringView_ExcelFilesOrDirectoriesProperty;
					
				case "StringView_ExportCanceled":
					return StringView_ExportCanceledProperty;
					
				case "StringView_FilesTranslate":
					return StringView_FilesTranslateProperty;
					
				case "StringView_FileTranslateAdvancedMode":
					return StringView_FileTranslateAdvancedModeProperty;
					
				case "StringView_FileTranslateMode":
					return StringView_FileTranslateModeProperty;
					
				case "StringView_FileTranslateSelectMode":
					return StringView_FileTranslateSelectModeProperty;
					
				case "StringView_FingerDeviceInit":
					return StringView_FingerDeviceInitProperty;
					
				case "StringView_FingerDeviceInitFailed":
					return StringView_FingerDeviceInitFailedProperty;
					
				case "StringView_FingerGetDataFailed":
					return StringView_FingerGetDataFailedProperty;
					
				case "StringView_FingerLoginFailed":
					return StringView_FingerLoginFailedProperty;
					
				case "StringView_FingerPassLogin":
					return StringView_FingerPassLoginProperty;
					
				case "StringView_FixWindow":
					return StringView_FixWindowProperty;
					
				case "StringView_ImageFilesOrDirectories":
					return StringView_ImageFilesOrDirectoriesProperty;
					
				case "StringView_InitFingerDeviceSuccessed":
					return StringView_InitFingerDeviceSuccessedProperty;
					
				case "StringView_InsertTips":
					return StringView_InsertTipsProperty;
					
				case "StringView_LocakedApplicationTips":
					return StringView_LocakedApplicationTipsProperty;
					
				case "StringView_LoginEnterAccount":
					return StringView_LoginEnterAccountProperty;
					
				case "StringView_NoFilesToTranslate":
					return StringView_NoFilesToTranslateProperty;
					
				case "StringView_NoSourceLanuageDetect":
					return StringView_NoSourceLanuageDetectProperty;
					
				case "StringView_OffWHDisplayCN":
					return StringView_OffWHDisplayCNProperty;
					
				case "StringView_OpenFileLocation":
					return StringView_OpenFileLocationProperty;
					
				case "StringView_OutputPath":
					return StringView_OutputPathProperty;
					
				case "StringView_PasswordExpiredInDays":
					return StringView_PasswordExpiredInDaysProperty;
					
				case "StringView_PasswordExpiredInOneDay":
					return StringView_PasswordExpiredInOneDayProperty;
					
				case "StringView_PasswordHasExpired":
					return StringView_PasswordHasExpiredProperty;
					
				case "StringView_PdfFilesOrDirectories":
					return StringView_PdfFilesOrDirectoriesProperty;
					
				case "StringView_PlWaitCurrentOP":
					return StringView_PlWaitCurrentOPProperty;
					
				case "StringView_PPtFilesOrDirectories":
					return StringView_PPtFilesOrDirectoriesProperty;
					
				case "StringView_ReadyToGetFingerData":
					return StringView_ReadyToGetFingerDataProperty;
					
				case "StringView_ResetPasswordTips":
					return StringView_ResetPasswordTipsProperty;
					
				case "StringView_ScreenWord":
					return StringView_ScreenWordProperty;
					
				case "StringView_ScreenWordAndDragMenuText":
					return StringView_ScreenWordAndDragMenuTextProperty;
					
				case "StringView_ScreenWordMenuText":
					return StringView_ScreenWordMenuTextProperty;
					
				case "StringView_SecretLevel":
					return StringView_SecretLevelProperty;
					
				case "StringView_SecretLevelAllSecrets":
					return StringView_SecretLevelAllSecretsProperty;
					
				case "StringView_SecretLevelInternalSecret":
					return StringView_SecretLevelInternalSecretProperty;
					
				case "StringView_SecretLevelNoneSecret":
					return StringView_SecretLevelNoneSecretProperty;
					
				case "StringView_SecretLevelNoSecret":
					return StringView_SecretLevelNoSecretProperty;
					
				case "StringView_SecretLevelSecret":
					return StringView_SecretLevelSecretProperty;
					
				case "StringView_SecretLevelTopSecret":
					return StringView_SecretLevelTopSecretProperty;
					
				case "StringView_SendEmailTips":
					return StringView_SendEmailTipsProperty;
					
				case "StringView_SetSecretTitle":
					return StringView_SetSecretTitleProperty;
					
				case "StringView_Share":
					return StringView_ShareProperty;
					
				case "StringView_ShareTips":
					return StringView_ShareTipsProperty;
					
				case "StringView_SourceAndTargetIsNotBeSame":
					return StringView_SourceAndTargetIsNotBeSameProperty;
					
				case "StringView_SourceDir":
					return StringView_SourceDirProperty;
					
				case "StringView_SourceTextTips":
					return StringView_SourceTextTipsProperty;
					
				case "StringView_SourceTextTipsShort":
					return StringView_SourceTextTipsShortProperty;
					
				case "StringView_SplitUnit":
					return StringView_SplitUnitProperty;
					
				case "StringView_StartTranslate":
					return StringView_StartTranslateProperty;
					
				case "StringView_SwitchLoginType":
					return StringView_SwitchLoginTypeProperty;
					
				case "StringView_TextFilesOrDirectories":
					return StringView_TextFilesOrDirectoriesProperty;
					
				case "StringView_TextPassLogin":
					return StringView_TextPassLoginProperty;
					
				case "StringView_TextTranslateDemoText":
					return StringView_TextTranslateDemoTextProperty;
					
				case "StringView_TextTranslateTipsText":
					return StringView_TextTranslateTipsTextProperty;
					
				case "StringView_TimesToLocakUser":
					return StringView_TimesToLocakUserProperty;
					
				case "StringView_ToValidateFingerData":
					return StringView_ToValidateFingerDataProperty;
					
				case "StringView_TranslateComplete":
					return StringView_TranslateCompleteProperty;
					
				case "StringView_TranslateStatusCanceled":
					return StringView_TranslateStatusCanceledProperty;
					
				case "StringView_TranslateStatusCanceling":
					return StringView_TranslateStatusCancelingProperty;
					
				case "StringView_TranslateStatusFailed":
					return StringView_TranslateStatusFailedProperty;
					
				case "StringView_TranslateStatusReady":
					return StringView_TranslateStatusReadyProperty;
					
				case "StringView_TranslateStatusSuccessed":
					return StringView_TranslateStatusSuccessedProperty;
					
				case "StringView_TranslateStatusTranslating":
					return StringView_TranslateStatusTranslatingProperty;
					
				case "StringView_TranslateTextFormatSet":
					return StringView_TranslateTextFormatSetProperty;
					
				case "StringView_UISet":
					return StringView_UISetProperty;
					
				case "StringView_UnFixWindow":
					return StringView_UnFixWindowProperty;
					
				case "StringView_UpdateLocalDBTips":
					return StringView_UpdateLocalDBTipsProperty;
					
				case "StringView_UserDesktop":
					return StringView_UserDesktopProperty;
					
				case "StringView_UserSelect":
					return StringView_UserSelectProperty;
					
				case "StringView_ValidateFingerServerFailed":
					return StringView_ValidateFingerServerFailedProperty;
					
				case "StringView_WordFilesOrDirectories":
					return StringView_WordFilesOrDirectoriesProperty;
					
				case "StringWindow_About":
					return StringWindow_AboutProperty;
					
				case "StringWindow_AddMemoryLib":
					return StringWindow_AddMemoryLibProperty;
					
				case "StringWindow_AddSentencePair":
					return StringWindow_AddSentencePairProperty;
					
				case "StringWindow_FindAndReplace":
					return StringWindow_FindAndReplaceProperty;
					
				case "StringWindow_FirstMemoryLib":
					return StringWindow_FirstMemoryLibProperty;
					
				case "StringWindow_GetChatAddress":
					return StringWindow_GetChatAddressProperty;
					
				case "StringWindow_ModifyPassword":
					return StringWindow_ModifyPasswordProperty;
					
				case "StringWindow_MyMemoriesAndFiles":
					return StringWindow_MyMemoriesAndFilesProperty;
					
				case "StringWindow_SelectFilePath":
					return StringWindow_SelectFilePathProperty;
					
				case "StringWindow_SelectPdf":
					return StringWindow_SelectPdfProperty;
					
				case "StringWindow_SetLang":
					return StringWindow_SetLangProperty;
					
				case "StringWindow_Settings":
					return StringWindow_SettingsProperty;
					
				default:
					return null;
            }
        }
    }

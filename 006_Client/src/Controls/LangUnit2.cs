/*
 * Keeps a set of strings, grouped by the StringMenu_, StringMsg_ and StringView_ prefixes, in WPF
 * dependency properties on a DependencyObject that also implements ILangUnit. Each public property
 * is a thin wrapper. Its getter calls GetValue and casts the result to string, and its setter
 * calls SetValue, so the value lives in the dependency property system rather than in a field. Any
 * WPF binding whose path names one of these properties is therefore told when the value changes.
 * Replacing the text at run time means assigning the properties one by one, in any order, because
 * none of them reads or depends on another.
 */
using System.Windows;


    public partial class LangUnit2 : DependencyObject, Client.Base.ILang.ILangUnit
    {
        /// <summary>
        /// GetValue returns the effective value, not only a stored one. A value assigned through
        /// this setter wins. Otherwise WPF falls back through lower-precedence sources to the
        /// default in the property's metadata. A property that was never assigned therefore reads
        /// back that default instead of throwing.
        /// </summary>
        public string StringMenu_AlignTool
        {
            // The cast from object to string accepts null. Code that formats or measures this text
            // should expect null whenever nothing was assigned and the registered default is null.
            get { return (string)GetValue(StringMenu_AlignToolProperty ); }
            // SetValue stores a local value, which outranks style setters and the metadata
            // default. When the new value differs from the old one, WPF raises the change
            // notification that makes bound targets update.
            set { SetValue(StringMenu_AlignToolProperty , value); }
        }





        /// <summary>
        /// XAML markup and bindings read and write a dependency property through GetValue and
        /// SetValue directly, bypassing this wrapper. Validation or side effects added inside this
        /// get or set would be skipped for bound updates. Such logic belongs in callbacks on the
        /// property's metadata instead.
        /// </summary>
        public string StringMenu_BO
        {
            get { return (string)GetValue(StringMenu_BOProperty); }
            set { SetValue(StringMenu_BOProperty, value); }
        }



        /// <summary>
        /// DependencyObject has thread affinity. GetValue and SetValue check that the caller is on
        /// the thread that created this object and throw InvalidOperationException otherwise. Code
        /// on a worker thread must go through this object's Dispatcher before touching
        /// StringMenu_CancelTranslate or any sibling property.
        /// </summary>
        public string StringMenu_CancelTranslate
        {
            get { return (string)GetValue(StringMenu_CancelTranslateProperty); }
            set { SetValue(StringMenu_CancelTranslateProperty, value); }
        }



        /// <summary>
        /// Change detection compares old and new values with Equals, which for strings compares
        /// characters. Assigning a new string instance that spells the same text as the current
        /// StringMenu_Chat is not a change and raises no notification.
        /// </summary>
        public string StringMenu_Chat
        {
            get { return (string)GetValue(StringMenu_ChatProperty); }
            set { SetValue(StringMenu_ChatProperty, value); }
        }




        /// <summary>
        /// Assigning null stores null as a local value, which is not the same as clearing it.
        /// ClearValue with the identifier removes the local value so the property falls back to its
        /// default, while a null assignment hides that default.
        /// </summary>
        public string StringMenu_CheckUpdate
        {
            get { return (string)GetValue(StringMenu_CheckUpdateProperty); }
            set { SetValue(StringMenu_CheckUpdateProperty, value); }
        }




        /// <summary>
        /// XAML tooling and bindings look a dependency property up by name. The wrapper name
        /// StringMenu_CloseDoubleLang, the name the property was registered under, and the
        /// StringMenu_CloseDoubleLangProperty identifier have to stay aligned when any of them is
        /// renamed.
        /// </summary>
        public string StringMenu_CloseDoubleLang
        {
            get { return (string)GetValue(StringMenu_CloseDoubleLangProperty); }
            set { SetValue(StringMenu_CloseDoubleLangProperty, value); }
        }


        /// <summary>
        /// Example: after lang.StringMenu_Contact = "A", the getter's GetValue finds the local
        /// value "A" and the cast keeps it as "A". A TextBlock whose Text is bound to
        /// StringMenu_Contact on the same object then shows "A" without further code.
        /// </summary>
        public string StringMenu_Contact
        {
            get { return (string)GetValue(StringMenu_ContactProperty); }
            set { SetValue(StringMenu_ContactProperty, value); }
        }



        /// <summary>
        /// Each wrapper owns exactly one dependency property. StringMenu_Converter and the
        /// StringView_Converter* properties further down are stored separately, so assigning one
        /// never alters another.
        /// </summary>
        public string StringMenu_Converter
        {
            get { return (string)GetValue(StringMenu_ConverterProperty); }
            set { SetValue(StringMenu_ConverterProperty, value); }
        }



        /// <summary>
        /// The getter does no lookup by key or language. The text returned is whatever was last
        /// assigned. Switching to another language means assigning a new value to StringMenu_Delete
        /// and to every other property in this class.
        /// </summary>
        public string StringMenu_Delete
        {
            get { return (string)GetValue(StringMenu_DeleteProperty); }
            set { SetValue(StringMenu_DeleteProperty, value); }
        }



        /// <summary>
        /// StringMenu_DoubleLang and StringMenu_CloseDoubleLang are independent values. Nothing
        /// here keeps them consistent, so whatever fills this object has to set both.
        /// </summary>
        public string StringMenu_DoubleLang
        {
            get { return (string)GetValue(StringMenu_DoubleLangProperty); }
            set { SetValue(StringMenu_DoubleLangProperty, value); }
        }






        /// <summary>
        /// StringMenu_DoubleLangSourceBefore and StringMenu_DoubleLangTargetBefore below are two
        /// separate stores. Neither getter derives its value from the other.
        /// </summary>
        public string StringMenu_DoubleLangSourceBefore
        {
            get { return (string)GetValue(StringMenu_DoubleLangSourceBeforeProperty); }
            set { SetValue(StringMenu_DoubleLangSourceBeforeProperty, value); }
        }




        /// <summary>
        /// The wrapper is only a convenience for C# callers.
        /// GetValue(StringMenu_DoubleLangTargetBeforeProperty) cast to string returns the same
        /// value as this getter, so either route sees the same text.
        /// </summary>
        public string StringMenu_DoubleLangTargetBefore
        {
            get { return (string)GetValue(StringMenu_DoubleLangTargetBeforeProperty); }
            set { SetValue(StringMenu_DoubleLangTargetBeforeProperty, value); }
        }

        /// <summary>
        /// The seven StringMenu_EBilingualType* properties, from here down to
        /// StringMenu_EBilingualTypeNone, each keep their own string. A list that shows all seven
        /// needs each one assigned, since an unassigned entry reads back the registered default.
        /// </summary>
        public string StringMenu_EBilingualTypeCrossPageAndDestinationFirst
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeCrossPageAndDestinationFirstProperty); }
            set { SetValue(StringMenu_EBilingualTypeCrossPageAndDestinationFirstProperty, value); }
        }

        public string StringMenu_EBilingualTypeCrossPageAndSourceFirst
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeCrossPageAndSourceFirstProperty); }
            set { SetValue(StringMenu_EBilingualTypeCrossPageAndSourceFirstProperty, value); }
        }

        public string StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeCrossParagraphAndDestinationFirstProperty); }
            set { SetValue(StringMenu_EBilingualTypeCrossParagraphAndDestinationFirstProperty, value); }
        }

        public string StringMenu_EBilingualTypeCrossParagraphAndSourceFirst
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeCrossParagraphAndSourceFirstProperty); }
            set { SetValue(StringMenu_EBilingualTypeCrossParagraphAndSourceFirstProperty, value); }
        }

        public string StringMenu_EBilingualTypeCrossSentenceAndDestinationFirst
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeCrossSentenceAndDestinationFirstProperty); }
            set { SetValue(StringMenu_EBilingualTypeCrossSentenceAndDestinationFirstProperty, value); }
        }

        public string StringMenu_EBilingualTypeCrossSentenceAndSourceFirst
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeCrossSentenceAndSourceFirstProperty); }
            set { SetValue(StringMenu_EBilingualTypeCrossSentenceAndSourceFirstProperty, value); }
        }

        /// <summary>
        /// StringMenu_EBilingualTypeNone closes that group of seven. It follows the same rule: an
        /// unassigned value yields the metadata default, not an error.
        /// </summary>
        public string StringMenu_EBilingualTypeNone
        {
            get { return (string)GetValue(StringMenu_EBilingualTypeNoneProperty); }
            set { SetValue(StringMenu_EBilingualTypeNoneProperty, value); }
        }



        /// <summary>
        /// StringMenu_Empty returns whatever text was last assigned, like every wrapper here. The
        /// name fixes nothing about the stored value, so callers should not compare it with a
        /// literal.
        /// </summary>
        public string StringMenu_Empty
        {
            get { return (string)GetValue(StringMenu_EmptyProperty); }
            set { SetValue(StringMenu_EmptyProperty, value); }
        }



        /// <summary>
        /// StringMenu_EN holds a value like the others. The getter neither validates nor trims the
        /// text, so leading or trailing spaces in the assigned string reach the UI unchanged.
        /// </summary>
        public string StringMenu_EN
        {
            get { return (string)GetValue(StringMenu_ENProperty); }
            set { SetValue(StringMenu_ENProperty, value); }
        }



        /// <summary>
        /// StringMenu_ExactMode, StringMenu_NormalMode, StringMenu_OCRMode and
        /// StringMenu_TranslateMode are four separate values. Nothing in this class requires them
        /// to differ from one another.
        /// </summary>
        public string StringMenu_ExactMode
        {
            get { return (string)GetValue(StringMenu_ExactModeProperty); }
            set { SetValue(StringMenu_ExactModeProperty, value); }
        }


        public string StringMenu_Exchange
        {
            get { return (string)GetValue(StringMenu_ExchangeProperty); }
            set { SetValue(StringMenu_ExchangeProperty, value); }
        }

        /// <summary>
        /// StringMenu_Exit is independent of StringMsg_ExitTELBEZO and the two
        /// StringMsg_ConfirmExitTELBEZO* properties further down. Changing one of them leaves
        /// bindings to the others untouched.
        /// </summary>
        public string StringMenu_Exit
        {
            get { return (string)GetValue(StringMenu_ExitProperty); }
            set { SetValue(StringMenu_ExitProperty, value); }
        }



        /// <summary>
        /// StringMenu_Export, StringMenu_LocalExportRecords, StringMenu_OpenExportFile and
        /// StringMsg_ExportSuccessed each raise their own notification. A binding to one is not
        /// refreshed when another changes.
        /// </summary>
        public string StringMenu_Export
        {
            get { return (string)GetValue(StringMenu_ExportProperty); }
            set { SetValue(StringMenu_ExportProperty, value); }
        }



        public string StringMenu_FilterData
        {
            get { return (string)GetValue(StringMenu_FilterDataProperty); }
            set { SetValue(StringMenu_FilterDataProperty, value); }
        }



        /// <summary>
        /// StringMenu_FindAndReplace shares no storage with StringMsg_EnsureReplace,
        /// StringMsg_ReplaceSuccessed or StringMsg_ReplaceAllSuccessed, so each must be assigned on
        /// its own.
        /// </summary>
        public string StringMenu_FindAndReplace
        {
            get { return (string)GetValue(StringMenu_FindAndReplaceProperty); }
            set { SetValue(StringMenu_FindAndReplaceProperty, value); }
        }


        public string StringMenu_Han
        {
            get { return (string)GetValue(StringMenu_HanProperty); }
            set { SetValue(StringMenu_HanProperty, value); }
        }





        /// <summary>
        /// StringMenu_HideFloatMenu and StringMenu_ShowFloatMenu are kept apart. A control that
        /// switches between the two labels has to bind to or read the one it needs, because neither
        /// updates the other.
        /// </summary>
        public string StringMenu_HideFloatMenu
        {
            get { return (string)GetValue(StringMenu_HideFloatMenuProperty); }
            set { SetValue(StringMenu_HideFloatMenuProperty, value); }
        }


        public string StringMenu_HistoryFile
        {
            get { return (string)GetValue(StringMenu_HistoryFileProperty); }
            set { SetValue(StringMenu_HistoryFileProperty, value); }
        }



        /// <summary>
        /// DependencyObject seals Equals and GetHashCode as reference comparisons. Two LangUnit2
        /// instances holding identical text for StringMenu_Insert and every other property still
        /// compare unequal.
        /// </summary>
        public string StringMenu_Insert
        {
            get { return (string)GetValue(StringMenu_InsertProperty); }
            set { SetValue(StringMenu_InsertProperty, value); }
        }



        public string StringMenu_KO
        {
            get { return (string)GetValue(StringMenu_KOProperty); }
            set { SetValue(StringMenu_KOProperty, value); }
        }



        /// <summary>
        /// StringMenu_Language and StringMenu_SetLang are separate entries. Local values belong to
        /// one instance, so a second LangUnit2 object starts from the metadata defaults, not from
        /// this one's text.
        /// </summary>
        public string StringMenu_Language
        {
            get { return (string)GetValue(StringMenu_LanguageProperty); }
            set { SetValue(StringMenu_LanguageProperty, value); }
        }



        public string StringMenu_LocalExportRecords
        {
            get { return (string)GetValue(StringMenu_LocalExportRecordsProperty); }
            set { SetValue(StringMenu_LocalExportRecordsProperty, value); }
        }



        /// <summary>
        /// StringMenu_LocalRecords, StringMenu_LocalExportRecords and
        /// StringMenu_LocalTranslatedRecords are three distinct values. Assigning one does not fill
        /// in the others.
        /// </summary>
        public string StringMenu_LocalRecords
        {
            get { return (string)GetValue(StringMenu_LocalRecordsProperty); }
            set { SetValue(StringMenu_LocalRecordsProperty, value); }
        }




        public string StringMenu_LocalTranslatedRecords
        {
            get { return (string)GetValue(StringMenu_LocalTranslatedRecordsProperty); }
            set { SetValue(StringMenu_LocalTranslatedRecordsProperty, value); }
        }


        /// <summary>
        /// StringMenu_Logout, StringMenu_ShowLogin and StringMsg_LoginedTips only hold strings.
        /// Nothing here reads or changes any login state.
        /// </summary>
        public string StringMenu_Logout
        {
            get { return (string)GetValue(StringMenu_LogoutProperty); }
            set { SetValue(StringMenu_LogoutProperty, value); }
        }



        public string StringMenu_Merge
        {
            get { return (string)GetValue(StringMenu_MergeProperty); }
            set { SetValue(StringMenu_MergeProperty, value); }
        }



        /// <summary>
        /// StringMenu_ModifyPassword, StringMsg_InputPasswordForModify and
        /// StringMsg_ModifyPasswordSuccessed are plain text holders stored like every other
        /// property in this class.
        /// </summary>
        public string StringMenu_ModifyPassword
        {
            get { return (string)GetValue(StringMenu_ModifyPasswordProperty); }
            set { SetValue(StringMenu_ModifyPasswordProperty, value); }
        }


        public string StringMenu_More
        {
            get { return (string)GetValue(StringMenu_MoreProperty); }
            set { SetValue(StringMenu_MoreProperty, value); }
        }

        /// <summary>
        /// StringMenu_MoveDown and StringMenu_MoveUp are a pair of independent strings. Nothing
        /// checks that both are assigned.
        /// </summary>
        public string StringMenu_MoveDown
        {
            get { return (string)GetValue(StringMenu_MoveDownProperty); }
            set { SetValue(StringMenu_MoveDownProperty, value); }
        }

        public string StringMenu_MoveUp
        {
            get { return (string)GetValue(StringMenu_MoveUpProperty); }
            set { SetValue(StringMenu_MoveUpProperty, value); }
        }

        public string StringMenu_MyMemory
        {
            get { return (string)GetValue(StringMenu_MyMemoryProperty); }
            set { SetValue(StringMenu_MyMemoryProperty, value); }
        }


        public string StringMenu_NormalMode
        {
            get { return (string)GetValue(StringMenu_NormalModeProperty); }
            set { SetValue(StringMenu_NormalModeProperty, value); }
        }






        public string StringMenu_OCRMode
        {
            get { return (string)GetValue(StringMenu_OCRModeProperty); }
            set { SetValue(StringMenu_OCRModeProperty, value); }
        }



        public string StringMenu_OpenExportFile
        {
            get { return (string)GetValue(StringMenu_OpenExportFileProperty); }
            set { SetValue(StringMenu_OpenExportFileProperty, value); }
        }

        public string StringMenu_OpenTransFileDir
        {
            get { return (string)GetValue(StringMenu_OpenTransFileDirProperty); }
            set { SetValue(StringMenu_OpenTransFileDirProperty, value); }
        }

        public string StringMenu_OpenTranslatePath
        {
            get { return (string)GetValue(StringMenu_OpenTranslatePathProperty); }
            set { SetValue(StringMenu_OpenTranslatePathProperty, value); }
        }






        /// <summary>
        /// StringMenu_Redo here and StringMenu_Undo further down are unrelated stores. Assigning
        /// one raises a notification only for bindings to that one.
        /// </summary>
        public string StringMenu_Redo
        {
            get { return (string)GetValue(StringMenu_RedoProperty); }
            set { SetValue(StringMenu_RedoProperty, value); }
        }



        public string StringMenu_Reset
        {
            get { return (string)GetValue(StringMenu_ResetProperty); }
            set { SetValue(StringMenu_ResetProperty, value); }
        }




        /// <summary>
        /// StringMenu_Save and StringMsg_SaveFailed are kept separately. A window showing both
        /// needs two bindings, and each refreshes on its own.
        /// </summary>
        public string StringMenu_Save
        {
            get { return (string)GetValue(StringMenu_SaveProperty); }
            set { SetValue(StringMenu_SaveProperty, value); }
        }


        public string StringMenu_SetLang
        {
            get { return (string)GetValue(StringMenu_SetLangProperty); }
            set { SetValue(StringMenu_SetLangProperty, value); }
        }







        /// <summary>
        /// DependencyObject does not implement INotifyPropertyChanged. Changes to
        /// StringMenu_Settings or any sibling reach WPF bindings through the dependency property
        /// system, but code that only listens for PropertyChanged events hears nothing.
        /// </summary>
        public string StringMenu_Settings
        {
            get { return (string)GetValue(StringMenu_SettingsProperty); }
            set { SetValue(StringMenu_SettingsProperty, value); }
        }

        public string StringMenu_ShowFloatMenu
        {
            get { return (string)GetValue(StringMenu_ShowFloatMenuProperty); }
            set { SetValue(StringMenu_ShowFloatMenuProperty, value); }
        }




        public string StringMenu_ShowLogin
        {
            get { return (string)GetValue(StringMenu_ShowLoginProperty); }
            set { SetValue(StringMenu_ShowLoginProperty, value); }
        }



        public string StringMenu_SmallTool
        {
            get { return (string)GetValue(StringMenu_SmallToolProperty); }
            set { SetValue(StringMenu_SmallToolProperty, value); }
        }



        /// <summary>
        /// StringMenu_Split and StringMenu_Merge follow the same wrapper pattern. An assignment
        /// from a non-UI thread throws before any value is stored.
        /// </summary>
        public string StringMenu_Split
        {
            get { return (string)GetValue(StringMenu_SplitProperty); }
            set { SetValue(StringMenu_SplitProperty, value); }
        }



        public string StringMenu_Submit
        {
            get { return (string)GetValue(StringMenu_SubmitProperty); }
            set { SetValue(StringMenu_SubmitProperty, value); }
        }




        public string StringMenu_System
        {
            get { return (string)GetValue(StringMenu_SystemProperty); }
            set { SetValue(StringMenu_SystemProperty, value); }
        }



        public string StringMenu_Term
        {
            get { return (string)GetValue(StringMenu_TermProperty); }
            set { SetValue(StringMenu_TermProperty, value); }
        }







        /// <summary>
        /// StringMenu_TextTranslate, StringMenu_TranslateReport and StringMenu_TranslateMode do not
        /// share a value. Replacing one leaves the others as they were.
        /// </summary>
        public string StringMenu_TextTranslate
        {
            get { return (string)GetValue(StringMenu_TextTranslateProperty); }
            set { SetValue(StringMenu_TextTranslateProperty, value); }
        }

        public string StringMenu_TH
        {
            get { return (string)GetValue(StringMenu_THProperty); }
            set { SetValue(StringMenu_THProperty, value); }
        }

        public string StringMenu_TranslateMode
        {
            get { return (string)GetValue(StringMenu_TranslateModeProperty); }
            set { SetValue(StringMenu_TranslateModeProperty, value); }
        }

        public string StringMenu_TranslateReport
        {
            get { return (string)GetValue(StringMenu_TranslateReportProperty); }
            set { SetValue(StringMenu_TranslateReportProperty, value); }
        }

        public string StringMenu_UG
        {
            get { return (string)GetValue(StringMenu_UGProperty); }
            set { SetValue(StringMenu_UGProperty, value); }
        }






        public string StringMenu_Undo
        {
            get { return (string)GetValue(StringMenu_UndoProperty); }
            set { SetValue(StringMenu_UndoProperty, value); }
        }


        /// <summary>
        /// StringMenu_ZS is the last StringMenu_ wrapper. The StringMsg_ group starts after it and
        /// uses the identical GetValue and SetValue pattern.
        /// </summary>
        public string StringMenu_ZS
        {
            get { return (string)GetValue(StringMenu_ZSProperty); }
            set { SetValue(StringMenu_ZSProperty, value); }
        }

        /// <summary>
        /// Each assignment raises its own notification. Replacing all the text in this class
        /// triggers one refresh per property whose value actually changed, rather than one batched
        /// update.
        /// </summary>
        public string StringMsg_AddMemoryLib
        {
            get { return (string)GetValue(StringMsg_AddMemoryLibProperty); }
            set { SetValue(StringMsg_AddMemoryLibProperty, value); }
        }



        public string StringMsg_AddSuccessed
        {
            get { return (string)GetValue(StringMsg_AddSuccessedProperty); }
            set { SetValue(StringMsg_AddSuccessedProperty, value); }
        }

        public string StringMsg_AddToMemoryLibSuccessed
        {
            get { return (string)GetValue(StringMsg_AddToMemoryLibSuccessedProperty); }
            set { SetValue(StringMsg_AddToMemoryLibSuccessedProperty, value); }
        }


        public string StringMsg_AutoSpitFileInfo
        {
            get { return (string)GetValue(StringMsg_AutoSpitFileInfoProperty); }
            set { SetValue(StringMsg_AutoSpitFileInfoProperty, value); }
        }

        public string StringMsg_BackTransting
        {
            get { return (string)GetValue(StringMsg_BackTranstingProperty); }
            set { SetValue(StringMsg_BackTranstingProperty, value); }
        }


        /// <summary>
        /// StringMsg_Cancel and StringMsg_Canceling are two separate strings. The getter returns
        /// each unchanged, so any placeholder text inside them is left for the caller to fill in.
        /// </summary>
        public string StringMsg_Cancel
        {
            get { return (string)GetValue(StringMsg_CancelProperty); }
            set { SetValue(StringMsg_CancelProperty, value); }
        }

        public string StringMsg_Canceling
        {
            get { return (string)GetValue(StringMsg_CancelingProperty); }
            set { SetValue(StringMsg_CancelingProperty, value); }
        }

        public string StringMsg_CancelTranslateSuccessed
        {
            get { return (string)GetValue(StringMsg_CancelTranslateSuccessedProperty); }
            set { SetValue(StringMsg_CancelTranslateSuccessedProperty, value); }
        }

        public string StringMsg_ChangeLangNotExcute
        {
            get { return (string)GetValue(StringMsg_ChangeLangNotExcuteProperty); }
            set { SetValue(StringMsg_ChangeLangNotExcuteProperty, value); }
        }

        public string StringMsg_ChangeSourceLangFailed
        {
            get { return (string)GetValue(StringMsg_ChangeSourceLangFailedProperty); }
            set { SetValue(StringMsg_ChangeSourceLangFailedProperty, value); }
        }



        public string StringMsg_ChangeTargetLangFailed
        {
            get { return (string)GetValue(StringMsg_ChangeTargetLangFailedProperty); }
            set { SetValue(StringMsg_ChangeTargetLangFailedProperty, value); }
        }



        public string StringMsg_CheckTranslateLangResult
        {
            get { return (string)GetValue(StringMsg_CheckTranslateLangResultProperty); }
            set { SetValue(StringMsg_CheckTranslateLangResultProperty, value); }
        }



        /// <summary>
        /// StringMsg_ConfirmExitTELBEZO and StringMsg_ConfirmExitTELBEZOWhenTranslating are
        /// separate values. Whatever code picks one of them for display, it is not in this class.
        /// </summary>
        public string StringMsg_ConfirmExitTELBEZO
        {
            get { return (string)GetValue(StringMsg_ConfirmExitTELBEZOProperty); }
            set { SetValue(StringMsg_ConfirmExitTELBEZOProperty, value); }
        }



        public string StringMsg_ConfirmExitTELBEZOWhenTranslating
        {
            get { return (string)GetValue(StringMsg_ConfirmExitTELBEZOWhenTranslatingProperty); }
            set { SetValue(StringMsg_ConfirmExitTELBEZOWhenTranslatingProperty, value); }
        }



        public string StringMsg_Continue
        {
            get { return (string)GetValue(StringMsg_ContinueProperty); }
            set { SetValue(StringMsg_ContinueProperty, value); }
        }

        public string StringMsg_DeleteSuccessed
        {
            get { return (string)GetValue(StringMsg_DeleteSuccessedProperty); }
            set { SetValue(StringMsg_DeleteSuccessedProperty, value); }
        }

        /// <summary>
        /// The three StringMsg_Dongle* properties below store text only. Reading them throws
        /// nothing beyond the thread check, so they can be read inside exception handlers on the
        /// owning thread.
        /// </summary>
        public string StringMsg_DongleEncryptException
        {
            get { return (string)GetValue(StringMsg_DongleEncryptExceptionProperty); }
            set { SetValue(StringMsg_DongleEncryptExceptionProperty, value); }
        }

        public string StringMsg_DonglePasswordIsWrongException
        {
            get { return (string)GetValue(StringMsg_DonglePasswordIsWrongExceptionProperty); }
            set { SetValue(StringMsg_DonglePasswordIsWrongExceptionProperty, value); }
        }

        public string StringMsg_DongleValidateException
        {
            get { return (string)GetValue(StringMsg_DongleValidateExceptionProperty); }
            set { SetValue(StringMsg_DongleValidateExceptionProperty, value); }
        }


        /// <summary>
        /// The color-related message properties from here to StringMsg_EnsureSaveColorName each
        /// keep their own string. The color rules they mention are not enforced anywhere in this
        /// class.
        /// </summary>
        public string StringMsg_DontChangeDefaultColorName
        {
            get { return (string)GetValue(StringMsg_DontChangeDefaultColorNameProperty); }
            set { SetValue(StringMsg_DontChangeDefaultColorNameProperty, value); }
        }




        public string StringMsg_DontDeleteColor
        {
            get { return (string)GetValue(StringMsg_DontDeleteColorProperty); }
            set { SetValue(StringMsg_DontDeleteColorProperty, value); }
        }




        /// <summary>
        /// StringMsg_DropLargeFile and StringMsg_DropNullFile are independent. An unassigned one
        /// yields the metadata default, which may be null, so a message box built from it should
        /// allow for that.
        /// </summary>
        public string StringMsg_DropLargeFile
        {
            get { return (string)GetValue(StringMsg_DropLargeFileProperty); }
            set { SetValue(StringMsg_DropLargeFileProperty, value); }
        }

        public string StringMsg_DropNullFile
        {
            get { return (string)GetValue(StringMsg_DropNullFileProperty); }
            set { SetValue(StringMsg_DropNullFileProperty, value); }
        }



        public string StringMsg_Ensure
        {
            get { return (string)GetValue(StringMsg_EnsureProperty); }
            set { SetValue(StringMsg_EnsureProperty, value); }
        }

        public string StringMsg_EnsureDeleteColor
        {
            get { return (string)GetValue(StringMsg_EnsureDeleteColorProperty); }
            set { SetValue(StringMsg_EnsureDeleteColorProperty, value); }
        }


        public string StringMsg_EnsureReplace
        {
            get { return (string)GetValue(StringMsg_EnsureReplaceProperty); }
            set { SetValue(StringMsg_EnsureReplaceProperty, value); }
        }

        public string StringMsg_EnsureSaveColorName
        {
            get { return (string)GetValue(StringMsg_EnsureSaveColorNameProperty); }
            set { SetValue(StringMsg_EnsureSaveColorNameProperty, value); }
        }

        /// <summary>
        /// StringMsg_EnterNullText and StringMsg_EnterSameText are read back exactly as assigned.
        /// No trimming or comparison happens here.
        /// </summary>
        public string StringMsg_EnterNullText
        {
            get { return (string)GetValue(StringMsg_EnterNullTextProperty); }
            set { SetValue(StringMsg_EnterNullTextProperty, value); }
        }


        public string StringMsg_EnterSameText
        {
            get { return (string)GetValue(StringMsg_EnterSameTextProperty); }
            set { SetValue(StringMsg_EnterSameTextProperty, value); }
        }



        public string StringMsg_ExchangeSuccessed
        {
            get { return (string)GetValue(StringMsg_ExchangeSuccessedProperty); }
            set { SetValue(StringMsg_ExchangeSuccessedProperty, value); }
        }

        public string StringMsg_ExitTELBEZO
        {
            get { return (string)GetValue(StringMsg_ExitTELBEZOProperty); }
            set { SetValue(StringMsg_ExitTELBEZOProperty, value); }
        }

        public string StringMsg_ExportSuccessed
        {
            get { return (string)GetValue(StringMsg_ExportSuccessedProperty); }
            set { SetValue(StringMsg_ExportSuccessedProperty, value); }
        }


        public string StringMsg_HasExistsColorName
        {
            get { return (string)GetValue(StringMsg_HasExistsColorNameProperty); }
            set { SetValue(StringMsg_HasExistsColorNameProperty, value); }
        }

        public string StringMsg_InputPasswordForModify
        {
            get { return (string)GetValue(StringMsg_InputPasswordForModifyProperty); }
            set { SetValue(StringMsg_InputPasswordForModifyProperty, value); }
        }



        /// <summary>
        /// StringMsg_IsLastedVersion, like every wrapper, can be assigned again at any time on the
        /// owning thread. Bound controls then show the new text without being recreated.
        /// </summary>
        public string StringMsg_IsLastedVersion
        {
            get { return (string)GetValue(StringMsg_IsLastedVersionProperty); }
            set { SetValue(StringMsg_IsLastedVersionProperty, value); }
        }




        public string StringMsg_LoginedTips
        {
            get { return (string)GetValue(StringMsg_LoginedTipsProperty); }
            set { SetValue(StringMsg_LoginedTipsProperty, value); }
        }

        public string StringMsg_MainWindowIsOpen
        {
            get { return (string)GetValue(StringMsg_MainWindowIsOpenProperty); }
            set { SetValue(StringMsg_MainWindowIsOpenProperty, value); }
        }





        public string StringMsg_ModifyPasswordSuccessed
        {
            get { return (string)GetValue(StringMsg_ModifyPasswordSuccessedProperty); }
            set { SetValue(StringMsg_ModifyPasswordSuccessedProperty, value); }
        }

        public string StringMsg_ModifySuccessed
        {
            get { return (string)GetValue(StringMsg_ModifySuccessedProperty); }
            set { SetValue(StringMsg_ModifySuccessedProperty, value); }
        }

        /// <summary>
        /// StringMsg_NoMatch is an ordinary string store. Re-assigning the same characters causes
        /// no refresh, because strings are compared by value.
        /// </summary>
        public string StringMsg_NoMatch
        {
            get { return (string)GetValue(StringMsg_NoMatchProperty); }
            set { SetValue(StringMsg_NoMatchProperty, value); }
        }

        public string StringMsg_NotSupportFileType
        {
            get { return (string)GetValue(StringMsg_NotSupportFileTypeProperty); }
            set { SetValue(StringMsg_NotSupportFileTypeProperty, value); }
        }

        public string StringMsg_PleaseWait
        {
            get { return (string)GetValue(StringMsg_PleaseWaitProperty); }
            set { SetValue(StringMsg_PleaseWaitProperty, value); }
        }


        public string StringMsg_Quit
        {
            get { return (string)GetValue(StringMsg_QuitProperty); }
            set { SetValue(StringMsg_QuitProperty, value); }
        }



        public string StringMsg_ReplaceAllSuccessed
        {
            get { return (string)GetValue(StringMsg_ReplaceAllSuccessedProperty); }
            set { SetValue(StringMsg_ReplaceAllSuccessedProperty, value); }
        }

        public string StringMsg_ReplaceSuccessed
        {
            get { return (string)GetValue(StringMsg_ReplaceSuccessedProperty); }
            set { SetValue(StringMsg_ReplaceSuccessedProperty, value); }
        }

        public string StringMsg_SaveColorNullName
        {
            get { return (string)GetValue(StringMsg_SaveColorNullNameProperty); }
            set { SetValue(StringMsg_SaveColorNullNameProperty, value); }
        }


        public string StringMsg_SaveFailed
        {
            get { return (string)GetValue(StringMsg_SaveFailedProperty); }
            set { SetValue(StringMsg_SaveFailedProperty, value); }
        }


        /// <summary>
        /// StringMsg_SelectDefaultDomainType, StringMsg_SelectMemoryLib and StringMsg_SelectNoItems
        /// are kept in three dependency properties. None falls back to another when unset.
        /// </summary>
        public string StringMsg_SelectDefaultDomainType
        {
            get { return (string)GetValue(StringMsg_SelectDefaultDomainTypeProperty); }
            set { SetValue(StringMsg_SelectDefaultDomainTypeProperty, value); }
        }

        public string StringMsg_SelectMemoryLib
        {
            get { return (string)GetValue(StringMsg_SelectMemoryLibProperty); }
            set { SetValue(StringMsg_SelectMemoryLibProperty, value); }
        }

        public string StringMsg_SelectNoItems
        {
            get { return (string)GetValue(StringMsg_SelectNoItemsProperty); }
            set { SetValue(StringMsg_SelectNoItemsProperty, value); }
        }


        /// <summary>
        /// StringMsg_Tip and StringMsg_Warnning can serve as caption text beside other StringMsg_
        /// values. Each is still fetched separately through its own GetValue call.
        /// </summary>
        public string StringMsg_Tip
        {
            get { return (string)GetValue(StringMsg_TipProperty); }
            set { SetValue(StringMsg_TipProperty, value); }
        }

        public string StringMsg_Translating
        {
            get { return (string)GetValue(StringMsg_TranslatingProperty); }
            set { SetValue(StringMsg_TranslatingProperty, value); }
        }


        public string StringMsg_Warnning
        {
            get { return (string)GetValue(StringMsg_WarnningProperty); }
            set { SetValue(StringMsg_WarnningProperty, value); }
        }

        public string StringMsg_WordsToMuch
        {
            get { return (string)GetValue(StringMsg_WordsToMuchProperty); }
            set { SetValue(StringMsg_WordsToMuchProperty, value); }
        }

        /// <summary>
        /// The StringView_ group starts here with the same wrapper pattern. Its values take part in
        /// the same precedence rules, so a local value set here outranks any style setter for the
        /// same property.
        /// </summary>
        public string StringView_AddAndDragFiles
        {
            get { return (string)GetValue(StringView_AddAndDragFilesProperty); }
            set { SetValue(StringView_AddAndDragFilesProperty, value); }
        }

        public string StringView_AddNewFilesOrDirs
        {
            get { return (string)GetValue(StringView_AddNewFilesOrDirsProperty); }
            set { SetValue(StringView_AddNewFilesOrDirsProperty, value); }
        }


        public string StringView_AdvancedFilesTranslateTips
        {
            get { return (string)GetValue(StringView_AdvancedFilesTranslateTipsProperty); }
            set { SetValue(StringView_AdvancedFilesTranslateTipsProperty, value); }
        }

        public string StringView_AfterDetectLanguageToContinue
        {
            get { return (string)GetValue(StringView_AfterDetectLanguageToContinueProperty); }
            set { SetValue(StringView_AfterDetectLanguageToContinueProperty, value); }
        }


        public string StringView_AllSupportedFilesOrdirectories
        {
            get { return (string)GetValue(StringView_AllSupportedFilesOrdirectoriesProperty); }
            set { SetValue(StringView_AllSupportedFilesOrdirectoriesProperty, value); }
        }

        public string StringView_ApplicationDir
        {
            get { return (string)GetValue(StringView_ApplicationDirProperty); }
            set { SetValue(StringView_ApplicationDirProperty, value); }
        }



        public string StringView_AutoDetective
        {
            get { return (string)GetValue(StringView_AutoDetectiveProperty); }
            set { SetValue(StringView_AutoDetectiveProperty, value); }
        }


        /// <summary>
        /// StringView_AutoSplit is a different store from StringMsg_AutoSpitFileInfo. Both names
        /// are used exactly as declared, so bindings must spell them the same way.
        /// </summary>
        public string StringView_AutoSplit
        {
            get { return (string)GetValue(StringView_AutoSplitProperty); }
            set { SetValue(StringView_AutoSplitProperty, value); }
        }





        public string StringView_BasicSet
        {
            get { return (string)GetValue(StringView_BasicSetProperty); }
            set { SetValue(StringView_BasicSetProperty, value); }
        }


        public string StringView_CheckNetWork
        {
            get { return (string)GetValue(StringView_CheckNetWorkProperty); }
            set { SetValue(StringView_CheckNetWorkProperty, value); }
        }



        /// <summary>
        /// StringView_CloseDragTranslate and StringView_CloseScreenWordAndDragTranslate are
        /// independent. Assigning the longer one does not change the shorter.
        /// </summary>
        public string StringView_CloseDragTranslate
        {
            get { return (string)GetValue(StringView_CloseDragTranslateProperty); }
            set { SetValue(StringView_CloseDragTranslateProperty, value); }
        }



        public string StringView_CloseScreenWordAndDragTranslate
        {
            get { return (string)GetValue(StringView_CloseScreenWordAndDragTranslateProperty); }
            set { SetValue(StringView_CloseScreenWordAndDragTranslateProperty, value); }
        }

        public string StringView_ConverterDEncrypt
        {
            get { return (string)GetValue(StringView_ConverterDEncryptProperty); }
            set { SetValue(StringView_ConverterDEncryptProperty, value); }
        }



        /// <summary>
        /// The StringView_ConverterDescription* properties from here down each hold one string. A
        /// view listing them needs every one assigned, or the unset entries show the metadata
        /// default.
        /// </summary>
        public string StringView_ConverterDescriptionCompareView
        {
            get { return (string)GetValue(StringView_ConverterDescriptionCompareViewProperty); }
            set { SetValue(StringView_ConverterDescriptionCompareViewProperty, value); }
        }







        public string StringView_ConverterDescriptionEditableToNotView
        {
            get { return (string)GetValue(StringView_ConverterDescriptionEditableToNotViewProperty); }
            set { SetValue(StringView_ConverterDescriptionEditableToNotViewProperty, value); }
        }






        public string StringView_ConverterDescriptionOfficeToPdfView
        {
            get { return (string)GetValue(StringView_ConverterDescriptionOfficeToPdfViewProperty); }
            set { SetValue(StringView_ConverterDescriptionOfficeToPdfViewProperty, value); }
        }







        public string StringView_ConverterDescriptionPdfCombinedSplitView
        {
            get { return (string)GetValue(StringView_ConverterDescriptionPdfCombinedSplitViewProperty); }
            set { SetValue(StringView_ConverterDescriptionPdfCombinedSplitViewProperty, value); }
        }


        /// <summary>
        /// StringView_ConverterDescriptionPdfConvertView is the last wrapper in this class. A new
        /// string follows the same shape: a string property whose getter casts GetValue and whose
        /// setter calls SetValue with a matching Property identifier registered for this type.
        /// </summary>
        public string StringView_ConverterDescriptionPdfConvertView
        {
            get { return (string)GetValue(StringView_ConverterDescriptionPdfConvertViewProperty); }
            set { SetValue(StringView_ConverterDescriptionPdfConvertViewProperty, value); }
        }





    }

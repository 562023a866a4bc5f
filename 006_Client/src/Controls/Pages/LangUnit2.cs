/*
 * Holds interface label text as WPF dependency properties, so that anything bound to an instance
 * is told when a label's text changes. Each property is a thin wrapper over the property store
 * that DependencyObject keeps: the getter reads the effective value with GetValue and casts it to
 * string, and the setter writes a local value with SetValue. The wrappers keep no state of their
 * own and depend on no call order; every label is independent and keyed by its own registered
 * identifier. Changing the display language means assigning each label again, and bound controls
 * refresh one label at a time as each assignment lands.
 */
using Client.Base.ILang;
using System.Windows;

    public partial class LangUnit2 : DependencyObject, ILangUnit
    {
        /// <summary>
        /// Every property below follows the same pairing: the getter and setter must name the same
        /// identifier, here StringLabel_AllLocalTypesProperty. If one side names another label's
        /// identifier, a value written through the setter would not come back from the getter.
        /// </summary>
        public string StringLabel_AllLocalTypes
        {
            // GetValue returns object, so the cast is needed. Casting null to string succeeds, so
            // a label that was never assigned returns its registered default, possibly null,
            // rather than throwing. A bound text control shows null and an empty string the same
            // way.
            get { return (string)GetValue(StringLabel_AllLocalTypesProperty); }
            // WPF bindings and XAML property setters call SetValue on the identifier directly and
            // skip this wrapper. Any check, trimming or logging added here would run only for code
            // that assigns the CLR property, never for those paths.
            set { SetValue(StringLabel_AllLocalTypesProperty, value); }
        }

        public string StringLabel_AllReplace
        {
            // GetValue yields the effective value, not a field. It equals the last assigned text
            // unless the identifier was registered with a coerce callback, which could return
            // something else.
            get { return (string)GetValue(StringLabel_AllReplaceProperty); }
            // WPF compares the new effective value with the old one and raises a change only when
            // they differ. For example, assigning the same text twice during a repeated language
            // switch notifies bindings once, on the first assignment. Strings compare by content,
            // so an equal string built anew also raises no change.
            set { SetValue(StringLabel_AllReplaceProperty, value); }
        }

        public string StringLabel_AllTime
        {
            // DependencyObject has thread affinity: GetValue checks that the caller runs on the
            // thread that created the instance. A read from a worker thread throws
            // InvalidOperationException instead of returning stale text.
            get { return (string)GetValue(StringLabel_AllTimeProperty); }
            // The same thread check applies to writes. Text loaded on a background thread must be
            // handed to the owning Dispatcher before it is assigned here, or SetValue throws
            // InvalidOperationException.
            set { SetValue(StringLabel_AllTimeProperty, value); }
        }

        public string StringLabel_Ani
        {
            // The cast throws InvalidCastException if code stored a non-string object under
            // StringLabel_AniProperty by calling SetValue directly. A null or a string passes.
            get { return (string)GetValue(StringLabel_AniProperty); }
            set { SetValue(StringLabel_AniProperty, value); }
        }

        public string StringLabel_AttchEffect
        {
            // Binding paths in XAML name this CLR property as a string and are resolved at run
            // time. Renaming StringLabel_AttchEffect compiles cleanly but leaves those bindings
            // unresolved, and the label then shows nothing. Keep the spelling as it stands unless
            // every path changes with it.
            get { return (string)GetValue(StringLabel_AttchEffectProperty); }
            set { SetValue(StringLabel_AttchEffectProperty, value); }
        }

        public string StringLabel_AutoModifyFileItemToMemory
        {
            // Reading a label costs a lookup in the instance's property store, not a field read.
            // Code that formats many rows can read the value once into a local variable.
            get { return (string)GetValue(StringLabel_AutoModifyFileItemToMemoryProperty); }
            // The value assigned here is a local value. It takes precedence over the registered
            // default until the property is cleared or assigned again.
            set { SetValue(StringLabel_AutoModifyFileItemToMemoryProperty, value); }
        }

        public string StringLabel_AutoRun
        {
            // Each LangUnit2 instance has its own property store. Text assigned on one instance is
            // not seen by controls bound to another, so every instance in use must be updated on a
            // language switch.
            get { return (string)GetValue(StringLabel_AutoRunProperty); }
            set { SetValue(StringLabel_AutoRunProperty, value); }
        }

        public string StringLabel_AutoRunFailed
        {
            get { return (string)GetValue(StringLabel_AutoRunFailedProperty); }
            // Assigning null stores null as the local value. This differs from ClearValue, which
            // drops the local value so that reads fall back to the registered default.
            set { SetValue(StringLabel_AutoRunFailedProperty, value); }
        }

        public string StringLabel_AutoToSentence
        {
            // Strings are immutable, so one text instance may be shared by several labels or
            // instances without one assignment affecting another label's value.
            get { return (string)GetValue(StringLabel_AutoToSentenceProperty); }
            set { SetValue(StringLabel_AutoToSentenceProperty, value); }
        }

        public string StringLabel_AutoToTranslateSet
        {
            get { return (string)GetValue(StringLabel_AutoToTranslateSetProperty); }
            // If this property is the target of a OneWay binding, assigning it through this setter
            // replaces the binding with a plain local value, and later changes at the binding
            // source stop arriving.
            set { SetValue(StringLabel_AutoToTranslateSetProperty, value); }
        }

        public string StringLabel_Background
        {
            // Bindings that use this property as their source need no INotifyPropertyChanged. The
            // dependency property system tells them about changes made by the setter.
            get { return (string)GetValue(StringLabel_BackgroundProperty); }
            set { SetValue(StringLabel_BackgroundProperty, value); }
        }

        public string StringLabel_Basic
        {
            get { return (string)GetValue(StringLabel_BasicProperty); }
            set { SetValue(StringLabel_BasicProperty, value); }
        }

        public string StringLabel_BeforeTranslate
        {
            // When the text has not changed, the getter returns the same string reference that was
            // assigned. For example, after assigning "x", the cast hands back that same instance,
            // with nothing copied.
            get { return (string)GetValue(StringLabel_BeforeTranslateProperty); }
            set { SetValue(StringLabel_BeforeTranslateProperty, value); }
        }

        public string StringLabel_BiologicalMedicineVersion
        {
            get { return (string)GetValue(StringLabel_BiologicalMedicineVersionProperty); }
            set { SetValue(StringLabel_BiologicalMedicineVersionProperty, value); }
        }

        public string StringLabel_BottomLeft
        {
            // StringLabel_BottomLeft and StringLabel_BottomRight read separate identifiers, so
            // each has its own value and its own change notifications.
            get { return (string)GetValue(StringLabel_BottomLeftProperty); }
            set { SetValue(StringLabel_BottomLeftProperty, value); }
        }

        public string StringLabel_BottomRight
        {
            get { return (string)GetValue(StringLabel_BottomRightProperty); }
            set { SetValue(StringLabel_BottomRightProperty, value); }
        }

        public string StringLabel_BoVersion
        {
            get { return (string)GetValue(StringLabel_BoVersionProperty); }
            set { SetValue(StringLabel_BoVersionProperty, value); }
        }

        public string StringLabel_Browser
        {
            // Same pattern: the cast accepts only string or null from StringLabel_BrowserProperty.
            get { return (string)GetValue(StringLabel_BrowserProperty); }
            set { SetValue(StringLabel_BrowserProperty, value); }
        }

        public string StringLabel_CanChangeWithProVersion
        {
            get { return (string)GetValue(StringLabel_CanChangeWithProVersionProperty); }
            set { SetValue(StringLabel_CanChangeWithProVersionProperty, value); }
        }

        public string StringLabel_CapsLockedOpen
        {
            // A control bound to this label before any text is assigned shows the registered
            // default. Once text is assigned, the local value wins.
            get { return (string)GetValue(StringLabel_CapsLockedOpenProperty); }
            set { SetValue(StringLabel_CapsLockedOpenProperty, value); }
        }

        public string StringLabel_Center
        {
            get { return (string)GetValue(StringLabel_CenterProperty); }
            set { SetValue(StringLabel_CenterProperty, value); }
        }

        public string StringLabel_ChangeMenuWidth
        {
            // As with every label here, a read from a thread other than the creating one throws
            // rather than returning a value.
            get { return (string)GetValue(StringLabel_ChangeMenuWidthProperty); }
            set { SetValue(StringLabel_ChangeMenuWidthProperty, value); }
        }

        public string StringLabel_ChangeTranslateFilePath
        {
            get { return (string)GetValue(StringLabel_ChangeTranslateFilePathProperty); }
            set { SetValue(StringLabel_ChangeTranslateFilePathProperty, value); }
        }

        public string StringLabel_CheckedAll
        {
            // The getter reads StringLabel_CheckedAllProperty alone. A language switch that skips
            // this label leaves the previous language's text in place.
            get { return (string)GetValue(StringLabel_CheckedAllProperty); }
            set { SetValue(StringLabel_CheckedAllProperty, value); }
        }

        public string StringLabel_CheckLanguage
        {
            get { return (string)GetValue(StringLabel_CheckLanguageProperty); }
            set { SetValue(StringLabel_CheckLanguageProperty, value); }
        }

        public string StringLabel_CheckWords
        {
            get { return (string)GetValue(StringLabel_CheckWordsProperty); }
            set { SetValue(StringLabel_CheckWordsProperty, value); }
        }

        public string StringLabel_Clear
        {
            // Writing an equal string raises no change, so repeated language switches leave bound
            // Clear controls untouched when the text is the same in both languages.
            get { return (string)GetValue(StringLabel_ClearProperty); }
            set { SetValue(StringLabel_ClearProperty, value); }
        }

        public string StringLabel_Close
        {
            get { return (string)GetValue(StringLabel_CloseProperty); }
            // The setter writes StringLabel_CloseProperty. StringLabel_CloseS below writes a
            // different identifier, so the two labels are assigned separately.
            set { SetValue(StringLabel_CloseProperty, value); }
        }

        public string StringLabel_CloseS
        {
            get { return (string)GetValue(StringLabel_CloseSProperty); }
            // The setter for StringLabel_CloseS writes StringLabel_CloseSProperty, not
            // StringLabel_CloseProperty. Assigning Close does not fill this label.
            set { SetValue(StringLabel_CloseSProperty, value); }
        }

        public string StringLabel_CloudAndHistoryFile
        {
            get { return (string)GetValue(StringLabel_CloudAndHistoryFileProperty); }
            set { SetValue(StringLabel_CloudAndHistoryFileProperty, value); }
        }

        public string StringLabel_Collapsed
        {
            // StringLabel_Collapsed and StringLabel_CollapsedAll each keep their own value, so
            // both need assigning.
            get { return (string)GetValue(StringLabel_CollapsedProperty); }
            set { SetValue(StringLabel_CollapsedProperty, value); }
        }

        public string StringLabel_CollapsedAll
        {
            get { return (string)GetValue(StringLabel_CollapsedAllProperty); }
            set { SetValue(StringLabel_CollapsedAllProperty, value); }
        }

        public string StringLabel_CollegeBaseVersion
        {
            get { return (string)GetValue(StringLabel_CollegeBaseVersionProperty); }
            set { SetValue(StringLabel_CollegeBaseVersionProperty, value); }
        }

        public string StringLabel_CollegeFlagshipVersion
        {
            get { return (string)GetValue(StringLabel_CollegeFlagshipVersionProperty); }
            set { SetValue(StringLabel_CollegeFlagshipVersionProperty, value); }
        }

        public string StringLabel_Color
        {
            // Bindings and XAML write StringLabel_ColorProperty without going through this
            // wrapper, so the wrapper is not a reliable place to watch for changes.
            get { return (string)GetValue(StringLabel_ColorProperty); }
            set { SetValue(StringLabel_ColorProperty, value); }
        }

        public string StringLabel_CompleteAction
        {
            get { return (string)GetValue(StringLabel_CompleteActionProperty); }
            set { SetValue(StringLabel_CompleteActionProperty, value); }
        }

        public string StringLabel_ConnecttingServer
        {
            // The CLR name keeps its spelling. Binding paths resolve this exact name at run time,
            // and a corrected spelling in one place would leave the other place unresolved.
            get { return (string)GetValue(StringLabel_ConnecttingServerProperty); }
            set { SetValue(StringLabel_ConnecttingServerProperty, value); }
        }

        public string StringLabel_ConnecttingUpdateServer
        {
            get { return (string)GetValue(StringLabel_ConnecttingUpdateServerProperty); }
            set { SetValue(StringLabel_ConnecttingUpdateServerProperty, value); }
        }

        public string StringLabel_ContactTitle
        {
            get { return (string)GetValue(StringLabel_ContactTitleProperty); }
            set { SetValue(StringLabel_ContactTitleProperty, value); }
        }

        public string StringLabel_ConverterAuto
        {
            get { return (string)GetValue(StringLabel_ConverterAutoProperty); }
            set { SetValue(StringLabel_ConverterAutoProperty, value); }
        }

        public string StringLabel_ConverterDocx
        {
            // The StringLabel_Converter labels read separate identifiers, so each keeps and raises
            // changes for its own value only.
            get { return (string)GetValue(StringLabel_ConverterDocxProperty); }
            set { SetValue(StringLabel_ConverterDocxProperty, value); }
        }

        public string StringLabel_ConverterImage
        {
            get { return (string)GetValue(StringLabel_ConverterImageProperty); }
            set { SetValue(StringLabel_ConverterImageProperty, value); }
        }

        public string StringLabel_ConverterOdt
        {
            get { return (string)GetValue(StringLabel_ConverterOdtProperty); }
            set { SetValue(StringLabel_ConverterOdtProperty, value); }
        }

        public string StringLabel_ConverterPdf
        {
            get { return (string)GetValue(StringLabel_ConverterPdfProperty); }
            set { SetValue(StringLabel_ConverterPdfProperty, value); }
        }

        public string StringLabel_ConverterPptx
        {
            get { return (string)GetValue(StringLabel_ConverterPptxProperty); }
            set { SetValue(StringLabel_ConverterPptxProperty, value); }
        }

        public string StringLabel_ConverterText
        {
            get { return (string)GetValue(StringLabel_ConverterTextProperty); }
            set { SetValue(StringLabel_ConverterTextProperty, value); }
        }

        public string StringLabel_ConverterTxt
        {
            // StringLabel_ConverterTxt is distinct from StringLabel_ConverterText above. Assigning
            // one leaves the other's value as it was.
            get { return (string)GetValue(StringLabel_ConverterTxtProperty); }
            set { SetValue(StringLabel_ConverterTxtProperty, value); }
        }

        public string StringLabel_ConverterXlsx
        {
            get { return (string)GetValue(StringLabel_ConverterXlsxProperty); }
            set { SetValue(StringLabel_ConverterXlsxProperty, value); }
        }

        public string StringLabel_Cool
        {
            get { return (string)GetValue(StringLabel_CoolProperty); }
            set { SetValue(StringLabel_CoolProperty, value); }
        }

        public string StringLabel_Count
        {
            get { return (string)GetValue(StringLabel_CountProperty); }
            set { SetValue(StringLabel_CountProperty, value); }
        }

        public string StringLabel_CountToMemory
        {
            // The cast throws InvalidCastException for a non-string value stored directly under
            // StringLabel_CountToMemoryProperty.
            get { return (string)GetValue(StringLabel_CountToMemoryProperty); }
            set { SetValue(StringLabel_CountToMemoryProperty, value); }
        }

        public string StringLabel_TELBEZOFile
        {
            get { return (string)GetValue(StringLabel_TELBEZOFileProperty); }
            set { SetValue(StringLabel_TELBEZOFileProperty, value); }
        }

        public string StringLabel_CurrentRemain
        {
            get { return (string)GetValue(StringLabel_CurrentRemainProperty); }
            set { SetValue(StringLabel_CurrentRemainProperty, value); }
        }

        public string StringLabel_CustomColor
        {
            // Reads return the effective value. With no local value assigned, that is the
            // registered default for StringLabel_CustomColorProperty.
            get { return (string)GetValue(StringLabel_CustomColorProperty); }
            set { SetValue(StringLabel_CustomColorProperty, value); }
        }

        public string StringLabel_CustomDateRange
        {
            get { return (string)GetValue(StringLabel_CustomDateRangeProperty); }
            set { SetValue(StringLabel_CustomDateRangeProperty, value); }
        }

        public string StringLabel_CustomLocation
        {
            get { return (string)GetValue(StringLabel_CustomLocationProperty); }
            set { SetValue(StringLabel_CustomLocationProperty, value); }
        }

        public string StringLabel_Delete
        {
            get { return (string)GetValue(StringLabel_DeleteProperty); }
            set { SetValue(StringLabel_DeleteProperty, value); }
        }

        public string StringLabel_DeleteCurrentColor
        {
            // Assigning the same text again does not notify bindings. Assigning different text
            // notifies them once, as the value moves from old to new.
            get { return (string)GetValue(StringLabel_DeleteCurrentColorProperty); }
            set { SetValue(StringLabel_DeleteCurrentColorProperty, value); }
        }

        public string StringLabel_DelExportRecord
        {
            get { return (string)GetValue(StringLabel_DelExportRecordProperty); }
            set { SetValue(StringLabel_DelExportRecordProperty, value); }
        }

        public string StringLabel_DelRecord
        {
            get { return (string)GetValue(StringLabel_DelRecordProperty); }
            set { SetValue(StringLabel_DelRecordProperty, value); }
        }

        public string StringLabel_DelTranslateRecord
        {
            // StringLabel_DelRecord, StringLabel_DelExportRecord and
            // StringLabel_DelTranslateRecord are three separate identifiers, each assigned on its
            // own.
            get { return (string)GetValue(StringLabel_DelTranslateRecordProperty); }
            set { SetValue(StringLabel_DelTranslateRecordProperty, value); }
        }

        public string StringLabel_DesktopLocation
        {
            get { return (string)GetValue(StringLabel_DesktopLocationProperty); }
            set { SetValue(StringLabel_DesktopLocationProperty, value); }
        }

        public string StringLabel_Display
        {
            get { return (string)GetValue(StringLabel_DisplayProperty); }
            set { SetValue(StringLabel_DisplayProperty, value); }
        }

        public string StringLabel_Doc
        {
            get { return (string)GetValue(StringLabel_DocProperty); }
            set { SetValue(StringLabel_DocProperty, value); }
        }

        public string StringLabel_Done
        {
            get { return (string)GetValue(StringLabel_DoneProperty); }
            set { SetValue(StringLabel_DoneProperty, value); }
        }

        public string StringLabel_DoubleLangOrNot
        {
            // A language switch that throws partway leaves the labels assigned so far in the new
            // language and the rest in the old one, because each assignment takes effect at once.
            get { return (string)GetValue(StringLabel_DoubleLangOrNotProperty); }
            set { SetValue(StringLabel_DoubleLangOrNotProperty, value); }
        }

        public string StringLabel_DoubleLangWarningWithNotSupport
        {
            get { return (string)GetValue(StringLabel_DoubleLangWarningWithNotSupportProperty); }
            set { SetValue(StringLabel_DoubleLangWarningWithNotSupportProperty, value); }
        }

        public string StringLabel_DragFile
        {
            get { return (string)GetValue(StringLabel_DragFileProperty); }
            set { SetValue(StringLabel_DragFileProperty, value); }
        }

        public string StringLabel_DragHereToKnow
        {
            get { return (string)GetValue(StringLabel_DragHereToKnowProperty); }
            set { SetValue(StringLabel_DragHereToKnowProperty, value); }
        }

        public string StringLabel_DragHereToTranslate
        {
            get { return (string)GetValue(StringLabel_DragHereToTranslateProperty); }
            set { SetValue(StringLabel_DragHereToTranslateProperty, value); }
        }

        public string StringLabel_DragSelectFile
        {
            // The StringLabel_Drag labels read separate identifiers, so each one needs its own
            // assignment.
            get { return (string)GetValue(StringLabel_DragSelectFileProperty); }
            set { SetValue(StringLabel_DragSelectFileProperty, value); }
        }

        public string StringLabel_DragSourceFile
        {
            get { return (string)GetValue(StringLabel_DragSourceFileProperty); }
            set { SetValue(StringLabel_DragSourceFileProperty, value); }
        }

        public string StringLabel_DragTargetFile
        {
            get { return (string)GetValue(StringLabel_DragTargetFileProperty); }
            set { SetValue(StringLabel_DragTargetFileProperty, value); }
        }

        public string StringLabel_Due
        {
            get { return (string)GetValue(StringLabel_DueProperty); }
            set { SetValue(StringLabel_DueProperty, value); }
        }

        public string StringLabel_EditQuery
        {
            get { return (string)GetValue(StringLabel_EditQueryProperty); }
            set { SetValue(StringLabel_EditQueryProperty, value); }
        }

        public string StringLabel_EnsureNewPassword
        {
            get { return (string)GetValue(StringLabel_EnsureNewPasswordProperty); }
            set { SetValue(StringLabel_EnsureNewPasswordProperty, value); }
        }

        public string StringLabel_ESBlurColor
        {
            // The StringLabel_ES labels from here to StringLabel_ESWindowNormalBack are
            // independent properties of the same form. Every one must be assigned for a complete
            // language switch.
            get { return (string)GetValue(StringLabel_ESBlurColorProperty); }
            set { SetValue(StringLabel_ESBlurColorProperty, value); }
        }

        public string StringLabel_ESCloseColor
        {
            get { return (string)GetValue(StringLabel_ESCloseColorProperty); }
            set { SetValue(StringLabel_ESCloseColorProperty, value); }
        }

        public string StringLabel_ESMainColor
        {
            get { return (string)GetValue(StringLabel_ESMainColorProperty); }
            set { SetValue(StringLabel_ESMainColorProperty, value); }
        }

        public string StringLabel_ESMaskText
        {
            get { return (string)GetValue(StringLabel_ESMaskTextProperty); }
            set { SetValue(StringLabel_ESMaskTextProperty, value); }
        }

        public string StringLabel_ESMenuForground
        {
            get { return (string)GetValue(StringLabel_ESMenuForgroundProperty); }
            set { SetValue(StringLabel_ESMenuForgroundProperty, value); }
        }

        public string StringLabel_ESMenuOverBack
        {
            get { return (string)GetValue(StringLabel_ESMenuOverBackProperty); }
            set { SetValue(StringLabel_ESMenuOverBackProperty, value); }
        }

        public string StringLabel_ESMFDarkBack
        {
            // Names are used as they stand. Binding paths must match StringLabel_ESMFDarkBack
            // exactly, including its letter case.
            get { return (string)GetValue(StringLabel_ESMFDarkBackProperty); }
            set { SetValue(StringLabel_ESMFDarkBackProperty, value); }
        }

        public string StringLabel_ESMFDarkText
        {
            get { return (string)GetValue(StringLabel_ESMFDarkTextProperty); }
            set { SetValue(StringLabel_ESMFDarkTextProperty, value); }
        }

        public string StringLabel_ESMFDarkTitle
        {
            get { return (string)GetValue(StringLabel_ESMFDarkTitleProperty); }
            set { SetValue(StringLabel_ESMFDarkTitleProperty, value); }
        }

        public string StringLabel_ESMFDoubleNo
        {
            get { return (string)GetValue(StringLabel_ESMFDoubleNoProperty); }
            set { SetValue(StringLabel_ESMFDoubleNoProperty, value); }
        }

        public string StringLabel_ESMFMenuBack
        {
            get { return (string)GetValue(StringLabel_ESMFMenuBackProperty); }
            set { SetValue(StringLabel_ESMFMenuBackProperty, value); }
        }

        public string StringLabel_ESMFSelectedBack
        {
            get { return (string)GetValue(StringLabel_ESMFSelectedBackProperty); }
            set { SetValue(StringLabel_ESMFSelectedBackProperty, value); }
        }

        public string StringLabel_ESMFText
        {
            get { return (string)GetValue(StringLabel_ESMFTextProperty); }
            set { SetValue(StringLabel_ESMFTextProperty, value); }
        }

        public string StringLabel_ESMFTitleText
        {
            get { return (string)GetValue(StringLabel_ESMFTitleTextProperty); }
            set { SetValue(StringLabel_ESMFTitleTextProperty, value); }
        }

        public string StringLabel_ESSqureMenuEage
        {
            // The odd spelling is part of the binding contract, because any binding path that uses
            // this label names it exactly.
            get { return (string)GetValue(StringLabel_ESSqureMenuEageProperty); }
            set { SetValue(StringLabel_ESSqureMenuEageProperty, value); }
        }

        public string StringLabel_ESText
        {
            get { return (string)GetValue(StringLabel_ESTextProperty); }
            set { SetValue(StringLabel_ESTextProperty, value); }
        }

        public string StringLabel_ESWhiteText
        {
            get { return (string)GetValue(StringLabel_ESWhiteTextProperty); }
            set { SetValue(StringLabel_ESWhiteTextProperty, value); }
        }

        public string StringLabel_ESWindowEnsureBack
        {
            get { return (string)GetValue(StringLabel_ESWindowEnsureBackProperty); }
            set { SetValue(StringLabel_ESWindowEnsureBackProperty, value); }
        }

        public string StringLabel_ESWindowHeaderBack
        {
            get { return (string)GetValue(StringLabel_ESWindowHeaderBackProperty); }
            set { SetValue(StringLabel_ESWindowHeaderBackProperty, value); }
        }

        public string StringLabel_ESWindowNormalBack
        {
            get { return (string)GetValue(StringLabel_ESWindowNormalBackProperty); }
            set { SetValue(StringLabel_ESWindowNormalBackProperty, value); }
        }

        public string StringLabel_ExactTranslateShort
        {
            // GetValue must run on the thread that created the instance, and that includes reads
            // made by the binding engine.
            get { return (string)GetValue(StringLabel_ExactTranslateShortProperty); }
            set { SetValue(StringLabel_ExactTranslateShortProperty, value); }
        }

        public string StringLabel_Excel
        {
            get { return (string)GetValue(StringLabel_ExcelProperty); }
            set { SetValue(StringLabel_ExcelProperty, value); }
        }

        public string StringLabel_ExChangeLang
        {
            // Assigning a value here through SetValue replaces any OneWay binding that targets
            // this property on the instance.
            get { return (string)GetValue(StringLabel_ExChangeLangProperty); }
            set { SetValue(StringLabel_ExChangeLangProperty, value); }
        }

        public string StringLabel_Expand
        {
            get { return (string)GetValue(StringLabel_ExpandProperty); }
            set { SetValue(StringLabel_ExpandProperty, value); }
        }

        public string StringLabel_ExpandAll
        {
            get { return (string)GetValue(StringLabel_ExpandAllProperty); }
            set { SetValue(StringLabel_ExpandAllProperty, value); }
        }

        public string StringLabel_Export
        {
            get { return (string)GetValue(StringLabel_ExportProperty); }
            set { SetValue(StringLabel_ExportProperty, value); }
        }

        public string StringLabel_ExportColorFile
        {
            get { return (string)GetValue(StringLabel_ExportColorFileProperty); }
            set { SetValue(StringLabel_ExportColorFileProperty, value); }
        }

        public string StringLabel_ExportFilePath
        {
            // The getter returns null when no text was assigned and the registered default is
            // null. Code that concatenates the label then gets only its other parts.
            get { return (string)GetValue(StringLabel_ExportFilePathProperty); }
            set { SetValue(StringLabel_ExportFilePathProperty, value); }
        }

        public string StringLabel_ExportLocalType
        {
            get { return (string)GetValue(StringLabel_ExportLocalTypeProperty); }
            set { SetValue(StringLabel_ExportLocalTypeProperty, value); }
        }

        public string StringLabel_FileHasNotExists
        {
            get { return (string)GetValue(StringLabel_FileHasNotExistsProperty); }
            set { SetValue(StringLabel_FileHasNotExistsProperty, value); }
        }

        public string StringLabel_FileLibCount
        {
            get { return (string)GetValue(StringLabel_FileLibCountProperty); }
            set { SetValue(StringLabel_FileLibCountProperty, value); }
        }

        public string StringLabel_FileLibName
        {
            get { return (string)GetValue(StringLabel_FileLibNameProperty); }
            set { SetValue(StringLabel_FileLibNameProperty, value); }
        }

        public string StringLabel_FileLibTime
        {
            get { return (string)GetValue(StringLabel_FileLibTimeProperty); }
            set { SetValue(StringLabel_FileLibTimeProperty, value); }
        }

        public string StringLabel_FileLocation
        {
            get { return (string)GetValue(StringLabel_FileLocationProperty); }
            set { SetValue(StringLabel_FileLocationProperty, value); }
        }

        public string StringLabel_FilesTranslateComplete
        {
            get { return (string)GetValue(StringLabel_FilesTranslateCompleteProperty); }
            set { SetValue(StringLabel_FilesTranslateCompleteProperty, value); }
        }

        public string StringLabel_FileTooLarge
        {
            // The text is stored and returned as is. Neither wrapper trims it, checks its length
            // or formats it.
            get { return (string)GetValue(StringLabel_FileTooLargeProperty); }
            set { SetValue(StringLabel_FileTooLargeProperty, value); }
        }

        public string StringLabel_Filter
        {
            get { return (string)GetValue(StringLabel_FilterProperty); }
            set { SetValue(StringLabel_FilterProperty, value); }
        }

        public string StringLabel_FinancialVersion
        {
            get { return (string)GetValue(StringLabel_FinancialVersionProperty); }
            set { SetValue(StringLabel_FinancialVersionProperty, value); }
        }

        public string StringLabel_Find
        {
            // StringLabel_Find, StringLabel_FindAndReplace, StringLabel_FindNext and
            // StringLabel_FindPrevious are four separate identifiers, and each is updated only by
            // its own assignment.
            get { return (string)GetValue(StringLabel_FindProperty); }
            set { SetValue(StringLabel_FindProperty, value); }
        }

        public string StringLabel_FindAndReplace
        {
            get { return (string)GetValue(StringLabel_FindAndReplaceProperty); }
            set { SetValue(StringLabel_FindAndReplaceProperty, value); }
        }

        public string StringLabel_FindNext
        {
            get { return (string)GetValue(StringLabel_FindNextProperty); }
            set { SetValue(StringLabel_FindNextProperty, value); }
        }

        public string StringLabel_FindPrevious
        {
            get { return (string)GetValue(StringLabel_FindPreviousProperty); }
            set { SetValue(StringLabel_FindPreviousProperty, value); }
        }

        public string StringLabel_FirstPage
        {
            get { return (string)GetValue(StringLabel_FirstPageProperty); }
            set { SetValue(StringLabel_FirstPageProperty, value); }
        }

        public string StringLabel_ForeignTradeEBVersion
        {
            get { return (string)GetValue(StringLabel_ForeignTradeEBVersionProperty); }
            set { SetValue(StringLabel_ForeignTradeEBVersionProperty, value); }
        }

        public string StringLabel_ForeignVersion
        {
            get { return (string)GetValue(StringLabel_ForeignVersionProperty); }
            set { SetValue(StringLabel_ForeignVersionProperty, value); }
        }

        public string StringLabel_Good
        {
            get { return (string)GetValue(StringLabel_GoodProperty); }
            set { SetValue(StringLabel_GoodProperty, value); }
        }

        public string StringLabel_Great
        {
            get { return (string)GetValue(StringLabel_GreatProperty); }
            set { SetValue(StringLabel_GreatProperty, value); }
        }

        public string StringLabel_HasFoundCount
        {
            // The stored value is plain text. Any template fill-in happens outside these wrappers,
            // which neither add nor remove characters.
            get { return (string)GetValue(StringLabel_HasFoundCountProperty); }
            set { SetValue(StringLabel_HasFoundCountProperty, value); }
        }

        public string StringLabel_Help
        {
            get { return (string)GetValue(StringLabel_HelpProperty); }
            set { SetValue(StringLabel_HelpProperty, value); }
        }

        public string StringLabel_HistoryFile
        {
            get { return (string)GetValue(StringLabel_HistoryFileProperty); }
            set { SetValue(StringLabel_HistoryFileProperty, value); }
        }

        public string StringLabel_HistoryFile2
        {
            // StringLabel_HistoryFile2 reads its own identifier, so its value does not follow
            // StringLabel_HistoryFile.
            get { return (string)GetValue(StringLabel_HistoryFile2Property); }
            set { SetValue(StringLabel_HistoryFile2Property, value); }
        }

        public string StringLabel_ID
        {
            get { return (string)GetValue(StringLabel_IDProperty); }
            set { SetValue(StringLabel_IDProperty, value); }
        }

        public string StringLabel_Image
        {
            get { return (string)GetValue(StringLabel_ImageProperty); }
            set { SetValue(StringLabel_ImageProperty, value); }
        }

        public string StringLabel_ImageFile
        {
            get { return (string)GetValue(StringLabel_ImageFileProperty); }
            set { SetValue(StringLabel_ImageFileProperty, value); }
        }

        public string StringLabel_ImportColorFile
        {
            get { return (string)GetValue(StringLabel_ImportColorFileProperty); }
            set { SetValue(StringLabel_ImportColorFileProperty, value); }
        }

        public string StringLabel_ImportFile
        {
            // As elsewhere, a value written straight to StringLabel_ImportFileProperty bypasses
            // this setter but is still returned by the getter.
            get { return (string)GetValue(StringLabel_ImportFileProperty); }
            set { SetValue(StringLabel_ImportFileProperty, value); }
        }

        public string StringLabel_ImportSuccessed
        {
            get { return (string)GetValue(StringLabel_ImportSuccessedProperty); }
            set { SetValue(StringLabel_ImportSuccessedProperty, value); }
        }

        public string StringLabel_InternationalProjectVersion
        {
            get { return (string)GetValue(StringLabel_InternationalProjectVersionProperty); }
            set { SetValue(StringLabel_InternationalProjectVersionProperty, value); }
        }

        public string StringLabel_IsCaseLetter
        {
            // An equal string assigned again raises no change, so the bound text stays as it is.
            get { return (string)GetValue(StringLabel_IsCaseLetterProperty); }
            set { SetValue(StringLabel_IsCaseLetterProperty, value); }
        }

        public string StringLabel_Jump
        {
            get { return (string)GetValue(StringLabel_JumpProperty); }
            set { SetValue(StringLabel_JumpProperty, value); }
        }

        public string StringLabel_LastPage
        {
            get { return (string)GetValue(StringLabel_LastPageProperty); }
            set { SetValue(StringLabel_LastPageProperty, value); }
        }

        public string StringLabel_Latest
        {
            get { return (string)GetValue(StringLabel_LatestProperty); }
            set { SetValue(StringLabel_LatestProperty, value); }
        }

        public string StringLabel_LegalContractVersion
        {
            get { return (string)GetValue(StringLabel_LegalContractVersionProperty); }
            set { SetValue(StringLabel_LegalContractVersionProperty, value); }
        }

        public string StringLabel_LineNumber
        {
            // Reading the label is a property-store lookup, so the getter may be called from a
            // binding many times without side effects.
            get { return (string)GetValue(StringLabel_LineNumberProperty); }
            set { SetValue(StringLabel_LineNumberProperty, value); }
        }

        public string StringLabel_LocalExportFileCount
        {
            get { return (string)GetValue(StringLabel_LocalExportFileCountProperty); }
            set { SetValue(StringLabel_LocalExportFileCountProperty, value); }
        }

        public string StringLabel_LocalLogo
        {
            get { return (string)GetValue(StringLabel_LocalLogoProperty); }
            set { SetValue(StringLabel_LocalLogoProperty, value); }
        }

        public string StringLabel_LocalRecords
        {
            get { return (string)GetValue(StringLabel_LocalRecordsProperty); }
            set { SetValue(StringLabel_LocalRecordsProperty, value); }
        }

        public string StringLabel_LocalTransFileCount
        {
            // StringLabel_LocalTransFileCount and StringLabel_LocalExportFileCount are separate
            // labels with separate values.
            get { return (string)GetValue(StringLabel_LocalTransFileCountProperty); }
            set { SetValue(StringLabel_LocalTransFileCountProperty, value); }
        }

        public string StringLabel_Login
        {
            // The last label follows the same pattern: the getter and setter use
            // StringLabel_LoginProperty, and both must run on the thread that created the
            // instance.
            get { return (string)GetValue(StringLabel_LoginProperty); }
            set { SetValue(StringLabel_LoginProperty, value); }
        }
    }

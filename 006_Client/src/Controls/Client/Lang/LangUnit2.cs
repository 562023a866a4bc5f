/*
 * Keeps one language's interface texts as WPF dependency properties on a DependencyObject, so XAML
 * bindings and C# code read the same stored values and are told when one changes. Every member
 * follows one pattern. It is a string property whose getter casts GetValue of its own identifier
 * and whose setter passes the new text to SetValue, with no logic of its own. The class is partial
 * and implements ILangUnit, so callers can hold it through that interface. No call order is
 * required: texts can be set at any time on the owning thread, and each change reaches every
 * binding on that property.
 */
using System.Windows;
using Client.Base.ILang;

    public partial class LangUnit2 : DependencyObject, ILangUnit
    {
        #region CommonDependencyProperies
        #region String

        /// <summary>
        /// The getter returns the effective value from the property system. That is the local value
        /// stored by SetValue if there is one, otherwise the default from the identifier's
        /// metadata. Example: after StringLabel_MainColor = "A", reading gives "A"; after
        /// ClearValue(StringLabel_MainColorProperty) it gives the default again.
        /// </summary>
        public string StringLabel_MainColor
        {
            // GetValue, like SetValue, checks the calling thread. Use from any thread other than
            // the one that created this object throws InvalidOperationException, so background
            // code has to go through the object's Dispatcher.
            get { return (string)GetValue(StringLabel_MainColorProperty); }
            // SetValue stores a local value and lets the property system push it to every binding
            // on this property, which is why no INotifyPropertyChanged event is raised anywhere in
            // the class.
            set { SetValue(StringLabel_MainColorProperty, value); }
        }
        public string StringLabel_MainContextMenu
        {
            // Both accessors must name the same identifier. If get and set pointed at different
            // identifiers, text written here would never be read back, and bound screens would
            // keep showing the old value.
            get { return (string)GetValue(StringLabel_MainContextMenuProperty); }
            set { SetValue(StringLabel_MainContextMenuProperty, value); }
        }

        /// <summary>
        /// Entries are kept in case-insensitive alphabetical order of the full name, so
        /// MemoryItermsModifyTime sits before MemoryLibCount because 'i' comes before 'l'. A new
        /// text goes where its name falls in that order.
        /// </summary>
        public string StringLabel_MemoryItermsModifyTime
        {
            get { return (string)GetValue(StringLabel_MemoryItermsModifyTimeProperty); }
            set { SetValue(StringLabel_MemoryItermsModifyTimeProperty, value); }
        }

        /// <summary>
        /// Bindings find this text by its property name, so the name exactly as spelled here is
        /// part of the contract with the XAML. Renaming it breaks those bindings only at run time,
        /// where WPF writes a binding error to the debug output instead of failing the build.
        /// </summary>
        public string StringLabel_MemoryLibCount
        {
            get { return (string)GetValue(StringLabel_MemoryLibCountProperty); }
            set { SetValue(StringLabel_MemoryLibCountProperty, value); }
        }

        public string StringLabel_MemoryLibName
        {
            get { return (string)GetValue(StringLabel_MemoryLibNameProperty); }
            set { SetValue(StringLabel_MemoryLibNameProperty, value); }
        }

        /// <summary>
        /// XAML and bindings call GetValue and SetValue on the identifier directly and skip these
        /// wrappers. Any check or side effect added to this getter or setter would therefore run
        /// only for C# code that uses the property by name.
        /// </summary>
        public string StringLabel_MemoryLibTraslateDirection
        {
            get { return (string)GetValue(StringLabel_MemoryLibTraslateDirectionProperty); }
            set { SetValue(StringLabel_MemoryLibTraslateDirectionProperty, value); }
        }

        public string StringLabel_MenuStartLocation
        {
            get { return (string)GetValue(StringLabel_MenuStartLocationProperty); }
            set { SetValue(StringLabel_MenuStartLocationProperty, value); }
        }

        public string StringLabel_MFMenuStyle
        {
            get { return (string)GetValue(StringLabel_MFMenuStyleProperty); }
            set { SetValue(StringLabel_MFMenuStyleProperty, value); }
        }

        /// <summary>
        /// Assigning null or an empty string here stores that as a local value, and the local value
        /// hides the default, so the getter returns null or an empty string. Only ClearValue on the
        /// identifier brings the default text back.
        /// </summary>
        public string StringLabel_MilitaryIntelligenceVersion
        {
            get { return (string)GetValue(StringLabel_MilitaryIntelligenceVersionProperty); }
            set { SetValue(StringLabel_MilitaryIntelligenceVersionProperty, value); }
        }

        public string StringLabel_ModifyRecently
        {
            get { return (string)GetValue(StringLabel_ModifyRecentlyProperty); }
            set { SetValue(StringLabel_ModifyRecentlyProperty, value); }
        }

        /// <summary>
        /// The cast to string relies on the identifier being registered with type string. In that
        /// case SetValue rejects a value of any other type with an ArgumentException, so the getter
        /// only ever sees a string or null.
        /// </summary>
        public string StringLabel_ModifyTime
        {
            get { return (string)GetValue(StringLabel_ModifyTimeProperty); }
            set { SetValue(StringLabel_ModifyTimeProperty, value); }
        }

        /// <summary>
        /// When this text is null, a bound TextBlock shows nothing. A binding can supply
        /// TargetNullValue or FallbackValue to display something else without changing the stored
        /// value.
        /// </summary>
        public string StringLabel_MoreDots
        {
            get { return (string)GetValue(StringLabel_MoreDotsProperty); }
            set { SetValue(StringLabel_MoreDotsProperty, value); }
        }

        public string StringLabel_MyMemories
        {
            get { return (string)GetValue(StringLabel_MyMemoriesProperty); }
            set { SetValue(StringLabel_MyMemoriesProperty, value); }
        }

        /// <summary>
        /// StringLabel_MyMemories and StringLabel_MyMemoriesDescribe are independent values:
        /// setting one never touches the other. Code that switches language must set each of them
        /// to keep a screen consistent.
        /// </summary>
        public string StringLabel_MyMemoriesDescribe
        {
            get { return (string)GetValue(StringLabel_MyMemoriesDescribeProperty); }
            set { SetValue(StringLabel_MyMemoriesDescribeProperty, value); }
        }

        public string StringLabel_NeedEnsure
        {
            get { return (string)GetValue(StringLabel_NeedEnsureProperty); }
            set { SetValue(StringLabel_NeedEnsureProperty, value); }
        }

        /// <summary>
        /// Each value lives in this instance's own property storage, and two LangUnit2 objects do
        /// not share texts. Example: with instances A and B and a screen bound to A, setting
        /// B.StringLabel_NewPassword changes nothing on screen; only setting
        /// A.StringLabel_NewPassword does.
        /// </summary>
        public string StringLabel_NewPassword
        {
            get { return (string)GetValue(StringLabel_NewPasswordProperty); }
            set { SetValue(StringLabel_NewPasswordProperty, value); }
        }

        public string StringLabel_NewShort
        {
            get { return (string)GetValue(StringLabel_NewShortProperty); }
            set { SetValue(StringLabel_NewShortProperty, value); }
        }

        public string StringLabel_No
        {
            get { return (string)GetValue(StringLabel_NoProperty); }
            set { SetValue(StringLabel_NoProperty, value); }
        }
        public string StringLabel_NoDisplay
        {
            get { return (string)GetValue(StringLabel_NoDisplayProperty); }
            set { SetValue(StringLabel_NoDisplayProperty, value); }
        }

        public string StringLabel_NoLogo
        {
            get { return (string)GetValue(StringLabel_NoLogoProperty); }
            set { SetValue(StringLabel_NoLogoProperty, value); }
        }
        public string StringLabel_None
        {
            get { return (string)GetValue(StringLabel_NoneProperty); }
            set { SetValue(StringLabel_NoneProperty, value); }
        }
        public string StringLabel_NormalStyle
        {
            get { return (string)GetValue(StringLabel_NormalStyleProperty); }
            set { SetValue(StringLabel_NormalStyleProperty, value); }
        }

        /// <summary>
        /// A TwoWay binding from an editable control would write through SetValue into this text
        /// and change it for every screen bound to the same instance. One-way display bindings only
        /// read it.
        /// </summary>
        public string StringLabel_NormalTranslateShort
        {
            get { return (string)GetValue(StringLabel_NormalTranslateShortProperty); }
            set { SetValue(StringLabel_NormalTranslateShortProperty, value); }
        }

        public string StringLabel_NormalVersion
        {
            get { return (string)GetValue(StringLabel_NormalVersionProperty); }
            set { SetValue(StringLabel_NormalVersionProperty, value); }
        }

        public string StringLabel_OCRTranslateShort
        {
            get { return (string)GetValue(StringLabel_OCRTranslateShortProperty); }
            set { SetValue(StringLabel_OCRTranslateShortProperty, value); }
        }

        /// <summary>
        /// The property system keeps storage only for properties that have actually been set on an
        /// instance. A text never assigned costs no per-instance entry and reads back the default
        /// from its metadata.
        /// </summary>
        public string StringLabel_OfflineVersion
        {
            get { return (string)GetValue(StringLabel_OfflineVersionProperty); }
            set { SetValue(StringLabel_OfflineVersionProperty, value); }
        }

        public string StringLabel_OldPassword
        {
            get { return (string)GetValue(StringLabel_OldPasswordProperty); }
            set { SetValue(StringLabel_OldPasswordProperty, value); }
        }

        public string StringLabel_Opacity
        {
            get { return (string)GetValue(StringLabel_OpacityProperty); }
            set { SetValue(StringLabel_OpacityProperty, value); }
        }

        /// <summary>
        /// Open, OpenDir, OpenFile and the OpenOriginal and OpenTarget variants below are each a
        /// full text of their own. Nothing composes one from another, so a word shared between them
        /// has to be written into each.
        /// </summary>
        public string StringLabel_Open
        {
            get { return (string)GetValue(StringLabel_OpenProperty); }
            set { SetValue(StringLabel_OpenProperty, value); }
        }

        public string StringLabel_OpenDir
        {
            get { return (string)GetValue(StringLabel_OpenDirProperty); }
            set { SetValue(StringLabel_OpenDirProperty, value); }
        }

        public string StringLabel_OpenFile
        {
            get { return (string)GetValue(StringLabel_OpenFileProperty); }
            set { SetValue(StringLabel_OpenFileProperty, value); }
        }
        public string StringLabel_OpenOriginalDir
        {
            get { return (string)GetValue(StringLabel_OpenOriginalDirProperty); }
            set { SetValue(StringLabel_OpenOriginalDirProperty, value); }
        }

        public string StringLabel_OpenOriginalFile
        {
            get { return (string)GetValue(StringLabel_OpenOriginalFileProperty); }
            set { SetValue(StringLabel_OpenOriginalFileProperty, value); }
        }

        public string StringLabel_OpenS
        {
            get { return (string)GetValue(StringLabel_OpenSProperty); }
            set { SetValue(StringLabel_OpenSProperty, value); }
        }

        public string StringLabel_OpenScreenWord
        {
            get { return (string)GetValue(StringLabel_OpenScreenWordProperty); }
            set { SetValue(StringLabel_OpenScreenWordProperty, value); }
        }

        public string StringLabel_OpenTargetDir
        {
            get { return (string)GetValue(StringLabel_OpenTargetDirProperty); }
            set { SetValue(StringLabel_OpenTargetDirProperty, value); }
        }

        public string StringLabel_OpenTargetFile
        {
            get { return (string)GetValue(StringLabel_OpenTargetFileProperty); }
            set { SetValue(StringLabel_OpenTargetFileProperty, value); }
        }

        public string StringLabel_Opration
        {
            get { return (string)GetValue(StringLabel_OprationProperty); }
            set { SetValue(StringLabel_OprationProperty, value); }
        }

        public string StringLabel_OprationSuccessed
        {
            get { return (string)GetValue(StringLabel_OprationSuccessedProperty); }
            set { SetValue(StringLabel_OprationSuccessedProperty, value); }
        }

        /// <summary>
        /// OutputSet and OutputSetTip, like SplitSet/SplitSetTip and TranslateSet/TranslateSetTip
        /// further down, pair a text with a companion text. They are stored apart, so each member
        /// of a pair is set and read on its own.
        /// </summary>
        public string StringLabel_OutputSet
        {
            get { return (string)GetValue(StringLabel_OutputSetProperty); }
            set { SetValue(StringLabel_OutputSetProperty, value); }
        }

        public string StringLabel_OutputSetTip
        {
            get { return (string)GetValue(StringLabel_OutputSetTipProperty); }
            set { SetValue(StringLabel_OutputSetTipProperty, value); }
        }

        /// <summary>
        /// Page and PageSize carry plain strings and format nothing. Any page number or size shown
        /// next to them has to be supplied by the binding or the control that displays them.
        /// </summary>
        public string StringLabel_Page
        {
            get { return (string)GetValue(StringLabel_PageProperty); }
            set { SetValue(StringLabel_PageProperty, value); }
        }

        public string StringLabel_PageSize
        {
            get { return (string)GetValue(StringLabel_PageSizeProperty); }
            set { SetValue(StringLabel_PageSizeProperty, value); }
        }

        public string StringLabel_Password
        {
            get { return (string)GetValue(StringLabel_PasswordProperty); }
            set { SetValue(StringLabel_PasswordProperty, value); }
        }

        public string StringLabel_PatentVersion
        {
            get { return (string)GetValue(StringLabel_PatentVersionProperty); }
            set { SetValue(StringLabel_PatentVersionProperty, value); }
        }

        /// <summary>
        /// Per100Page comes before Per10Page because, after the shared "Per10", '0' sorts before
        /// 'p'. The four Per...Page texts are separate properties, so another count needs its own
        /// identifier and wrapper.
        /// </summary>
        public string StringLabel_Per100Page
        {
            get { return (string)GetValue(StringLabel_Per100PageProperty); }
            set { SetValue(StringLabel_Per100PageProperty, value); }
        }

        public string StringLabel_Per10Page
        {
            get { return (string)GetValue(StringLabel_Per10PageProperty); }
            set { SetValue(StringLabel_Per10PageProperty, value); }
        }

        public string StringLabel_Per20Page
        {
            get { return (string)GetValue(StringLabel_Per20PageProperty); }
            set { SetValue(StringLabel_Per20PageProperty, value); }
        }

        public string StringLabel_Per50Page
        {
            get { return (string)GetValue(StringLabel_Per50PageProperty); }
            set { SetValue(StringLabel_Per50PageProperty, value); }
        }

        public string StringLabel_PerFile
        {
            get { return (string)GetValue(StringLabel_PerFileProperty); }
            set { SetValue(StringLabel_PerFileProperty, value); }
        }

        /// <summary>
        /// Reading a text while the language is being changed returns whichever value was set last.
        /// If a change assigns properties one at a time, a screen can briefly show some texts in
        /// the old language and some in the new.
        /// </summary>
        public string StringLabel_PleaseWaitting
        {
            get { return (string)GetValue(StringLabel_PleaseWaittingProperty); }
            set { SetValue(StringLabel_PleaseWaittingProperty, value); }
        }

        public string StringLabel_PreviousLevel
        {
            get { return (string)GetValue(StringLabel_PreviousLevelProperty); }
            set { SetValue(StringLabel_PreviousLevelProperty, value); }
        }

        public string StringLabel_ProVersion
        {
            get { return (string)GetValue(StringLabel_ProVersionProperty); }
            set { SetValue(StringLabel_ProVersionProperty, value); }
        }

        public string StringLabel_ProVersionChangedInfo
        {
            get { return (string)GetValue(StringLabel_ProVersionChangedInfoProperty); }
            set { SetValue(StringLabel_ProVersionChangedInfoProperty, value); }
        }

        /// <summary>
        /// PSelectDefaultProVersion follows ProVersionChangedInfo only because the order ignores
        /// case: 's' comes after 'r'. An ordinal, case-sensitive sort would put it first, because
        /// 'S' sorts before 'r'.
        /// </summary>
        public string StringLabel_PSelectDefaultProVersion
        {
            get { return (string)GetValue(StringLabel_PSelectDefaultProVersionProperty); }
            set { SetValue(StringLabel_PSelectDefaultProVersionProperty, value); }
        }

        public string StringLabel_Recent7
        {
            get { return (string)GetValue(StringLabel_Recent7Property); }
            set { SetValue(StringLabel_Recent7Property, value); }
        }

        /// <summary>
        /// ReConnecting, Restarting, Updating and similar status texts are ordinary stored strings.
        /// This class keeps no connection or update state; showing one of them is up to whatever
        /// binds or reads it.
        /// </summary>
        public string StringLabel_ReConnecting
        {
            get { return (string)GetValue(StringLabel_ReConnectingProperty); }
            set { SetValue(StringLabel_ReConnectingProperty, value); }
        }

        public string StringLabel_Refresh
        {
            get { return (string)GetValue(StringLabel_RefreshProperty); }
            set { SetValue(StringLabel_RefreshProperty, value); }
        }

        public string StringLabel_ReLogin
        {
            get { return (string)GetValue(StringLabel_ReLoginProperty); }
            set { SetValue(StringLabel_ReLoginProperty, value); }
        }

        public string StringLabel_RemainWords
        {
            get { return (string)GetValue(StringLabel_RemainWordsProperty); }
            set { SetValue(StringLabel_RemainWordsProperty, value); }
        }

        /// <summary>
        /// Each property name pairs with an identifier of the same name plus the suffix Property.
        /// Keeping that pairing lets XAML and bindings, which go to the identifier, and C# code,
        /// which goes through this wrapper, see one value.
        /// </summary>
        public string StringLabel_RemenberPasswordOrNot
        {
            get { return (string)GetValue(StringLabel_RemenberPasswordOrNotProperty); }
            set { SetValue(StringLabel_RemenberPasswordOrNotProperty, value); }
        }

        public string StringLabel_Replace
        {
            get { return (string)GetValue(StringLabel_ReplaceProperty); }
            set { SetValue(StringLabel_ReplaceProperty, value); }
        }

        public string StringLabel_ReplaceAll
        {
            get { return (string)GetValue(StringLabel_ReplaceAllProperty); }
            set { SetValue(StringLabel_ReplaceAllProperty, value); }
        }

        public string StringLabel_ReplaceAs
        {
            get { return (string)GetValue(StringLabel_ReplaceAsProperty); }
            set { SetValue(StringLabel_ReplaceAsProperty, value); }
        }

        public string StringLabel_Reset
        {
            get { return (string)GetValue(StringLabel_ResetProperty); }
            set { SetValue(StringLabel_ResetProperty, value); }
        }

        public string StringLabel_Restarting
        {
            get { return (string)GetValue(StringLabel_RestartingProperty); }
            set { SetValue(StringLabel_RestartingProperty, value); }
        }

        public string StringLabel_RightLeft
        {
            get { return (string)GetValue(StringLabel_RightLeftProperty); }
            set { SetValue(StringLabel_RightLeftProperty, value); }
        }

        public string StringLabel_Save
        {
            get { return (string)GetValue(StringLabel_SaveProperty); }
            set { SetValue(StringLabel_SaveProperty, value); }
        }

        public string StringLabel_ScreenWordTips
        {
            get { return (string)GetValue(StringLabel_ScreenWordTipsProperty); }
            set { SetValue(StringLabel_ScreenWordTipsProperty, value); }
        }

        /// <summary>
        /// Code that must react when a text changes can subscribe through
        /// DependencyPropertyDescriptor.AddValueChanged on the identifier, because these wrappers
        /// raise no events of their own. Such a subscription keeps a reference to the instance
        /// until it is removed.
        /// </summary>
        public string StringLabel_SearchTime
        {
            get { return (string)GetValue(StringLabel_SearchTimeProperty); }
            set { SetValue(StringLabel_SearchTimeProperty, value); }
        }

        public string StringLabel_SelectFirstMemory
        {
            get { return (string)GetValue(StringLabel_SelectFirstMemoryProperty); }
            set { SetValue(StringLabel_SelectFirstMemoryProperty, value); }
        }

        public string StringLabel_SelectPdf
        {
            get { return (string)GetValue(StringLabel_SelectPdfProperty); }
            set { SetValue(StringLabel_SelectPdfProperty, value); }
        }

        public string StringLabel_SelectPerTotalFilesCount
        {
            get { return (string)GetValue(StringLabel_SelectPerTotalFilesCountProperty); }
            set { SetValue(StringLabel_SelectPerTotalFilesCountProperty, value); }
        }

        public string StringLabel_SelectSplit
        {
            get { return (string)GetValue(StringLabel_SelectSplitProperty); }
            set { SetValue(StringLabel_SelectSplitProperty, value); }
        }

        public string StringLabel_SelectYourDomain
        {
            get { return (string)GetValue(StringLabel_SelectYourDomainProperty); }
            set { SetValue(StringLabel_SelectYourDomainProperty, value); }
        }

        /// <summary>
        /// DependencyObject seals Equals and GetHashCode to reference identity. Two instances
        /// holding identical texts therefore never compare equal, and a dictionary keyed by them
        /// treats each instance separately.
        /// </summary>
        public string StringLabel_Sensior
        {
            get { return (string)GetValue(StringLabel_SensiorProperty); }
            set { SetValue(StringLabel_SensiorProperty, value); }
        }

        public string StringLabel_ServerLogo
        {
            get { return (string)GetValue(StringLabel_ServerLogoProperty); }
            set { SetValue(StringLabel_ServerLogoProperty, value); }
        }

        public string StringLabel_Set
        {
            get { return (string)GetValue(StringLabel_SetProperty); }
            set { SetValue(StringLabel_SetProperty, value); }
        }

        /// <summary>
        /// A derived class can change the default of any text with OverrideMetadata on the
        /// identifier. That leaves these wrappers untouched, and the new default shows only where
        /// no local value has been set.
        /// </summary>
        public string StringLabel_SetTranslateFilePathAsDeskTop
        {
            get { return (string)GetValue(StringLabel_SetTranslateFilePathAsDeskTopProperty); }
            set { SetValue(StringLabel_SetTranslateFilePathAsDeskTopProperty, value); }
        }

        public string StringLabel_SGHistoryFiles
        {
            get { return (string)GetValue(StringLabel_SGHistoryFilesProperty); }
            set { SetValue(StringLabel_SGHistoryFilesProperty, value); }
        }

        public string StringLabel_ShiftToTranslateSet
        {
            get { return (string)GetValue(StringLabel_ShiftToTranslateSetProperty); }
            set { SetValue(StringLabel_ShiftToTranslateSetProperty, value); }
        }

        public string StringLabel_ShowIndex
        {
            get { return (string)GetValue(StringLabel_ShowIndexProperty); }
            set { SetValue(StringLabel_ShowIndexProperty, value); }
        }

        public string StringLabel_ShowSamples
        {
            get { return (string)GetValue(StringLabel_ShowSamplesProperty); }
            set { SetValue(StringLabel_ShowSamplesProperty, value); }
        }

        public string StringLabel_ShowSelectProVersionsAfterLogined
        {
            get { return (string)GetValue(StringLabel_ShowSelectProVersionsAfterLoginedProperty); }
            set { SetValue(StringLabel_ShowSelectProVersionsAfterLoginedProperty, value); }
        }

        public string StringLabel_SketchStyle
        {
            get { return (string)GetValue(StringLabel_SketchStyleProperty); }
            set { SetValue(StringLabel_SketchStyleProperty, value); }
        }

        /// <summary>
        /// Strings are immutable in C#, so returning the stored reference from the getter lets no
        /// caller alter the text. A caller can change it only by setting the property.
        /// </summary>
        public string StringLabel_SkipUpdate
        {
            get { return (string)GetValue(StringLabel_SkipUpdateProperty); }
            set { SetValue(StringLabel_SkipUpdateProperty, value); }
        }

        public string StringLabel_Source
        {
            get { return (string)GetValue(StringLabel_SourceProperty); }
            set { SetValue(StringLabel_SourceProperty, value); }
        }

        public string StringLabel_SourceFile
        {
            get { return (string)GetValue(StringLabel_SourceFileProperty); }
            set { SetValue(StringLabel_SourceFileProperty, value); }
        }

        public string StringLabel_SourceFileLocation
        {
            get { return (string)GetValue(StringLabel_SourceFileLocationProperty); }
            set { SetValue(StringLabel_SourceFileLocationProperty, value); }
        }

        /// <summary>
        /// DependencyObject has no DataContext of its own, because it is not a FrameworkElement.
        /// Screens reach these texts by using the instance as a binding Source or as the
        /// DataContext of their own elements.
        /// </summary>
        public string StringLabel_SourceLang
        {
            get { return (string)GetValue(StringLabel_SourceLangProperty); }
            set { SetValue(StringLabel_SourceLangProperty, value); }
        }

        public string StringLabel_SplitSet
        {
            get { return (string)GetValue(StringLabel_SplitSetProperty); }
            set { SetValue(StringLabel_SplitSetProperty, value); }
        }

        public string StringLabel_SplitSetTip
        {
            get { return (string)GetValue(StringLabel_SplitSetTipProperty); }
            set { SetValue(StringLabel_SplitSetTipProperty, value); }
        }

        public string StringLabel_Status
        {
            get { return (string)GetValue(StringLabel_StatusProperty); }
            set { SetValue(StringLabel_StatusProperty, value); }
        }

        public string StringLabel_Target
        {
            get { return (string)GetValue(StringLabel_TargetProperty); }
            set { SetValue(StringLabel_TargetProperty, value); }
        }

        public string StringLabel_TargetFile
        {
            get { return (string)GetValue(StringLabel_TargetFileProperty); }
            set { SetValue(StringLabel_TargetFileProperty, value); }
        }

        public string StringLabel_TargetLang
        {
            get { return (string)GetValue(StringLabel_TargetLangProperty); }
            set { SetValue(StringLabel_TargetLangProperty, value); }
        }

        public string StringLabel_Text
        {
            get { return (string)GetValue(StringLabel_TextProperty); }
            set { SetValue(StringLabel_TextProperty, value); }
        }

        /// <summary>
        /// GetValue never hands back DependencyProperty.UnsetValue for a property that has no local
        /// value. It returns the metadata default instead, so the cast here does not need to guard
        /// against that marker.
        /// </summary>
        public string StringLabel_TextFilterMask
        {
            get { return (string)GetValue(StringLabel_TextFilterMaskProperty); }
            set { SetValue(StringLabel_TextFilterMaskProperty, value); }
        }

        public string StringLabel_TextMask
        {
            get { return (string)GetValue(StringLabel_TextMaskProperty); }
            set { SetValue(StringLabel_TextMaskProperty, value); }
        }

        public string StringLabel_Theme
        {
            get { return (string)GetValue(StringLabel_ThemeProperty); }
            set { SetValue(StringLabel_ThemeProperty, value); }
        }

        public string StringLabel_TimeAsc
        {
            get { return (string)GetValue(StringLabel_TimeAscProperty); }
            set { SetValue(StringLabel_TimeAscProperty, value); }
        }

        public string StringLabel_TimeDesc
        {
            get { return (string)GetValue(StringLabel_TimeDescProperty); }
            set { SetValue(StringLabel_TimeDescProperty, value); }
        }

        public string StringLabel_TimeOrder
        {
            get { return (string)GetValue(StringLabel_TimeOrderProperty); }
            set { SetValue(StringLabel_TimeOrderProperty, value); }
        }

        public string StringLabel_Today
        {
            get { return (string)GetValue(StringLabel_TodayProperty); }
            set { SetValue(StringLabel_TodayProperty, value); }
        }

        public string StringLabel_TopLeft
        {
            get { return (string)GetValue(StringLabel_TopLeftProperty); }
            set { SetValue(StringLabel_TopLeftProperty, value); }
        }

        public string StringLabel_Total
        {
            get { return (string)GetValue(StringLabel_TotalProperty); }
            set { SetValue(StringLabel_TotalProperty, value); }
        }

        public string StringLabel_TotalAdded
        {
            get { return (string)GetValue(StringLabel_TotalAddedProperty); }
            set { SetValue(StringLabel_TotalAddedProperty, value); }
        }

        public string StringLabel_ToWebPostEdit
        {
            get { return (string)GetValue(StringLabel_ToWebPostEditProperty); }
            set { SetValue(StringLabel_ToWebPostEditProperty, value); }
        }

        public string StringLabel_ToWindow
        {
            get { return (string)GetValue(StringLabel_ToWindowProperty); }
            set { SetValue(StringLabel_ToWindowProperty, value); }
        }

        public string StringLabel_Translate
        {
            get { return (string)GetValue(StringLabel_TranslateProperty); }
            set { SetValue(StringLabel_TranslateProperty, value); }
        }

        public string StringLabel_TranslateAgain
        {
            get { return (string)GetValue(StringLabel_TranslateAgainProperty); }
            set { SetValue(StringLabel_TranslateAgainProperty, value); }
        }

        public string StringLabel_TranslateFile
        {
            get { return (string)GetValue(StringLabel_TranslateFileProperty); }
            set { SetValue(StringLabel_TranslateFileProperty, value); }
        }

        public string StringLabel_TranslateFilePath
        {
            get { return (string)GetValue(StringLabel_TranslateFilePathProperty); }
            set { SetValue(StringLabel_TranslateFilePathProperty, value); }
        }

        public string StringLabel_TranslateLocalType
        {
            get { return (string)GetValue(StringLabel_TranslateLocalTypeProperty); }
            set { SetValue(StringLabel_TranslateLocalTypeProperty, value); }
        }

        public string StringLabel_TranslateQuality
        {
            get { return (string)GetValue(StringLabel_TranslateQualityProperty); }
            set { SetValue(StringLabel_TranslateQualityProperty, value); }
        }

        public string StringLabel_TranslateSet
        {
            get { return (string)GetValue(StringLabel_TranslateSetProperty); }
            set { SetValue(StringLabel_TranslateSetProperty, value); }
        }

        public string StringLabel_TranslateSetTip
        {
            get { return (string)GetValue(StringLabel_TranslateSetTipProperty); }
            set { SetValue(StringLabel_TranslateSetTipProperty, value); }
        }

        public string StringLabel_UgVersion
        {
            get { return (string)GetValue(StringLabel_UgVersionProperty); }
            set { SetValue(StringLabel_UgVersionProperty, value); }
        }

        public string StringLabel_UILang
        {
            get { return (string)GetValue(StringLabel_UILangProperty); }
            set { SetValue(StringLabel_UILangProperty, value); }
        }

        public string StringLabel_UncheckedAll
        {
            get { return (string)GetValue(StringLabel_UncheckedAllProperty); }
            set { SetValue(StringLabel_UncheckedAllProperty, value); }
        }

        public string StringLabel_UpdateAndRestart
        {
            get { return (string)GetValue(StringLabel_UpdateAndRestartProperty); }
            set { SetValue(StringLabel_UpdateAndRestartProperty, value); }
        }

        public string StringLabel_UpdateComplete
        {
            get { return (string)GetValue(StringLabel_UpdateCompleteProperty); }
            set { SetValue(StringLabel_UpdateCompleteProperty, value); }
        }

        public string StringLabel_UpdateDownload
        {
            get { return (string)GetValue(StringLabel_UpdateDownloadProperty); }
            set { SetValue(StringLabel_UpdateDownloadProperty, value); }
        }

        public string StringLabel_UpdateDownloading
        {
            get { return (string)GetValue(StringLabel_UpdateDownloadingProperty); }
            set { SetValue(StringLabel_UpdateDownloadingProperty, value); }
        }

        public string StringLabel_UpdateExplain
        {
            get { return (string)GetValue(StringLabel_UpdateExplainProperty); }
            set { SetValue(StringLabel_UpdateExplainProperty, value); }
        }

        public string StringLabel_UpdateFiles
        {
            get { return (string)GetValue(StringLabel_UpdateFilesProperty); }
            set { SetValue(StringLabel_UpdateFilesProperty, value); }
        }

        public string StringLabel_UpdateImmediately
        {
            get { return (string)GetValue(StringLabel_UpdateImmediatelyProperty); }
            set { SetValue(StringLabel_UpdateImmediatelyProperty, value); }
        }

        public string StringLabel_UpdateToRestart
        {
            get { return (string)GetValue(StringLabel_UpdateToRestartProperty); }
            set { SetValue(StringLabel_UpdateToRestartProperty, value); }
        }

        public string StringLabel_UpdateVersion
        {
            get { return (string)GetValue(StringLabel_UpdateVersionProperty); }
            set { SetValue(StringLabel_UpdateVersionProperty, value); }
        }

        /// <summary>
        /// The getter returns the text exactly as stored and fills in nothing. If the text contains
        /// a placeholder, the caller has to format it, for example with string.Format, before
        /// showing it.
        /// </summary>
        public string StringLabel_UpdateVersionString
        {
            get { return (string)GetValue(StringLabel_UpdateVersionStringProperty); }
            set { SetValue(StringLabel_UpdateVersionStringProperty, value); }
        }

        public string StringLabel_Updating
        {
            get { return (string)GetValue(StringLabel_UpdatingProperty); }
            set { SetValue(StringLabel_UpdatingProperty, value); }
        }

        public string StringLabel_UserDataLocation
        {
            get { return (string)GetValue(StringLabel_UserDataLocationProperty); }
            set { SetValue(StringLabel_UserDataLocationProperty, value); }
        }

        public string StringLabel_UserLogo
        {
            get { return (string)GetValue(StringLabel_UserLogoProperty); }
            set { SetValue(StringLabel_UserLogoProperty, value); }
        }

        public string StringLabel_VersionUpdate
        {
            get { return (string)GetValue(StringLabel_VersionUpdateProperty); }
            set { SetValue(StringLabel_VersionUpdateProperty, value); }
        }
        public string StringLabel_WrongDate
        {
            get { return (string)GetValue(StringLabel_WrongDateProperty); }
            set { SetValue(StringLabel_WrongDateProperty, value); }
        }

        /// <summary>
        /// Yes and No are separate properties like every pair here. A dialog that shows both binds
        /// two paths, and each button's text updates on its own when its property is set.
        /// </summary>
        public string StringLabel_Yes
        {
            get { return (string)GetValue(StringLabel_YesProperty); }
            set { SetValue(StringLabel_YesProperty, value); }
        }

        /// <summary>
        /// From here the names use the StringLogin and StringMenu_ prefixes. The order still runs
        /// over the full name, so these come after every StringLabel_ entry because 'o' and 'M'
        /// sort after "StringLa".
        /// </summary>
        public string StringLogin
        {
            get { return (string)GetValue(StringLoginProperty); }
            set { SetValue(StringLoginProperty, value); }
        }

        public string StringLogin_AutoLogin
        {
            get { return (string)GetValue(StringLogin_AutoLoginProperty); }
            set { SetValue(StringLogin_AutoLoginProperty, value); }
        }

        /// <summary>
        /// These login entries are display strings in the same store as the labels. They follow the
        /// same thread and binding rules, and nothing in this class reads or checks their values.
        /// </summary>
        public string StringLogin_DefaultPassword
        {
            get { return (string)GetValue(StringLogin_DefaultPasswordProperty); }
            set { SetValue(StringLogin_DefaultPasswordProperty, value); }
        }

        public string StringLogin_DefaultUserName
        {
            get { return (string)GetValue(StringLogin_DefaultUserNameProperty); }
            set { SetValue(StringLogin_DefaultUserNameProperty, value); }
        }

        public string StringLogin_Loading
        {
            get { return (string)GetValue(StringLogin_LoadingProperty); }
            set { SetValue(StringLogin_LoadingProperty, value); }
        }

        public string StringLogin_Register
        {
            get { return (string)GetValue(StringLogin_RegisterProperty); }
            set { SetValue(StringLogin_RegisterProperty, value); }
        }

        public string StringLogin_RemenberPassword
        {
            get { return (string)GetValue(StringLogin_RemenberPasswordProperty); }
            set { SetValue(StringLogin_RemenberPasswordProperty, value); }
        }

        public string StringLogin_Unlogin
        {
            get { return (string)GetValue(StringLogin_UnloginProperty); }
            set { SetValue(StringLogin_UnloginProperty, value); }
        }

        public string StringMenu_About
        {
            get { return (string)GetValue(StringMenu_AboutProperty); }
            set { SetValue(StringMenu_AboutProperty, value); }
        }

        public string StringMenu_Account
        {
            get { return (string)GetValue(StringMenu_AccountProperty); }
            set { SetValue(StringMenu_AccountProperty, value); }
        }

        /// <summary>
        /// Adding a text takes two matching pieces: an identifier named with the Property suffix
        /// and a wrapper like this one. A wrapper that refers to an identifier that does not exist
        /// fails to compile, so the pairing cannot silently drift.
        /// </summary>
        public string StringMenu_Add
        {
            get { return (string)GetValue(StringMenu_AddProperty); }
            set { SetValue(StringMenu_AddProperty, value); }
        }
        #endregion

        #endregion
    }

/*
 * Gives each message key a string constant equal to its own identifier, so a sender and its
 * receivers agree on a key only through that name. MessageEvent.Subscribe lets a message through
 * only when its key equals the subscriber's key exactly, case included. The value of each
 * constant, and not its place in the list, therefore decides who receives what.
 */
namespace Client.Common.Base
{
    /// <summary>The keys of the messages that the program sends; each key is its own name.</summary>
    public static class MessageConst
    {
        /// <summary>
        /// The keys stand in alphabetical order, which carries no meaning. As consts, their values
        /// are built into the code that uses them, so a renamed key reaches another assembly only
        /// once that assembly is rebuilt.
        /// </summary>
        public const string AddtionalTranslateTypeMenuUpdate = nameof(AddtionalTranslateTypeMenuUpdate);
        public const string BatchTranslateEnd = nameof(BatchTranslateEnd);
        public const string BeginBatchFiles = nameof(BeginBatchFiles);
        public const string ChangeSourceLang = nameof(ChangeSourceLang);
        public const string ChangeTranslateMode = nameof(ChangeTranslateMode);
        public const string ClientManager_DisConnected = nameof(ClientManager_DisConnected);
        public const string ClientServerFinished = nameof(ClientServerFinished);
        public const string CloseFirstMemory = nameof(CloseFirstMemory);
        public const string ConfirmMessageInfo = nameof(ConfirmMessageInfo);
        public const string HandleRestart = nameof(HandleRestart);
        public const string InitNotifyName = nameof(InitNotifyName);
        public const string LoginAction = nameof(LoginAction);
        public const string LoginByFingerAsync = nameof(LoginByFingerAsync);
        public const string NetDisConnected = nameof(NetDisConnected);
        public const string NoUpdateToMenu = nameof(NoUpdateToMenu);
        public const string PlaySound = nameof(PlaySound);
        public const string SetEnableAni = nameof(SetEnableAni);
        public const string SetLangComplete = nameof(SetLangComplete);
        public const string SetTheme = nameof(SetTheme);
        public const string SetThemeColor = nameof(SetThemeColor);
        public const string ShowEnsureMessageInfo = nameof(ShowEnsureMessageInfo);
        public const string ShowLocalEvents = nameof(ShowLocalEvents);
        public const string ShowMessageInfo = nameof(ShowMessageInfo);
        public const string ShowModifyPassCommand = nameof(ShowModifyPassCommand);
        public const string ShowSettingCommand = nameof(ShowSettingCommand);
        public const string ShowSplitTranslated = nameof(ShowSplitTranslated);
        /// <summary>
        /// MessageBase.Tips sends the notice text under this key as the message data, so a receiver
        /// registered through MessageReceiver gets it as a string.
        /// </summary>
        public const string ShowTipsInfo = nameof(ShowTipsInfo);
        public const string TELBEZOLocked = nameof(TELBEZOLocked);
        public const string ToFailedLogin = nameof(ToFailedLogin);
        public const string UpdateBatchFiles = nameof(UpdateBatchFiles);
        public const string UpdateColorFromProChanged = nameof(UpdateColorFromProChanged);
        public const string UpdateFingerStatus = nameof(UpdateFingerStatus);
        public const string UpdateFlags = nameof(UpdateFlags);
        public const string UpdateLangMenus = nameof(UpdateLangMenus);
        /// <summary>
        /// This is a key of its own, not a variant of UpdateLangMenus. Because MessageEvent matches
        /// keys exactly, a receiver of one never gets messages sent under the other.
        /// </summary>
        public const string UpdateLangMenusMF = nameof(UpdateLangMenusMF);
        public const string UpdateLocalTranslatePercent = nameof(UpdateLocalTranslatePercent);
        public const string UpdateMenuDoubleLang = nameof(UpdateMenuDoubleLang);
        public const string UpdateMenuTranslateMode = nameof(UpdateMenuTranslateMode);
        public const string UpdateOpenPath = nameof(UpdateOpenPath);
        public const string UpdateServerFinished = nameof(UpdateServerFinished);
        public const string UpdateTranslateFileName = nameof(UpdateTranslateFileName);
        public const string UpdateTranslateFileType = nameof(UpdateTranslateFileType);
        public const string UpdateTranslatePercent = nameof(UpdateTranslatePercent);
        public const string UpdateTranslateStatus = nameof(UpdateTranslateStatus);
        public const string UpdateUILangFromTest = nameof(UpdateUILangFromTest);
        public const string UpdateUserConfigrations = nameof(UpdateUserConfigrations);
        /// <summary>
        /// MessageBase declares further keys the same way. Since only the string counts, a key here
        /// with the same name as one there would reach both sets of receivers.
        /// </summary>
        public const string UpdateUserImageTransparent = nameof(UpdateUserImageTransparent);
    }
}

using Client.Controls.Base;

namespace Client.Controls.View.Login
{
    /// <summary>What a login backdrop shows: the edition (LoginVersionType) and its name in the UI language.</summary>
    public class LoginBackViewModel
    {
        public LoginBackViewModel(string versionType)
        {
            VersionType = versionType;
            Title = ("StringLabel_" + versionType + "Version").ToAllMatchLangString();
        }

        public string VersionType { get; }

        public string Title { get; }
    }
}

using Client.EntityModels.Enums;

namespace Client.Controls.Base
{
    /// <summary>The floating ball after the login, with its menu.</summary>
    public class UILogedMenuModel : UIModel
    {
        /// <summary>Set when the ball was clicked from its menu rather than to open a translated file.</summary>
        public bool FromMenu { get; set; }

        /// <summary>The type of the translated file the ball shows.</summary>
        public TransFileType? FileType { get; set; }
    }
}

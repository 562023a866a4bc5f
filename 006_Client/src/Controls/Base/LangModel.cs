using Client.Base.ModelBase;
using System.Windows.Input;

namespace Client.Controls.Base
{
    /// <summary>An item the user ticks in a list (a language, a secret level): its text, its key and its command.</summary>
    public class LangModel : ModelBase
    {
        public string Name { get; set; }

        public string Tag { get; set; }

        /// <summary>The value it stands for, as text (a secret level's number).</summary>
        public string LangEnum { get; set; }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        public ICommand Action { get; set; }
    }
}

using Client.Base.ModelBase;
using Client.Modules.Components.Enums;

namespace Client.Modules.Components.Models
{
    /// <summary>An entry of the converter's tool menu: the tool view it shows and whether it is the chosen one.</summary>
    public class FunctionModel : ModelBase
    {
        private bool _IsSelected;

        public ViewEnum ViewEnum { get; set; }

        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value; RaisePropertyChanged("IsSelected"); }
        }
    }
}

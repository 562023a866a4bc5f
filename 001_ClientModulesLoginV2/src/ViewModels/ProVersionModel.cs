using Client.Base.ModelBase;

namespace Client.Modules.LoginV2.ViewModels
{
    /// <summary>An edition of the Pro version that the user may work in.</summary>
    public class ProVersionModel : ModelBase
    {
        /// <summary>Its Core.Model.DomainType name.</summary>
        public string Code { get; set; }

        /// <summary>Its Core.Model.DomainType value.</summary>
        public int EnumValue { get; set; }

        public string Name { get; set; }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }
    }
}

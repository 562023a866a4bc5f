/*
 * Bindable option pairing a name with a DoubleLangEnum value and a checked flag.
 */
using Client.EntityModels.Login;
using Prism.Mvvm;

namespace Client.MapModels
{
    public class DoubleLangVModel : BindableBase
    {
        /// <summary>Tells the views that a property changed (its text in another language, say).</summary>
        public new void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }

        bool _IsChecked;
        /// <summary>
        /// 是否全选
        /// </summary>
        public bool IsChecked
        {
            get { return _IsChecked; }
            // These setters assign the field and raise PropertyChanged unconditionally, so an
            // unchanged value still notifies. Each literal must match its property name.
            set
            {
                _IsChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        string _Name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// The property shares its type's name. C# resolves DoubleLangEnum to the type or the
        /// member by context.
        /// </summary>
        DoubleLangEnum _DoubleLangEnum;
        /// <summary>
        /// 枚举
        /// </summary>
        public DoubleLangEnum DoubleLangEnum
        {
            get { return _DoubleLangEnum; }
            set
            {
                _DoubleLangEnum = value;
                RaisePropertyChanged("DoubleLangEnum");
            }
        }
    }
}

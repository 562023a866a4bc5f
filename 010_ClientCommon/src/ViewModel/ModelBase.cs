/*
 * A view model that also raises property changes through NotifyPropertyChanged.
 */
using System.Runtime.CompilerServices;

namespace Client.Common.ViewModel
{
    public class ModelBase : ViewModelBase
    {
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChanged(propertyName);
        }
    }
}

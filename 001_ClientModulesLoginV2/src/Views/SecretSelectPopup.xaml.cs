/*
 * Builds a view model for picking one secret level. The constructor lists each SecretLevel whose
 * numeric value does not exceed the cached user level, twice over: once as selectable items in
 * Secrets and once as unchecked filter items. The start command becomes executable once any
 * Secrets item is checked. Running it copies the first checked item into Secret and sets IsClose.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Client.Controls.Base;
using Client.Modules.Components.Models;
using Client.Service.StaticService;
using Client.Common.ViewModel;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace Client.Modules.LoginV2.Views
{
    public class SecretSingleViewModel : ModelBase
    {
        private LangModel _Secret;
        private ObservableCollection<LangModel> _SecretsFilters;
        private ObservableCollection<LangModel> _Secrets;

        public LangModel Secret
        {
            get { return _Secret; }
            set { _Secret = value; RaisePropertyChanged("Secret"); }
        }

        public ObservableCollection<LangModel> SecretsFilters
        {
            get { return _SecretsFilters; }
            set { _SecretsFilters = value; RaisePropertyChanged("SecretsFilters"); }
        }
        public ObservableCollection<LangModel> Secrets
        {
            get { return _Secrets; }
            set { _Secrets = value; RaisePropertyChanged("Secrets"); }
        }

        public virtual ICommand ToStartTranslateCommand { get; set; }

        public SecretSingleViewModel()
        {
            ToStartTranslateCommand = new RelayCommand(ToStartTranslate, ToStartTranslateCanExecute);

            // For example, with a cached level of 2, members valued 0 to 2 are kept. The query is
            // lazy, so each of the two Select calls below re-enumerates it and rereads the cached
            // level.
            var secrets = Enum.GetValues(typeof(SecretLevel)).OfType<SecretLevel>().Where(X => (short)X <= CacheService.Current.SecretLevel);
            this.Secrets = new ObservableCollection<LangModel>(secrets.Select(X => new LangModel() { Name = X.ToString(), Tag = X.ToString() }));
            // Each filter item is a separate LangModel, starts unchecked and carries a
            // RelayCommand whose action does nothing.
            this.SecretsFilters = new ObservableCollection<LangModel>(secrets.Select(X => new LangModel() { Name = X.ToString(), Tag = X.ToString(), IsChecked = false, Action = new RelayCommand<LangModel>(model => { }) }));
        }

        private void ToStartTranslate()
        {
            // First throws when nothing is checked. ToStartTranslateCanExecute prevents this by
            // requiring a checked item before the command runs.
            this.Secret = this.Secrets.First(X => X.IsChecked);
            this.IsClose = true;
        }

        private bool ToStartTranslateCanExecute()
        {
            if (this.Secrets != null)
            {
                // Before Secrets is assigned the command stays disabled. After that it is enabled
                // while at least one item is checked.
                return this.Secrets.Any(X => X.IsChecked);
            }
            return false;
        }

    }

}

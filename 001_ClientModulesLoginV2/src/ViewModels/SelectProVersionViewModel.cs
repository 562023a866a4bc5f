/*
 * The choice of the Pro version's edition after the login: the editions the server allows, the
 * one chosen last time checked, and whether to ask again at the next login.
 */
using Client.Common.ViewModel;
using Core.ClientService.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Client.Modules.LoginV2.ViewModels
{
    public class SelectProVersionViewModel : ViewModelBase
    {
        /// <summary>The server's editions differ from those of the last login.</summary>
        public bool IsChangedWithServer { get; set; }

        public ObservableCollection<ProVersionModel> ProVersions { get; } = new ObservableCollection<ProVersionModel>();

        private bool _IsShowAfterLogined = true;
        /// <summary>Ask again at the next login (else only when the editions change).</summary>
        public bool IsShowAfterLogined
        {
            get { return _IsShowAfterLogined; }
            set { SetProperty(ref _IsShowAfterLogined, value); }
        }

        /// <summary>Lists the editions, with code (or else the first) checked.</summary>
        public void Init(List<DomainTypeItem> domainTypes, string code)
        {
            ProVersions.Clear();
            foreach (var item in domainTypes)
                ProVersions.Add(new ProVersionModel { Code = item.Code, EnumValue = item.EnumValue, Name = item.Content });
            (ProVersions.FirstOrDefault(x => x.Code == code) ?? ProVersions.FirstOrDefault()).IsChecked = true;
        }

        public ProVersionModel Selected => ProVersions.FirstOrDefault(x => x.IsChecked);
    }
}

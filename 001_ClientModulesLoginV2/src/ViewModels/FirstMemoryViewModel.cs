/*
 * The first memory library of a user who has none: the user picks a subject domain and OK adds a
 * memory library in it on the server. DomainCBModel is the domain picked; its ID becomes the
 * user's default translate domain.
 */
using Client.Common;
using Client.Common.ViewModel;
using Client.MapModels;
using Client.Service.WcfService;
using Core.ClientService.Client;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Client.Modules.LoginV2.ViewModels
{
    public class FirstMemoryViewModel : ViewModelBase
    {
        readonly LocalClientService LocalClientService = new LocalClientService();

        private List<MenuInfoVModel> _DomainCBModels;
        /// <summary>The subject domains to pick from.</summary>
        public List<MenuInfoVModel> DomainCBModels
        {
            get { return _DomainCBModels; }
            set { SetProperty(ref _DomainCBModels, value); }
        }

        private MenuInfoVModel _DomainCBModel;
        public MenuInfoVModel DomainCBModel
        {
            get { return _DomainCBModel; }
            set { SetProperty(ref _DomainCBModel, value); }
        }

        public override async void LoadedAction()
        {
            base.LoadedAction();
            await this.ExecuteRequestAsync(LocalClientService.GetAllDomains(), nameof(LocalClientService.GetAllDomains));
            DomainCBModels = await LocalClientService.GetDomains();
            DomainCBModel = DomainCBModels.FirstOrDefault();
        }

        /// <summary>OK, with the window to close once the library is added.</summary>
        public ICommand OKCommand => new RelayCommand<Window>(async window =>
        {
            if (DomainCBModel == null)
                return;
            var added = await this.ExecuteRequestAsync(ClientManager.Proxy.AddMemoryLibAsync((ulong)DomainCBModel.ID), nameof(ClientManager.Proxy.AddMemoryLibAsync), null, true);
            if (added == null)
                return;
            IsClose = true;
            window?.Close();
        });
    }
}

/*
 * Lets the user pick a subject domain and create a memory library for it. On load, and whenever an
 * "UpdateLangMenus" message arrives, InitData fetches the server's domains, flattens them into one
 * menu list and resets the selection to a placeholder. The view sets DomainCBModel through
 * SelectedValueChangedCommand. OKCommand rejects the placeholder, then calls CreateMemoryLib and
 * closes the view once AddOK is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.Controls;
using Client.MapModels;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Core.ClientService.Client;
using Core.ClientService.Model;
using LiveCharts;

namespace Client.Modules.Components.ViewModels
{
    public class NewAddMemoryViewModel : ViewModelBase
    {
        private MenuInfoVModel _domainCBModel;
        private ObservableCollection<MenuInfoVModel> _domainModels;
        private CBViewModel _DomainCBModels;

        public NewAddMemoryViewModel()
        {
            InitCommand();
            InitAggs();
        }
        public void InitAggs()
        {
            // The handler is an async lambda wrapped in an Action, so each message starts a reload
            // without the sender waiting for it.
            MessageReceiver.MessageReceive(this, "UpdateLangMenus", new Action<object>(async Arg =>
            {
                await InitData();
            }));
        }
        private void InitCommand()
        {
            SelectedValueChangedCommand = new RelayCommand(obj =>
            {
                var item = obj as MenuInfoVModel;
                DomainCBModel = item;
            });
            OKCommand = new RelayCommand(async () =>
            {
                var model = DomainCBModel;
                // A choice counts as missing when it is null, has no name, or is the placeholder
                // InitData installs, so pressing OK before picking only shows a message.
                if (DomainCBModel == null || DomainCBModel.Name == null || DomainCBModel.Name == LangHelper.Language.StringLabel_SelectYourDomain)
                {
                    // 提示用户选择模式
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_SelectDefaultDomainType);
                    FromOK = true;
                    return;
                }

                await CreateMemoryLib(model);

                // AddOK is only set by CreateMemoryLib, so the view closes only after that call
                // has returned.
                if (AddOK)
                    this.IsClose = true;

            }, () => true);
        }

        public async Task CreateMemoryLib(MenuInfoVModel model)
        {
            LogRequest("AddMemoryLibAsync", model.ID.ToString());
            // The menu's int ID, narrowed from the server Id in InitData, is widened here to the
            // ulong the proxy takes.
            await this.ExecuteRequestAsync(ClientManager.Proxy.AddMemoryLibAsync((ulong)model.ID), "AddMemoryLibAsync", () => { }, true, true);
            LogResult("AddMemoryLibAsync");
            FromOK = AddOK = true;
        }
        public MenuInfoVModel DomainCBModel
        {
            get => _domainCBModel;
            set
            {
                _domainCBModel = value;
                RaisePropertyChanged();
            }
        }
        public RelayCommand SelectedValueChangedCommand { get; set; }
        public ObservableCollection<MenuInfoVModel> DomainModels
        {
            get => _domainModels;
            set
            {
                _domainModels = value;
                RaisePropertyChanged();
            }
        }
        public CBViewModel DomainCBModels
        {
            get => _DomainCBModels;
            set
            {
                _DomainCBModels = value;
                RaisePropertyChanged();
            }
        }

        public RelayCommand OKCommand { get; set; }

        public bool FromOK = false, AddOK = false;
        public override async void LoadedAction()
        {
            base.LoadedAction();
            await InitData();
        }

        /// <summary>
        /// Only the offline edition of type HD rewrites labels, swapping one fixed substring of the
        /// domain name for another; every other edition keeps the server's name unchanged.
        /// </summary>
        private string ConvertWHOffMemoryLibDisplay(string name)
        {
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.HD)
                {
                    return name.Replace("通用", "船舶");
                }
            }
            return name;
        }
        public async Task InitData()
        {
            // Resetting to the placeholder first means a selection from the previous list never
            // survives a reload.
            DomainCBModel = new MenuInfoVModel() { Name = LangHelper.Language.StringLabel_SelectYourDomain };
            LogRequest("GetDomainsAsync");
            var domains = await this.ExecuteRequestAsync(ClientManager.Proxy.GetDomainsAsync(), "GetDomainsAsync", null, true, true);
            // Projects each domain and its children into anonymous objects, whose ToString lists
            // their fields, only to build the log line below.
            var domainInfos = domains?.Select(X => new
            {
                Domain = new
                {
                    X.Id,
                    X.Depth,
                    X.Content,
                    Domains = X.Domains == null ? "" : string.Join(",", X.Domains.Select(Y => new { Y.Id, Y.Depth, Y.Content }))
                }
            }).ToList();
            LogResult("GetDomainsAsync" + string.Join("\r\n", domainInfos?.Select(X => X.ToString()) ?? Enumerable.Empty<string>()));
            if (domains == null || !domains.Any())
            {
                LogResult("GetDomainsAsync", "Failed!");
                RequestViewHelper.Info("Get Domains Failed!");
                return;
            }
            // Top-level domains without children are kept as they are, and a domain with children
            // is replaced by its children one level down. For example, A with no children and B
            // with children B1 and B2 give the list A, B1, B2, with B itself left out.
            var firstDomains = domains.Where(X => X.Domains == null || !X.Domains.Any()).ToList();
            var secondDomains = domains.Where(X => X.Domains != null && X.Domains.Any()).Select(X => X.Domains).SelectMany(X => X).ToList();
            var els = firstDomains.Concat(secondDomains).ToList();
            var Menus = els.Select(domain => new MenuInfoVModel
            {
                Name = ConvertWHOffMemoryLibDisplay(domain.Content),
                ID = (int)domain.Id,
            }).ToList();

            // Assigning a new collection raises PropertyChanged, so the bound list is replaced as
            // a whole rather than edited item by item.
            DomainModels = new ObservableCollection<MenuInfoVModel>(Menus);
        }
    }
}

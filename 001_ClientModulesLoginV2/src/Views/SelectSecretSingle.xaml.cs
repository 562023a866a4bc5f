/*
 * Code-behind for the single-document level window. It builds the components from markup and binds
 * them to a new SecretSingleViewModel, so each window instance has its own state.
 */
using Client.Common;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.Models;
using Client.Service;
using Client.Service.StaticService;
using Client.Service.WcfService;
using NetRpc.Contract;
using System.Reactive.Linq;
using System.Windows;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// SelectSecretSingle.xaml 的交互逻辑
    /// </summary>
    public partial class SelectSecretSingle : Window
    {
        public SelectSecretSingle()
        {
            InitializeComponent();
            // The base view model is used, so the commands created in SecretMultiViewModel's
            // constructor do not exist for this window.
            this.DataContext = new SecretSingleViewModel();

        }
    }
}

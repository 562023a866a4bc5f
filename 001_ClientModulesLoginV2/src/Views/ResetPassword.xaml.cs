/*
 * Hosts the password reset window; the constructor only loads its XAML, so all behaviour comes
 * from the markup.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.Threads;
using Client.Service;
using Client.Service.StaticService;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// ResetPassword.xaml 的交互逻辑
    /// </summary>
    public partial class ResetPassword : Window
    {
        public ResetPassword()
        {
            InitializeComponent();
        }
    }
}

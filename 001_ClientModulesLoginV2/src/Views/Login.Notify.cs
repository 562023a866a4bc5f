/*
 * The login view's notices while the ball translates: when the ball sits at a screen edge
 * (UpdateCornerStatus names the edge, None when it left it), the small notice (the corner view:
 * the file's state) or, for a batch, the big one (the batch's files) shows at that edge; a split
 * file's translated part shows for a while (ShowSplit) when the view model tells it.
 */
using Client.Common.Base;
using Client.Modules.LoginV2.ViewModels;
using Client.Service.StaticService;
using Client.Service.WcfService;
using System.Windows;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    public partial class Login
    {
        private void JoinNotify(LoginViewModel viewModel)
        {
            MessageReceiver.MessageReceive(viewModel, "UpdateCornerStatus", arg =>
            {
                var edge = ((string)arg.ToString()).ToEnum<EdgeType>();
                var notify = CacheService.Current.IsBatchTranslate ? bigNotify : smallNotify;
                bigNotify.Visibility = smallNotify.Visibility = Visibility.Collapsed;
                if (edge == EdgeType.None)
                {
                    return;
                }
                notify.HorizontalAlignment = edge == EdgeType.Left ? HorizontalAlignment.Left : edge == EdgeType.Right ? HorizontalAlignment.Right : HorizontalAlignment.Center;
                notify.VerticalAlignment = edge == EdgeType.Top ? VerticalAlignment.Top : edge == EdgeType.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Center;
                notify.Visibility = Visibility.Visible;
            });
            // the translation ended: its notices go
            MessageReceiver.MessageReceive(viewModel, MessageConst.UpdateTranslateFileType, arg =>
            {
                bigNotify.Visibility = smallNotify.Visibility = Visibility.Collapsed;
            });
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(LoginViewModel.ShowSplitTranslatedInfo) && viewModel.ShowSplitTranslatedInfo)
                {
                    ((Storyboard)Resources["ShowSplit"]).Begin(this);
                }
            };
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            bigNotify.Visibility = Visibility.Collapsed;
        }
    }
}

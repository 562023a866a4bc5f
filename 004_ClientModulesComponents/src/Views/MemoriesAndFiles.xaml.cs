using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.MapModels;
using Client.Modules.Components.ViewModels;
using Client.Service.StaticService;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Client.Modules.Components.Views
{
    /// <summary>
    /// The memories-and-files window: translation memories, the history file library, file
    /// translation. Its view model's messages start when it is made, it loads when the window
    /// does (and again when the login reconnects, SetMemoriesAndFilesLoaded), and its popups (a
    /// new sentence pair, find and replace) are shown here.
    /// </summary>
    public partial class MemoriesAndFiles : Window
    {
        readonly MemoriesAndFilesViewModel vm = new MemoriesAndFilesViewModel();

        public MemoriesAndFiles()
        {
            InitializeComponent();
            vm.FilesTranslateViewModel = new FilesTranslateViewModel();
            vm.InitAggs();
            DataContext = vm;
            vm.CallNewSentencePairRequest.Raised += (sender, e) => ShowPopup(e, new AddSentencePairView(), new AddSentencePairViewModel(), true);
            vm.CallFindReplaceRequest.Raised += (sender, e) => ShowPopup(e, new FindAndReplaceView(), new FindAndReplaceViewModel(), false);
            MessageReceiver.MessageReceive(vm, "AdjustMinWidth", arg => MinWidth = Convert.ToDouble(arg));
            MessageReceiver.MessageReceive(vm, "ToFileLine", arg => ToFileLine(int.Parse(arg.ToString())));
            Loaded += (sender, e) => vm.LoadedAction();
            Closed += (sender, e) =>
            {
                vm.UnLoadedAction();
                vm.FilterDisposable?.Dispose();
                vm.FilesTranslateViewModel.UnLoadedAction();
            };
        }

        /// <summary>A popup of the view model's requests: it closes when its view model finishes, and the request hears of it then.</summary>
        void ShowPopup(InteractionRequestedEventArgs e, FrameworkElement view, ViewModelBase popup, bool modal)
        {
            var window = new Window
            {
                Owner = this,
                Title = ((ICallBackNotification)e.Context).Title,
                Content = view,
                DataContext = popup,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            var aware = (IInteractionRequestAware)popup;
            aware.Notification = e.Context;
            aware.FinishInteraction = window.Close;
            window.Loaded += (s, a) => popup.LoadedAction();
            window.Closed += (s, a) =>
            {
                popup.UnLoadedAction();
                e.Callback();
            };
            if (modal)
                window.ShowDialog();
            else
                window.Show();
        }

        /// <summary>Brings the segment at the index (from 0) of the file shown into view.</summary>
        void ToFileLine(int index)
        {
            var panel = FindChild<VirtualizingStackPanel>(FindName<ListView>(this, "fileItemsList"));
            if (panel != null && index >= 0)
                panel.BringIndexIntoViewPublic(index);
        }

        static T FindName<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            for (var i = 0; parent != null && i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T element && element.Name == name)
                    return element;
                var found = FindName<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        static T FindChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (var i = 0; parent != null && i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found)
                    return found;
                found = FindChild<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>A memory library or language pair chosen (by the user or by the view model): its items are shown.</summary>
        private void MemoryMenu_Checked(object sender, RoutedEventArgs e)
        {
            vm.MemoryMenuChnagedCommand.Execute(((FrameworkElement)sender).DataContext);
        }

        private void ChangeMemoryMenu_Click(object sender, RoutedEventArgs e)
        {
            vm.HandleChangeMemoryMenu();
        }

        private void ChangeFileMenu_Click(object sender, RoutedEventArgs e)
        {
            vm.HandleChangeFileMenu();
        }

        /// <summary>The check box of a list's head: its command (in Tag) ticks or unticks all the rows.</summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            ((ICommand)box.Tag).Execute(box.IsChecked == true ? "CheckedAll" : "UncheckedAll");
        }

        /// <summary>A file type (Tag FileType) or secret level (Tag Secret) of the file library's filter ticked or unticked.</summary>
        private void Filter_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            var isChecked = box.IsChecked == true;
            var command = (string)box.Tag == "FileType"
                ? (isChecked ? vm.FileTypeCheckedCommand : vm.FileTypeUncheckedCommand)
                : (isChecked ? vm.FilterCheckedCommand : vm.FilterUncheckedCommand);
            command.Execute(box.DataContext);
        }

        /// <summary>The domain whose memory the ticked segments go into.</summary>
        private void Domain_DropDownClosed(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem is MenuInfoVModel domain)
                vm.SelectedValueChangedCommand.Execute(domain);
        }

        private void DoubleLang_DropDownClosed(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem is DoubleLangVModel layout)
                vm.UpdateDoubleLangCommand.Execute(layout);
        }

        private async void Memories_Expanded(object sender, RoutedEventArgs e)
        {
            if (((Expander)sender).IsMouseOver)
                await vm.ChangeMainTypeToView(ShowMainType.Memory, true);
        }

        private void Files_Expanded(object sender, RoutedEventArgs e)
        {
            if (((Expander)sender).IsMouseOver)
                vm.ToNewFileMenusCommand.Execute(null);
        }

        private async void FilesTranslate_Expanded(object sender, RoutedEventArgs e)
        {
            if (((Expander)sender).IsMouseOver)
                await vm.ChangeMainTypeToView(ShowMainType.FileTranslate, false);
        }
    }
}

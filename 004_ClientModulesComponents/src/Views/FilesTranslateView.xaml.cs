using Client.Controls.Base;
using Client.Modules.Components.Behaviors;
using Client.Modules.Components.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;

namespace Client.Modules.Components.Views
{
    /// <summary>
    /// The file translation list: files added or dropped (files and folders, DropFileBehavior),
    /// their options, the translation of the ticked ones, the one being translated kept in view
    /// (ScrollToViewBehavior).
    /// </summary>
    public partial class FilesTranslateView : UserControl
    {
        public FilesTranslateView()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                if (!(e.NewValue is FilesTranslateViewModel vm))
                    return;
                var drop = new DropFileBehavior
                {
                    DropEndCommand = vm.DropEndCommand,
                    BeforeHandleDropFileAction = vm.BeforeHandleDropFileAction,
                    DropErrorAction = vm.DropErrorAction,
                };
                BindingOperations.SetBinding(drop, DropFileBehavior.CanDragProperty, new Binding(nameof(vm.IsCanGetFile)) { Source = vm });
                Interaction.GetBehaviors(dropArea).Add(drop);
                var scroll = new ScrollToViewBehavior();
                BindingOperations.SetBinding(scroll, ScrollToViewBehavior.ScrolledItemProperty, new Binding(nameof(vm.TranslateModel)) { Source = vm });
                Interaction.GetBehaviors(filesGrid).Add(scroll);
            };
        }

        /// <summary>A secret level of the filter ticked or unticked: the list shows the files of the levels ticked.</summary>
        private void SecretFilter_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            var vm = (FilesTranslateViewModel)DataContext;
            (box.IsChecked == true ? vm.FilterCheckedCommand : vm.FilterUncheckedCommand).Execute((LangModel)box.DataContext);
        }
    }
}

/*
 * Code-behind for a logo control derived from Border. It exposes a Brush dependency property that
 * markup can set, bind or style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// SmallLogo.xaml 的交互逻辑
    /// </summary>
    public partial class SmallLogo : Border
    {
        /// <summary>
        /// Registering with null metadata gives the property a default of null and no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty BrushProperty =
   DependencyProperty.Register("Brush", typeof(Brush), typeof(SmallLogo), null);

        public SmallLogo()
        {
            InitializeComponent();

        }

        public Brush Brush
        {
            get { return (Brush)GetValue(BrushProperty); }
            set { SetValue(BrushProperty, value); }
        }

    }
}

/*
 * Animates a corner logo border in two independent ways: a language variant and a title placement
 * for the screen edge it sits on. Language is applied on load from the cached UI logo type, and
 * afterwards from the LogoType property. Both paths go through Handle, which plays a storyboard on
 * this border and a same-named one on the inner element named logo. Edge changes play a title
 * storyboard, then show the logo only for the DOWN edge and hide it otherwise.
 */
using Client.Common;
using Client.Service.StaticService;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// NormalLogo.xaml 的交互逻辑
    /// </summary>
    public partial class NormalLogo : Border
    {
        public NormalLogo()
        {
            InitializeComponent();
            this.Loaded += NormalLogo_Loaded;
            this.Unloaded += NormalLogo_Unloaded;
        }

        private void NormalLogo_Unloaded(object sender, RoutedEventArgs e)
        {
            // Both handlers are detached on the first unload, so if the border is loaded again the
            // cached logo type is not reapplied.
            this.Loaded -= NormalLogo_Loaded;
            this.Unloaded -= NormalLogo_Unloaded;
        }

        private void NormalLogo_Loaded(object sender, RoutedEventArgs e)
        {
            // Uses the cache rather than LogoType, so at load the cached value decides the
            // language even if LogoType was set earlier.
            Handle(this, CacheService.Current.UILogoType);
        }

        public static readonly DependencyProperty LogoTypeProperty =
            DependencyProperty.Register("LogoType",
                typeof(UILogoType), typeof(NormalLogo),
                new PropertyMetadata(UILogoType.EN,
                    (s, e) =>
                    {
                        // The IsLoaded check means a LogoType set before load plays nothing here.
                        // The Loaded handler applies the cached type instead.
                        if (s is NormalLogo nl && e.NewValue != null && nl.IsLoaded)
                        {
                            if (e.NewValue is UILogoType type)
                            {
                                Handle(nl, type);
                            }
                        }

                    }));

        /// <summary>
        /// The default is DOWN and the callback runs only on a change, so nothing plays for the
        /// initial DOWN state until EdgeType first takes another value.
        /// </summary>
        public static readonly DependencyProperty EdgeTypeProperty =
            DependencyProperty.Register("EdgeType",
                typeof(EdgeType), typeof(NormalLogo),
                new PropertyMetadata(EdgeType.DOWN,
                    (s, e) =>
                    {
                        if (s is NormalLogo nl)
                        {
                            if (e.NewValue is EdgeType type)
                            {
                                bool isDown = false;
                                switch (type)
                                {
                                    case EdgeType.DOWN:
                                        {
                                            isDown = true;
                                            Storyboard story = nl.Resources["ToDownTitle"] as Storyboard;
                                            story.Begin();
                                        }
                                        break;
                                    case EdgeType.RIGHT:
                                        {
                                            Storyboard story = nl.Resources["ToRightTitle"] as Storyboard;
                                            story.Begin();
                                        }
                                        break;
                                    case EdgeType.RIGHTDOWN:
                                        {
                                            Storyboard story = nl.Resources["ToDownTitle"] as Storyboard;
                                            story.Begin();
                                        }
                                        break;
                                    case EdgeType.LEFT:
                                        {
                                            Storyboard story = nl.Resources["ToLeftTitle"] as Storyboard;
                                            story.Begin();
                                        }
                                        break;
                                    case EdgeType.UP:
                                        {
                                            Storyboard story = nl.Resources["ToUpTitle"] as Storyboard;
                                            story.Begin();
                                        }
                                        break;
                                }
                                if (isDown)
                                {
                                    Storyboard story = nl.Resources["ShowLogo"] as Storyboard;
                                    story.Begin();
                                }
                                else
                                {
                                    Storyboard story = nl.Resources["HideLogo"] as Storyboard;
                                    story.Begin();
                                }
                            }
                        }
                    }
            ));

        public UILogoType LogoType
        {
            get
            {
                return (UILogoType)GetValue(LogoTypeProperty);
            }
            set
            {
                SetValue(LogoTypeProperty, value);
            }
        }

        public EdgeType EdgeType
        {
            get
            {
                return (EdgeType)GetValue(EdgeTypeProperty);
            }
            set
            {
                SetValue(EdgeTypeProperty, value);
            }
        }

        /// <summary>
        /// Each language plays two storyboards with the same key, one from this border's resources
        /// and one from the inner logo element's resources, so both layers switch together.
        /// </summary>
        private static void Handle(NormalLogo logo, UILogoType type)
        {
            switch (type)
            {
                case UILogoType.ZH:
                    {
                        Storyboard storyCN = logo.Resources["ToZH"] as Storyboard;
                        storyCN.Begin();
                        Storyboard storyCN1 = logo.logo.Resources["ToZH"] as Storyboard;
                        storyCN1.Begin();
                        break;
                    }
                case UILogoType.KO:
                    {
                        Storyboard storyKO = logo.Resources["ToKO"] as Storyboard;
                        storyKO.Begin();
                        Storyboard storyKO1 = logo.logo.Resources["ToKO"] as Storyboard;
                        storyKO1.Begin();
                        break;
                    }
                case UILogoType.EN:
                default:
                    {
                        Storyboard storyEN = logo.Resources["ToEN"] as Storyboard;
                        storyEN.Begin();
                        Storyboard storyEN1 = logo.logo.Resources["ToEN"] as Storyboard;
                        storyEN1.Begin();
                        break;
                    }
            }
        }
    }
}

/*
 * Fills a WPF panel with one login background view chosen by a version-type string. When the panel
 * loads outside the designer, the string comes from CacheService.Current.LoginVersionType. After
 * that, setting VersionType to a string rebuilds the panel with the new value. Each rebuild
 * creates a new LoginBackViewModel from the same string, clears the panel and adds a single
 * matching view with that model as its DataContext.
 */
using Client.Service.StaticService;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using Client.Controls.View.Login;
using System.Windows.Interactivity;
using Client.Modules.Components.Models;

namespace Client.Modules.Components.Behaviors
{
    public class HandleLoginBackBehavior : Behavior<Panel>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            // The Loaded handler is not hooked in the designer, so the design surface neither
            // reads the cache service nor builds views.
            if (!DesignerProperties.GetIsInDesignMode(AssociatedObject))
            {
                AssociatedObject.Loaded += AssociatedObject_Loaded;
            }
            AssociatedObject.Unloaded += AssociatedObject_Unloaded;
        }

        /// <summary>
        /// Detaching the Loaded handler means a later Loaded, after the panel has unloaded, no
        /// longer rebuilds it from the cache; VersionType changes still apply while the behavior is
        /// attached.
        /// </summary>
        private void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
        {
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            HandleLeftBack(CacheService.Current.LoginVersionType, this);
        }

        #region Content
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(FrameworkElement), typeof(HandleLoginBackBehavior),
              new PropertyMetadata(null, (s, e) =>
              {
              }));

        public FrameworkElement Content
        {
            set { SetValue(ContentProperty, value); }
            get { return (FrameworkElement)GetValue(ContentProperty); }
        }

        #endregion

        #region VersionType
        public static readonly DependencyProperty VersionTypeProperty =
            DependencyProperty.Register(nameof(VersionType), typeof(string), typeof(HandleLoginBackBehavior),
              new PropertyMetadata(null, (s, e) =>
              {
                  // Null values are ignored. Changes made while AssociatedObject is still null are
                  // skipped and not replayed later; the Loaded handler then applies the cached
                  // value rather than VersionType.
                  if (e.NewValue is string val)
                  {
                      if (s is HandleLoginBackBehavior be && be.AssociatedObject != null)
                      {
                          HandleLeftBack(val, be);
                      }
                  }
              }));

        public string VersionType
        {
            set { SetValue(VersionTypeProperty, value); }
            get { return (string)GetValue(VersionTypeProperty); }
        }

        #endregion

        /// <summary>
        /// Each case clears the panel first, so exactly one view remains. Matching is exact and
        /// case-sensitive; cases written with nameof match the view's class name, so
        /// "LegalContract" shows LegalContract. Any other value, including a null from the cache,
        /// leaves the panel empty. The view model is created before the switch, so it is built even
        /// in that case.
        /// </summary>
        private static void HandleLeftBack(string val, HandleLoginBackBehavior be)
        {

            LoginBackViewModel vm = new LoginBackViewModel(val);
            switch (val)
            {
                // "Medical" shows the same BiologicalMedicine view as the BiologicalMedicine case.
                case "Medical":
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(
                        new BiologicalMedicine() { DataContext = vm });
                    break;
                case nameof(BiologicalMedicine):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new BiologicalMedicine() { DataContext = vm });
                    break;
                case nameof(LegalContract):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new LegalContract() { DataContext = vm });
                    break;
                case nameof(InternationalProject):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new InternationalProject() { DataContext = vm });
                    break;
                case nameof(Patent):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Patent() { DataContext = vm });
                    break;
                case nameof(Financial):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Financial() { DataContext = vm });
                    break;
                case nameof(CollegeBase):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new CollegeBase() { DataContext = vm });
                    break;
                case nameof(CollegeFlagship):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new CollegeFlagship() { DataContext = vm });
                    break;
                case nameof(ForeignTradeEB):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new ForeignTradeEB() { DataContext = vm });
                    break;
                // "Offline", "Foreign", "Ug" and "Bo" all show the Normal view, each with a view
                // model built from its own string.
                case "Offline":
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Normal() { DataContext = vm });
                    break;
                case "Foreign":
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Normal() { DataContext = vm });
                    break;
                case "Ug":
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Normal() { DataContext = vm });
                    break;
                case "Bo":
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Normal() { DataContext = vm });
                    break;
                case nameof(Custom):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Custom() { DataContext = vm });
                    break;
                case nameof(Normal):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Normal() { DataContext = vm });
                    break;
                case nameof(Pro):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new Pro() { DataContext = vm });
                    break;
                case nameof(MilitaryIntelligence):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new MilitaryIntelligence() { DataContext = vm });
                    break;
                case nameof(OffWH):
                    be.AssociatedObject.Children.Clear();
                    be.AssociatedObject.Children.Add(new OffWH() { DataContext = vm });
                    break;
                // An unmatched value still removes whatever view was shown before.
                default:
                    be.AssociatedObject.Children.Clear();
                    break;
            }
        }
    }
}

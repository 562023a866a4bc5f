/*
 * Sizes a language menu from the number of flag entries it holds. The Collections callback
 * subscribes to the bound collection, computes a width from its count and stores it in LangWidth.
 * The LangWidth callback then writes that width, and a matching negative margin, onto
 * TargetElement. The same count-to-width rule runs once when a collection is assigned and again on
 * every CollectionChanged, so the width follows additions and removals. One handler per behavior
 * is kept in a field so it can be removed from the old collection, on detach, and before
 * re-subscribing on attach.
 */
using Client.MapModels;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Client.Modules.LoginV2.Views
{
    public class ChangeLangMenuWidthBehavior : Behavior<ItemsControl>
    {
        public static readonly DependencyProperty CollectionsProperty =
            DependencyProperty.Register("Collections", typeof(ObservableCollection<FlagInfoVModel>), typeof(ChangeLangMenuWidthBehavior), new PropertyMetadata(null, (sender, e) =>
            {
                var behavior = sender as ChangeLangMenuWidthBehavior;
                var oldCollection = e.OldValue as ObservableCollection<FlagInfoVModel>;
                // Unsubscribe from the replaced collection first so it no longer drives this
                // behavior's width.
                if (oldCollection != null && behavior.collectionChangedHandler != null)
                    oldCollection.CollectionChanged -= behavior.collectionChangedHandler;
                if (e.NewValue != null)
                {
                    var collection = sender as ChangeLangMenuWidthBehavior;
                    // Collections already returns the new value here, because a dependency
                    // property is updated before its change callback runs.
                    if (collection.Collections != null)
                    {
                        collection.collectionChangedHandler = new NotifyCollectionChangedEventHandler((S, E) =>
                        {
                            // Six or more entries get the full 360. Two to five lose 30 per
                            // missing entry: 4 entries gives 360 - 2*30 = 300, and 2 gives 240.
                            // Fewer than two collapse the menu to 0.
                            var lwidth = 360;
                            if (collection.Collections.Count >= 6)
                            {
                                lwidth = 360;
                            }
                            else if (collection.Collections.Count >= 2)
                            {
                                lwidth -= (6 - collection.Collections.Count) * 30;
                            }
                            else
                            {
                                lwidth = 0;
                            }
                            collection.LangWidth = lwidth;
                        });
                        collection.Collections.CollectionChanged += collection.collectionChangedHandler;
                        // Initial width for the collection just assigned, using the same rule as
                        // the handler, since CollectionChanged only fires on later edits.
                        var width = 360;
                        if (collection.Collections.Count >= 6)
                        {
                            width = 360;
                        }
                        else if (collection.Collections.Count >= 2)
                        {
                            width -= (6 - collection.Collections.Count) * 30;
                        }
                        else
                        {
                            width = 0;
                        }
                        collection.LangWidth = width;
                    }
                }
            }));

        public static readonly DependencyProperty LangWidthProperty =
            DependencyProperty.Register("LangWidth", typeof(double), typeof(ChangeLangMenuWidthBehavior), new PropertyMetadata(0d, (sender, e) =>
            {
                // TargetElement is written only when LangWidth changes, so a TargetElement
                // assigned after the last change keeps its own size until the count changes again.
                if (e.OldValue != e.NewValue)
                {
                    var ion = sender as ChangeLangMenuWidthBehavior;
                    if (ion.TargetElement != null)
                    {
                        ion.TargetElement.Width = double.Parse(e.NewValue.ToString());
                        // An element whose name contains "right" in any case gets a negative right
                        // margin, and any other element a negative left margin, equal to the width
                        // beyond 140. Width 300 gives -160 on that side, while width 0 gives +140.
                        if (ion.TargetElement.Name.ToLower().Contains("right"))
                            ion.TargetElement.Margin = new Thickness(0, 28, -(ion.TargetElement.Width - 140), 28);
                        else
                            ion.TargetElement.Margin = new Thickness(-(ion.TargetElement.Width - 140), 28, 0, 28);
                    }
                }
            }));

        public static readonly DependencyProperty TargetElementProperty =
           DependencyProperty.Register("TargetElement", typeof(FrameworkElement), typeof(ChangeLangMenuWidthBehavior), new PropertyMetadata(null));


        private NotifyCollectionChangedEventHandler collectionChangedHandler;

        protected override void OnAttached()
        {
            base.OnAttached();
            // Removing before adding keeps the handler subscribed exactly once even if it is
            // already attached.
            if (Collections != null && collectionChangedHandler != null)
            {
                Collections.CollectionChanged -= collectionChangedHandler;
                Collections.CollectionChanged += collectionChangedHandler;
            }
        }

        protected override void OnDetaching()
        {
            if (Collections != null && collectionChangedHandler != null)
                Collections.CollectionChanged -= collectionChangedHandler;
            base.OnDetaching();
        }

        public ObservableCollection<FlagInfoVModel> Collections
        {
            get { return (ObservableCollection<FlagInfoVModel>)GetValue(CollectionsProperty); }
            set { SetValue(CollectionsProperty, value); }
        }

        public double LangWidth
        {
            get { return (double)GetValue(LangWidthProperty); }
            set { SetValue(LangWidthProperty, value); }
        }

        public FrameworkElement TargetElement
        {
            get { return (FrameworkElement)GetValue(TargetElementProperty); }
            set { SetValue(TargetElementProperty, value); }
        }
    }
}

/*
 * Stand-in for System.Windows.Interactivity's BehaviorCollection (the Blend SDK is not served by any
 * registry): the behaviours of one element; adding one attaches it to the element, removing detaches it.
 * It is the value of the element's Behaviors property, so its behaviours take the element as their
 * inheritance context (bindings on them work as on the element).
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject owner;
        private readonly List<Behavior> attached = new List<Behavior>();

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var behavior in attached.ToArray())
            {
                if (!Contains(behavior))
                {
                    behavior.Detach();
                    attached.Remove(behavior);
                }
            }
            foreach (var behavior in this)
            {
                if (!attached.Contains(behavior))
                {
                    behavior.Attach(owner);
                    attached.Add(behavior);
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection(owner);
        }
    }
}

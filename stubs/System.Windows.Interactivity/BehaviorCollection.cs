/*
 * Stand-in for System.Windows.Interactivity's BehaviorCollection (the Blend SDK is not served by any
 * registry): the behaviours of one element; adding one attaches it to the element, removing detaches it.
 */
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
    public sealed class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            item.Attach(owner);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, Behavior item)
        {
            this[index].Detach();
            item.Attach(owner);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var behavior in this)
                behavior.Detach();
            base.ClearItems();
        }
    }
}

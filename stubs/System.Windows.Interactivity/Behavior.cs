/*
 * Stand-in for System.Windows.Interactivity's Behavior and Behavior<T> (the Blend SDK is not served
 * by any registry): logic attached to one element; OnAttached hooks it up, OnDetaching lets go.
 * A behaviour is a Freezable in its element's Behaviors collection, so bindings on its properties
 * find the element's data context and ancestors.
 */
using System.Windows.Media.Animation;

namespace System.Windows.Interactivity
{
    /// <summary>The untyped base, so that one collection holds the behaviours of any element type.</summary>
    public abstract class Behavior : Animatable
    {
        private readonly Type associatedType;

        internal Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        /// <summary>Attaches to the element and runs OnAttached; a behaviour serves one element at a time.</summary>
        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == AssociatedObject)
                return;
            if (AssociatedObject != null)
                throw new InvalidOperationException(GetType().Name + " is already attached to another element.");
            if (dependencyObject != null && !associatedType.IsInstanceOfType(dependencyObject))
                throw new InvalidOperationException(GetType().Name + " can only be attached to a " + associatedType.Name + ".");
            AssociatedObject = dependencyObject;
            if (dependencyObject != null)
                OnAttached();
        }

        /// <summary>Runs OnDetaching and lets go of the element.</summary>
        public void Detach()
        {
            if (AssociatedObject == null)
                return;
            OnDetaching();
            AssociatedObject = null;
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    public abstract class Behavior<T> : Behavior
        where T : DependencyObject
    {
        protected Behavior()
            : base(typeof(T))
        {
        }

        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }
}

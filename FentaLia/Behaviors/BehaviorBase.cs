/*
 * Generic Xamarin.Forms behavior base that records the view it is attached to and keeps the
 * behavior's own BindingContext equal to that view's, so bindings on a subclass resolve against
 * the same data as the view. Attaching copies the context and subscribes to changes; detaching
 * unsubscribes and clears the reference.
 */
using System;

namespace FentaLia.Behaviors
{
    using Xamarin.Forms;

    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {
        // Property
        public T AssociatedObject { get; private set; }

        // Life-Cycle
        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);

            AssociatedObject = bindable;

            // A null context is not copied here; the behavior keeps its own until the view's
            // context changes.
            if (bindable.BindingContext != null)
            {
                BindingContext = bindable.BindingContext;
            }

            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);

            // Unsubscribe before clearing, because the handler reads AssociatedObject.
            bindable.BindingContextChanged -= OnBindingContextChanged;

            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            BindingContext = AssociatedObject.BindingContext;
        }
    }
}

// Stand-in for Xamarin.Forms.Platform.Android's renderers: Android views that draw Forms elements.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; private set; }

        public TElement OldElement { get; private set; }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        global::Android.Views.View View { get; }

        void SetElement(VisualElement element);
    }

    // the renderer is the container view of its element; effects get it as their Container
    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        global::Android.Views.View IVisualElementRenderer.View => this;

        /// <summary>
        /// A wrong element type fails this cast with InvalidCastException; Xamarin.Forms checks the
        /// type and throws ArgumentException.
        /// </summary>
        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
                oldElement.EffectControlProvider = null;
            }
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
                element.EffectControlProvider = this;
            }
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
                OnRegisterEffect(platformEffect);
        }

        protected virtual void OnRegisterEffect(PlatformEffect effect)
        {
            effect.SetContainer(this);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : Xamarin.Forms.View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default;

        /// <summary>
        /// Only adds the view; Xamarin.Forms also removes a previous control from the container.
        /// </summary>
        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);
            effect.SetControl(Control);
        }
    }

    // renders an element no exported renderer claims: a plain container
    sealed class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(Context context) : base(context)
        {
        }
    }

    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    // Entry and Editor show their text in a FormsEditText (the real platform's EntryRendererBase/EditorRendererBase)
    public abstract class InputViewRenderer<TElement> : ViewRenderer<TElement, FormsEditText> where TElement : InputView
    {
        protected InputViewRenderer(Context context) : base(context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Text flows, and only to the EditText: typing into it does not update
            // Element.Text in this stub, unlike Xamarin.Forms' Entry and Editor renderers.
            if (e.PropertyName == InputView.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }
    }

    public class EntryRenderer : InputViewRenderer<Entry>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }
    }

    public class EditorRenderer : InputViewRenderer<Editor>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }
    }

    // the picker shows its selected item in an EditText, as Android's does
    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Unlike in Xamarin.Forms, touching this EditText opens no list of items.
        /// </summary>
        protected override EditText CreateNativeControl() => new EditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            UpdatePicker();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName || e.PropertyName == Picker.ItemsSourceProperty.PropertyName)
                UpdatePicker();
        }

        void UpdatePicker()
        {
            var index = Element.SelectedIndex;
            Control.Text = index >= 0 && index < Element.Items.Count ? Element.Items[index] : null;
        }
    }
}

/*
 * Button subclass adding a bindable string Tag, a plain Index and a LongClicked event; this class
 * never raises the event itself, only OnLongClicked does.
 */
using System;
using Xamarin.Forms;

namespace FentaLia.Controls
{
    public class ButtonCate : Button
    {
        public static readonly BindableProperty TagProperty = BindableProperty.Create("Tag", typeof(string), typeof(ButtonCate), null);
        public string Tag
        {
            get { return (string)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }
        public int Index { get; set; }
        public event EventHandler LongClicked;
        public virtual void OnLongClicked()
        {
            // With no subscribers nothing happens; the sender is this button, with empty args.
            if (LongClicked != null)
                LongClicked(this, EventArgs.Empty);
        }
    }
}

/*
 * Holds the text and look of a toast popup as bindable properties, and each setter raises a change
 * notification only when the new value differs from the stored one. The constructor sets a default
 * look, puts the message through its setter, and then lets an optional style replace every part of
 * that look.
 */
using FentaLia.Models;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    partial class PopupToastViewModel : BaseViewModel
    {
        private string message;
        private int toastWidthRequest;
        private int toastCornerRadius;

        public string Message
        {
            get => message;
            set
            {
                // Strings compare by value here, so assigning the same text again raises no
                // notification.
                if (message != value)
                {
                    message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        private Color toastBackgroundColor;
        public Color ToastBackgroundColor
        {
            get => toastBackgroundColor;
            set
            {
                // Color is compared by value, so assigning an equal color leaves bindings
                // untouched.
                if (toastBackgroundColor != value)
                {
                    toastBackgroundColor = value;
                    OnPropertyChanged("ToastBackgroundColor");
                }
            }
        }

        private Color toastBorderColor;
        public Color ToastBorderColor
        {
            get => toastBorderColor;
            set
            {
                if (toastBorderColor != value)
                {
                    toastBorderColor = value;
                    OnPropertyChanged("ToastBorderColor");
                }
            }
        }

        private Color toastTextColor;
        public Color ToastTextColor
        {
            get => toastTextColor;
            set
            {
                if (toastTextColor != value)
                {
                    toastTextColor = value;
                    OnPropertyChanged("ToastTextColor");
                }
            }
        }

        /// <summary>
        /// Starts at 160 unless a style supplies another value.
        /// </summary>
        public int ToastWidthRequest
        {
            get => toastWidthRequest;
            set
            {
                if (toastWidthRequest != value)
                {
                    toastWidthRequest = value;
                    OnPropertyChanged("ToastWidthRequest");
                }
            }
        }

        public int ToastCornerRadius
        {
            get => toastCornerRadius;
            set
            {
                if (toastCornerRadius != value)
                {
                    toastCornerRadius = value;
                    OnPropertyChanged("ToastCornerRadius");
                }
            }
        }

        /// <summary>
        /// Defaults are set on the fields directly, with no change notification, before any binding
        /// exists.
        /// </summary>
        public PopupToastViewModel(string message, PopToastStyle toastStyle)
        {
            toastBackgroundColor = Color.DimGray;
            toastBorderColor = Color.Gray;
            toastTextColor = Color.White;
            toastWidthRequest = 160;
            toastCornerRadius = 10;

            // This goes through the setter, unlike the defaults above. The field starts as null,
            // so "Saved" raises one notification, while null raises none.
            Message = message;
            // A given style replaces every default, including width and corner radius, so a style
            // whose values are left at zero yields a zero-width, square-cornered toast.
            if (toastStyle != null)
            {
                // Each style value runs through its setter and raises a notification only when it
                // differs from the default just set. For example, a CornerRadius of 10 raises
                // nothing, while 0 raises one.
                ToastCornerRadius = toastStyle.CornerRadius;
                ToastBackgroundColor = toastStyle.BackgroundColor;
                ToastBorderColor = toastStyle.BorderColor;
                ToastTextColor = toastStyle.TextColor;
                ToastWidthRequest = toastStyle.WidthRequest;
            }
        }
    }
}

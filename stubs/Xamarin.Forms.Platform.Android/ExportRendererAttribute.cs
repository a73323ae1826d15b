// Stand-in for Xamarin.Forms.ExportRendererAttribute of Xamarin.Forms.Platform.Android.
using System;

namespace Xamarin.Forms
{
    // renderer: the Forms element type; handler: the renderer type that draws it
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type renderer, Type handler) : base(renderer, handler)
        {
        }
    }
}

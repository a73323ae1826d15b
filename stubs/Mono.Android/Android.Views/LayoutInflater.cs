// Stand-in for Android.Views.LayoutInflater: builds views from the app's Resources/layout XML.
using System;
using System.IO;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root)
        {
            var name = AppResources.EntryName(resource) ?? throw new InvalidOperationException("Resource ID #0x" + resource.ToString("x") + " is not a layout");
            var view = Create(XDocument.Load(Path.Combine(AppResources.Directory, "layout", name + ".xml")).Root);
            root?.AddView(view);
            return root ?? view;
        }

        View Create(XElement element)
        {
            // A tag with no stub class becomes a plain View or ViewGroup, whereas Android throws
            // InflateException. Only android:id and android:text are applied below.
            var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName)
                ?? typeof(View).Assembly.GetType("Android.Views." + element.Name.LocalName)
                ?? (element.HasElements ? typeof(ViewGroup) : typeof(View));
            var view = (View)Activator.CreateInstance(type, context);

            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = AppResources.Identifier("id", id.Substring(id.IndexOf('/') + 1));

            var text = (string)element.Attribute(android + "text");
            if (text != null && view is Android.Widget.TextView textView)
                textView.InitText(text.StartsWith("@string/") ? AppResources.GetString(text.Substring(8)) : text);

            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }
    }
}

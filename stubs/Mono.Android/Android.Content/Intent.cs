// Stand-in for Android.Content.Intent: an explicit intent (target activity and its extras).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        Type component;
        string className;

        public Intent(Context packageContext, Type type)
        {
            // The context is ignored here, whereas Android takes the component's package name from
            // it.
            component = type;
        }

        public Intent()
        {
        }

        public Intent SetClassName(string packageName, string className)
        {
            // The package name is dropped here, whereas Android keeps it in the component it sets.
            component = null;
            this.className = className;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;

        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var value) && value is int i ? i : defaultValue;

        // The activity class: the given type, or the one whose manifest name ([Activity(Name)]) or type name is the class name.
        internal Type ResolveComponent()
        {
            if (component == null && className != null)
            {
                component = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic)
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                    .FirstOrDefault(t => typeof(Android.App.Activity).IsAssignableFrom(t)
                        && (t.GetCustomAttribute<Android.App.ActivityAttribute>()?.Name ?? t.FullName) == className);
            }
            return component ?? throw new ActivityNotFoundException("Unable to find explicit activity class {" + className
                + "}; have you declared this activity in your AndroidManifest.xml?");
        }
    }

    public partial class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}

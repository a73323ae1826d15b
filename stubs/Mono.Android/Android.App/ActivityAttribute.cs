// Stand-in for Android.App.ActivityAttribute: an activity's manifest entry.
using System;
using Android.Content.PM;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public string Name { get; set; }

        public bool Exported { get; set; }

        public LaunchMode LaunchMode { get; set; }

        public bool MainLauncher { get; set; }
    }
}

// Stand-in for Android's ActivityThread: launches activities on the main thread, as the system does.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;

namespace Android.App
{
    public static class ActivityThread
    {
        // the running activities, the top one last
        static readonly List<Activity> activities = new List<Activity>();

        // Creates the intent's activity, gives it the intent and calls OnCreate(null); a SingleTop
        // activity already on top gets OnNewIntent instead. Call it on the main thread.
        public static Activity LaunchActivity(Intent intent)
        {
            var type = intent.ResolveComponent();
            Activity top;
            lock (activities)
                top = activities.Count > 0 ? activities[activities.Count - 1] : null;
            if (top != null && top.GetType() == type && type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == LaunchMode.SingleTop)
            {
                top.PerformNewIntent(intent);
                return top;
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            lock (activities)
                activities.Add(activity);
            activity.PerformCreate(null);
            return activity;
        }

        internal static void Finished(Activity activity)
        {
            lock (activities)
                activities.Remove(activity);
        }
    }
}

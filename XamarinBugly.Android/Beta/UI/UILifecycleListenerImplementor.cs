/*
 * Adapts the Java listener interface IUILifecycleListener to .NET events. A Java-visible
 * implementor receives six UI lifecycle callbacks (create, start, resume, pause, stop and destroy)
 * and raises the matching EventHandler field for each. Every callback carries the same three
 * values, a Context, a View and a Java object. These are wrapped unchanged in one EventArgs class
 * per callback, which exposes them as Context, View and Data. The implementor stores one sender
 * object when it is constructed and passes it to every handler, and __IsEmpty reports when none of
 * the six handler fields is set.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Com.Tencent.Bugly.Beta.UI {
    #region event args
    /// <summary>
    /// Holds the three onStart values exactly as given, including nulls. The fields are set only in
    /// the constructor, so the object does not change afterwards.
    /// </summary>
    public class StartEventArgs : System.EventArgs {
        private Context p0;
        private View p1;
        private Java.Lang.Object p2;

        public StartEventArgs (Context p0, View p1, Java.Lang.Object p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        public Context Context {
            get { return this.p0; }
        }
        public View View {
            get { return this.p1; }
        }
        public Java.Lang.Object Data {
            get { return this.p2; }
        }
    }
    /// <summary>
    /// The same three values, passed for onStop and exposed through the same three getters.
    /// </summary>
    public class StopEventArgs : System.EventArgs
    {
        private Context p0;
        private View p1;
        private Java.Lang.Object p2;

        public StopEventArgs(Context p0, View p1, Java.Lang.Object p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        public Context Context
        {
            get { return this.p0; }
        }
        public View View
        {
            get { return this.p1; }
        }
        public Java.Lang.Object Data
        {
            get { return this.p2; }
        }
    }
    /// <summary>
    /// Carries the onCreate arguments in the same order as StartEventArgs.
    /// </summary>
    public class CreateEventArgs : System.EventArgs {
        private Context p0;
        private View p1;
        private Java.Lang.Object p2;

        public CreateEventArgs (Context p0, View p1, Java.Lang.Object p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        public Context Context {
            get { return this.p0; }
        }
        public View View {
            get { return this.p1; }
        }
        public Java.Lang.Object Data {
            get { return this.p2; }
        }
    }
    /// <summary>
    /// Carries the onDestroy arguments in the same order as StartEventArgs.
    /// </summary>
    public class DestroyEventArgs : System.EventArgs {
        private Context p0;
        private View p1;
        private Java.Lang.Object p2;

        public DestroyEventArgs (Context p0, View p1, Java.Lang.Object p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        public Context Context {
            get { return this.p0; }
        }
        public View View {
            get { return this.p1; }
        }
        public Java.Lang.Object Data {
            get { return this.p2; }
        }
    }
    /// <summary>
    /// Carries the onPause arguments in the same order as StartEventArgs.
    /// </summary>
    public class PauseEventArgs : System.EventArgs {
        private Context p0;
        private View p1;
        private Java.Lang.Object p2;

        public PauseEventArgs (Context p0, View p1, Java.Lang.Object p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        public Context Context {
            get { return this.p0; }
        }
        public View View {
            get { return this.p1; }
        }
        public Java.Lang.Object Data {
            get { return this.p2; }
        }
    }
    /// <summary>
    /// Carries the onResume arguments in the same order as StartEventArgs.
    /// </summary>
    public class ResumeEventArgs : System.EventArgs {
        private Context p0;
        private View p1;
        private Java.Lang.Object p2;

        public ResumeEventArgs (Context p0, View p1, Java.Lang.Object p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        public Context Context {
            get { return this.p0; }
        }
        public View View {
            get { return this.p1; }
        }
        public Java.Lang.Object Data {
            get { return this.p2; }
        }
    }
    #endregion
    /// <summary>
    /// No DoNotGenerateAcw here, so a Java class is generated under this mono/ name. That lets Java
    /// code call into the managed methods below through the interface.
    /// </summary>
    [global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/ui/UILifecycleListenerImplementor")]
    internal sealed class IUILifecycleListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.UI.IUILifecycleListener {
        // event OnCreateHandler
        public EventHandler<CreateEventArgs> OnCreateHandler;
        
        // event OnDestroyHandler
        public EventHandler<DestroyEventArgs> OnDestroyHandler;
        
        // event OnPauseHandler
        public EventHandler<PauseEventArgs> OnPauseHandler;
        
        // event OnResumeHandler
        public EventHandler<ResumeEventArgs> OnResumeHandler;
        
        // event OnStartHandler
        public EventHandler<StartEventArgs> OnStartHandler;

        // event OnStopHandler
        public EventHandler<StopEventArgs> OnStopHandler;

        /// <summary>
        /// Object passed as the sender argument to every handler. It is fixed at construction.
        /// </summary>
        object sender;

        /// <summary>
        /// Allocates the Java object by class name before the base constructor runs, then hands its
        /// local reference to the base with TransferLocalRef.
        /// </summary>
        public IUILifecycleListenerImplementor (object sender)
            : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/ui/UILifecycleListenerImplementor", "()V"),
                global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            // Runs the Java no-argument constructor once the handle is bound, and only then stores
            // the sender.
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// Called from Java on create. An event args object is built only when a handler is
        /// attached, so nothing is allocated if no one listens.
        /// </summary>
        public void OnCreate (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
        {
            // Copying the delegate into a local means the null check and the call use the same
            // value, even if another thread removes the handler in between.
            var __h = OnCreateHandler;
            if (__h != null)
                __h (this.sender, new CreateEventArgs ( p0, p1, p2));
        }

        public void OnDestroy (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
        {
            var __h = OnDestroyHandler;
            if (__h != null)
                __h (this.sender, new DestroyEventArgs ( p0, p1, p2));
        }

        public void OnPause (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
        {
            var __h = OnPauseHandler;
            if (__h != null)
                __h (this.sender, new PauseEventArgs ( p0, p1, p2));
        }

        public void OnResume (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
        {
            var __h = OnResumeHandler;
            if (__h != null)
                __h (this.sender, new ResumeEventArgs ( p0, p1, p2));
        }

        /// <summary>
        /// Raises OnStartHandler with the three values in the order Java supplied them. The other
        /// five callbacks follow the same steps with their own handler field.
        /// </summary>
        public void OnStart (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
        {
            var __h = OnStartHandler;
            if (__h != null)
                __h (this.sender, new StartEventArgs (p0, p1, p2));
        }

        public void OnStop(global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
        {
            var __h = OnStopHandler;
            if (__h != null)
                __h(this.sender, new StopEventArgs(p0, p1, p2));
        }

        /// <summary>
        /// Returns true only when all six handler fields are null. Any single attached handler
        /// makes it false. A null value throws, because the method reads fields from it.
        /// </summary>
        internal static bool __IsEmpty (IUILifecycleListenerImplementor value)
        {
            return value.OnCreateHandler == null && value.OnDestroyHandler == null && value.OnPauseHandler == null && value.OnResumeHandler == null && value.OnStartHandler == null && value.OnStopHandler == null;
        }
    }
}

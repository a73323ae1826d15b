// Stand-in for Android.OS.Handler: posts work to a Looper's queue.
using System;

namespace Android.OS
{
    public partial class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper)
        {
            this.looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public bool Post(Action action) => looper.Enqueue(action, 0);

        public bool PostDelayed(Action action, long delayMillis) => looper.Enqueue(action, delayMillis);
    }
}

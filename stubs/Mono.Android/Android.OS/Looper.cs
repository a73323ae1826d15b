// Stand-in for Android.OS.Looper: a thread's message queue, run by Loop() until Quit().
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        [ThreadStatic]
        static Looper myLooper;

        static volatile Looper mainLooper;

        // pending work, ordered by due time, then by posting order
        readonly SortedList<(long due, long seq), Action> queue = new SortedList<(long, long), Action>();
        long seq;
        bool quitting;

        Looper()
        {
        }

        public static Looper MainLooper => mainLooper;

        public static Looper MyLooper() => myLooper;

        // Makes the calling thread the main thread: its Looper becomes MainLooper and, as on Android,
        // the thread gets a SynchronizationContext that posts to it (so awaits resume on it).
        public static void PrepareMainLooper()
        {
            // A second call silently replaces the main looper, whereas Android throws
            // IllegalStateException when the main Looper is already prepared.
            var looper = new Looper();
            myLooper = looper;
            mainLooper = looper;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(looper));
        }

        // Runs the calling thread's queue until Quit().
        public static void Loop()
        {
            var me = myLooper ?? throw new InvalidOperationException("No Looper; Looper.prepare() wasn't called on this thread.");
            while (true)
            {
                Action action;
                lock (me.queue)
                {
                    while (true)
                    {
                        if (me.quitting)
                            return;
                        if (me.queue.Count > 0)
                        {
                            var wait = me.queue.Keys[0].due - Environment.TickCount64;
                            if (wait <= 0)
                                break;
                            Monitor.Wait(me.queue, (int)Math.Min(wait, int.MaxValue));
                        }
                        else
                        {
                            Monitor.Wait(me.queue);
                        }
                    }
                    action = me.queue.Values[0];
                    me.queue.RemoveAt(0);
                }
                action();
            }
        }

        public void Quit()
        {
            // The main looper quits here too, whereas Android throws IllegalStateException because
            // the main thread is not allowed to quit.
            lock (queue)
            {
                quitting = true;
                queue.Clear();
                Monitor.PulseAll(queue);
            }
        }

        internal bool Enqueue(Action action, long delayMillis)
        {
            lock (queue)
            {
                if (quitting)
                    return false;
                queue.Add((Environment.TickCount64 + Math.Max(delayMillis, 0), seq++), action);
                Monitor.PulseAll(queue);
                return true;
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                looper.Enqueue(() => d(state), 0);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (myLooper == looper)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                Exception error = null;
                looper.Enqueue(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, 0);
                done.Wait();
                if (error != null)
                    throw error;
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}

// Stand-in for Android (Mono.Android): Android.OS Bundle and the main thread's message loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public string GetString(string key)
        {
            return _values.TryGetValue(key, out var value) ? value as string : null;
        }

        public void PutString(string key, string value)
        {
            _values[key] = value;
        }
    }

    /// <summary>
    /// The main thread's message queue: UI work posted from any thread runs in order on the thread that
    /// called Loop, which also carries a synchronization context so that awaits there resume there.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private System.Threading.Thread _thread;

        public static Looper MainLooper { get; private set; }

        /// <summary>
        /// Raised on the main thread each time its queue has run empty.
        /// </summary>
        internal static event Action Idle;

        public static void PrepareMainLooper()
        {
            MainLooper = new Looper { _thread = System.Threading.Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(MainLooper));
        }

        /// <summary>
        /// Runs posted work until Quit. An exception from posted work ends the loop, as an uncaught
        /// exception on the main thread ends an Android app.
        /// </summary>
        public static void Loop()
        {
            var looper = MainLooper;
            foreach (var action in looper._queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                    if (looper._queue.Count == 0)
                    {
                        Idle?.Invoke();
                    }
                }
                catch (Exception ex)
                {
                    Util.Log.Error("AndroidRuntime", "FATAL EXCEPTION: main\n" + ex);
                    throw;
                }
            }
        }

        public void Quit()
        {
            _queue.CompleteAdding();
        }

        internal bool IsCurrentThread => System.Threading.Thread.CurrentThread == _thread;

        internal void Post(Action action)
        {
            if (!_queue.IsAddingCompleted)
            {
                _queue.Add(action);
            }
        }

        /// <summary>
        /// Runs the action now when on the main thread (or when no main loop exists), else queues it.
        /// </summary>
        internal static void RunOnMainThread(Action action)
        {
            var looper = MainLooper;
            if (looper == null || looper.IsCurrentThread)
            {
                action();
            }
            else
            {
                looper.Post(action);
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _looper.Post(() => d(state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}

// Stand-in for Mono.Android (Android.OS.Looper): the main looper is a queue of actions, timed by due time,
// run one after another by the single UI thread that AndroidHost owns.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly object _mainLock = new object();
        private static Looper _mainLooper;

        private readonly object _lock = new object();
        private readonly List<Entry> _queue = new List<Entry>();
        private readonly Thread _thread;
        private readonly LooperSynchronizationContext _synchronizationContext;
        private bool _busy;
        private int _pendingOperations;

        private Looper()
        {
            _thread = new Thread(Loop);
            _thread.IsBackground = true;
            _thread.Name = "main";
            _synchronizationContext = new LooperSynchronizationContext(this);
        }

        /// <summary>
        /// The main looper is made on first use and runs on a new background thread named "main",
        /// not on the process's first thread as in Android.
        /// </summary>
        public static Looper MainLooper
        {
            get
            {
                lock (_mainLock)
                {
                    if (_mainLooper == null)
                    {
                        _mainLooper = new Looper();
                        _mainLooper._thread.Start();
                    }
                    return _mainLooper;
                }
            }
        }

        /// <summary>
        /// The main looper is the only one there is, because Prepare does not exist. Every other
        /// thread gets null here, even where Android would have prepared a looper for it.
        /// </summary>
        public static Looper MyLooper()
        {
            var main = MainLooper;
            return Thread.CurrentThread == main._thread ? main : null;
        }

        public bool IsCurrentThread
        {
            get { return Thread.CurrentThread == _thread; }
        }

        internal void Enqueue(Action action, long delayMillis)
        {
            lock (_lock)
            {
                var due = System.Environment.TickCount64 + Math.Max(0, delayMillis);
                var entry = new Entry { Due = due, Action = action };
                var index = _queue.FindIndex(e => e.Due > due);
                _queue.Insert(index < 0 ? _queue.Count : index, entry);
                Monitor.PulseAll(_lock);
            }
        }

        internal void OperationStarted()
        {
            lock (_lock)
            {
                _pendingOperations++;
            }
        }

        internal void OperationCompleted()
        {
            lock (_lock)
            {
                _pendingOperations--;
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Waits until nothing runs on the UI thread, no queued action comes due before the deadline
        /// and (when operations is true) no async void method started on the UI thread is still running. False on timeout.
        /// </summary>
        internal bool WaitIdle(int maxMillis, bool operations = true)
        {
            var deadline = System.Environment.TickCount64 + maxMillis;
            lock (_lock)
            {
                while (true)
                {
                    var now = System.Environment.TickCount64;
                    var dueSoon = _queue.Count > 0 && _queue[0].Due <= deadline;
                    if (!_busy && !dueSoon && (!operations || _pendingOperations <= 0))
                    {
                        return true;
                    }
                    if (now >= deadline)
                    {
                        return false;
                    }
                    Monitor.Wait(_lock, (int)Math.Min(50, deadline - now));
                }
            }
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(_synchronizationContext);
            while (true)
            {
                Entry entry;
                lock (_lock)
                {
                    while (true)
                    {
                        var now = System.Environment.TickCount64;
                        if (_queue.Count > 0 && _queue[0].Due <= now)
                        {
                            entry = _queue[0];
                            _queue.RemoveAt(0);
                            _busy = true;
                            break;
                        }
                        var wait = _queue.Count > 0 ? (int)Math.Min(1000, _queue[0].Due - now) : 1000;
                        Monitor.Wait(_lock, Math.Max(1, wait));
                    }
                }
                try
                {
                    entry.Action();
                }
                catch (Exception ex)
                {
                    // An exception thrown by a queued action is reported and the loop goes on to
                    // the next entry. On Android, an uncaught exception on the main looper ends
                    // the process.
                    Android.App.AndroidHost.ReportUncaught(ex);
                }
                finally
                {
                    lock (_lock)
                    {
                        _busy = false;
                        Monitor.PulseAll(_lock);
                    }
                }
            }
        }

        private class Entry
        {
            public long Due;
            public Action Action;
        }
    }

    /// <summary>
    /// Posts continuations to the looper (as Xamarin's UI synchronization context does) and counts running async void methods.
    /// </summary>
    internal sealed class LooperSynchronizationContext : SynchronizationContext
    {
        private readonly Looper _looper;

        public LooperSynchronizationContext(Looper looper)
        {
            _looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _looper.Enqueue(() => d(state), 0);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _looper.Enqueue(() =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, 0);
                done.Wait();
            }
            if (error != null)
            {
                throw error;
            }
        }

        public override void OperationStarted()
        {
            _looper.OperationStarted();
        }

        public override void OperationCompleted()
        {
            _looper.OperationCompleted();
        }
    }
}

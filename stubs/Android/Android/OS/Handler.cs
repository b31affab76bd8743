// Stand-in for Mono.Android (Android.OS.Handler): posts actions, now or after a delay, to a looper's queue.
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        private readonly Looper _looper;

        public Handler()
            : this(Looper.MyLooper() ?? Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            _looper = looper;
        }

        public Looper Looper
        {
            get { return _looper; }
        }

        public bool Post(Action action)
        {
            _looper.Enqueue(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.Enqueue(action, delayMillis);
            return true;
        }

        public void RemoveCallbacks(Action action)
        {
            _looper.Remove(action);
        }
    }
}

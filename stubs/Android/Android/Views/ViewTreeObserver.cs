// Stand-in for Mono.Android (Android.Views.ViewTreeObserver): global-layout listeners are told once
// the UI thread has laid the views out, i.e. after the work queued now has run.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views
{
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        private readonly List<IOnGlobalLayoutListener> _listeners = new List<IOnGlobalLayoutListener>();

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            _listeners.Add(listener);
            // Adding queues a dispatch here; Android tells a new listener only at the next layout
            // pass.
            RequestGlobalLayout();
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            _listeners.Remove(listener);
        }

        /// <summary>Tells the listeners on the UI thread, as a layout pass does.</summary>
        public void RequestGlobalLayout()
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(DispatchOnGlobalLayout);
        }

        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in _listeners.ToArray())
            {
                listener.OnGlobalLayout();
            }
        }

        public interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout();
        }
    }
}

// Stand-in for the Android support library (Android.Support.V4.App.Fragment): a part of an activity with its own
// view and lifecycle; its FragmentManager moves it through the states of the host (OnAttach, OnCreate, OnCreateView,
// OnViewCreated, OnActivityCreated, OnStart, OnResume / OnPause, OnStop, OnDestroyView, OnDestroy, OnDetach).
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal enum FragmentState
        {
            Initializing,
            Created,
            ActivityCreated,
            Started,
            Resumed,
        }

        private FragmentManager _childFragmentManager;

        public Fragment()
        {
        }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal FragmentState State { get; set; }

        internal int ContainerId { get; set; }

        internal ViewGroup Container { get; set; }

        internal bool Added { get; set; }

        public FragmentActivity Activity { get; internal set; }

        public Android.Views.View View { get; internal set; }

        public Fragment ParentFragment { get; internal set; }

        public FragmentManager FragmentManager { get; internal set; }

        public string Tag { get; internal set; }

        public bool IsAdded
        {
            get { return Activity != null && Added; }
        }

        public bool IsVisible
        {
            // This checks only added, view and view visibility; the support library also requires
            // the fragment not to be hidden and the view to be attached to a window.
            get { return IsAdded && View != null && View.Visibility == ViewStates.Visible; }
        }

        public FragmentManager ChildFragmentManager
        {
            get { return _childFragmentManager ?? (_childFragmentManager = new FragmentManager(Activity, this)); }
        }

        internal FragmentManager ChildFragmentManagerOrNull
        {
            get { return _childFragmentManager; }
        }

        public void StartActivity(Intent intent)
        {
            // With no activity this throws NullReferenceException; the support library throws
            // IllegalStateException saying the fragment is not attached.
            Activity.StartActivity(intent);
        }

        #region Lifecycle

        public virtual void OnAttach(Android.App.Activity activity)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>The inflater handed to OnCreateView (a dialog fragment creates its dialog here).</summary>
        internal virtual LayoutInflater GetLayoutInflaterInternal(Bundle savedInstanceState)
        {
            return LayoutInflater.From(Activity);
        }

        #endregion
    }
}

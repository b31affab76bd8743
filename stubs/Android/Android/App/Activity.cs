// Stand-in for Mono.Android (Android.App.Activity): a screen whose lifecycle AndroidHost runs as Android does
// (OnCreate, OnStart, OnResume / OnPause, OnStop, OnDestroy, OnNewIntent, results), with a content view
// inflated from a layout, and StartActivity / Finish / the back key through the host.
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// The Perform methods run a callback and then set State, which AndroidHost reads to choose the
    /// next step. FindViewById searches only the content frame, which is made on first use. Finish
    /// sets IsFinishing at once, so a second call is ignored while the host's removal is still
    /// posted.
    /// </summary>
    public class Activity : ContextWrapper
    {
        /// <summary>android:id/content, the id of the frame that holds the content view.</summary>
        internal const int ContentId = 0x01020002;

        internal enum LifecycleState
        {
            Initialized,
            Created,
            Started,
            Resumed,
            Paused,
            Stopped,
            Destroyed,
        }

        private FrameLayout _contentParent;
        private string _title;
        private Result _resultCode = Result.Canceled;
        private Intent _resultData;

        public Activity()
        {
        }

        protected Activity(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        internal LifecycleState State { get; set; }

        internal Activity ResultTo { get; set; }

        internal int RequestCode { get; set; }

        /// <summary>Started with ActivityFlags.NoHistory.</summary>
        internal bool NoHistory { get; set; }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed
        {
            get { return State == LifecycleState.Destroyed; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public string Title
        {
            get
            {
                if (_title == null)
                {
                    var attribute = (ActivityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute));
                    return attribute == null ? null : attribute.Label;
                }
                return _title;
            }
            set { _title = value; }
        }

        internal FrameLayout ContentParent
        {
            get
            {
                if (_contentParent == null)
                {
                    _contentParent = new FrameLayout(this);
                    _contentParent.Id = ContentId;
                }
                return _contentParent;
            }
        }

        #region Lifecycle

        /// <summary>
        /// Android throws SuperNotCalledException when an override skips the base OnCreate; these
        /// empty bases check nothing, and no other lifecycle base here checks either.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            State = LifecycleState.Created;
        }

        internal void PerformStart(bool restart)
        {
            if (restart)
            {
                OnRestart();
            }
            OnStart();
            State = LifecycleState.Started;
        }

        internal void PerformResume()
        {
            OnResume();
            State = LifecycleState.Resumed;
        }

        internal void PerformPause()
        {
            OnPause();
            State = LifecycleState.Paused;
        }

        internal void PerformStop()
        {
            OnStop();
            State = LifecycleState.Stopped;
        }

        internal void PerformDestroy()
        {
            OnDestroy();
            State = LifecycleState.Destroyed;
        }

        internal void PerformNewIntent(Intent intent)
        {
            OnNewIntent(intent);
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        internal Result ResultCode
        {
            get { return _resultCode; }
        }

        internal Intent ResultData
        {
            get { return _resultData; }
        }

        internal void MarkFinishing()
        {
            IsFinishing = true;
        }

        #endregion

        #region Content

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            ContentParent.RemoveAllViews();
            ContentParent.AddView(view);
        }

        public virtual View FindViewById(int id)
        {
            return ContentParent.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        #endregion

        #region Navigation

        public override void StartActivity(Intent intent)
        {
            AndroidHost.StartActivity(intent, this, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            AndroidHost.StartActivity(intent, this, requestCode);
        }

        public virtual void Finish()
        {
            if (IsFinishing)
            {
                return;
            }
            IsFinishing = true;
            AndroidHost.Finish(this);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(action);
            }
        }

        #endregion
    }
}

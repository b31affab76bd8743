// Stand-in for the Android system side (ActivityManager, window manager, the main thread): starts activities named by
// intents on the UI thread and runs their lifecycle, keeps the back stack of activities and the open dialogs,
// records intents meant for other apps, and lets the device wait until the app is idle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    /// <summary>
    /// Every start and finish is posted to the main looper, so the back stack changes only on the
    /// UI thread; the lock guards reads from other threads, which get copies. DoStart pauses the
    /// old top, creates and resumes the new activity, then stops those below unless its theme
    /// counts as translucent. DoFinish pauses the finishing activity, delivers its result, resumes
    /// the one below, then stops and destroys it. Resume, Pause, Stop and Destroy step through
    /// whatever stages are still missing from the recorded State.
    /// </summary>
    public static class AndroidHost
    {
        private static readonly object _lock = new object();
        private static readonly List<Activity> _activities = new List<Activity>();
        private static readonly List<Dialog> _dialogs = new List<Dialog>();
        private static readonly List<Intent> _sentIntents = new List<Intent>();
        private static readonly PackageManager _packageManager = new PackageManager();
        private static string _manifestPath;

        /// <summary>AndroidManifest.xml; default: beside (or in Properties/ beside) Resources.ResourceDirectory.</summary>
        public static string ManifestPath
        {
            get
            {
                if (_manifestPath == null && Android.Content.Res.Resources.ResourceDirectory != null)
                {
                    var project = Path.GetDirectoryName(Android.Content.Res.Resources.ResourceDirectory.TrimEnd('/', '\\'));
                    var beside = Path.Combine(project, "AndroidManifest.xml");
                    var properties = Path.Combine(project, "Properties", "AndroidManifest.xml");
                    return File.Exists(beside) ? beside : properties;
                }
                return _manifestPath;
            }
            set { _manifestPath = value; }
        }

        public static PackageManager PackageManager
        {
            get { return _packageManager; }
        }

        /// <summary>The activities from the bottom of the back stack to the top.</summary>
        public static IReadOnlyList<Activity> Activities
        {
            get
            {
                lock (_lock)
                {
                    return _activities.ToArray();
                }
            }
        }

        public static Activity TopActivity
        {
            get
            {
                lock (_lock)
                {
                    return _activities.LastOrDefault();
                }
            }
        }

        /// <summary>The dialogs on screen, in the order they were shown.</summary>
        public static IReadOnlyList<Dialog> Dialogs
        {
            get
            {
                lock (_lock)
                {
                    return _dialogs.ToArray();
                }
            }
        }

        /// <summary>Intents that other apps of the device took (actions, settings, share targets), in order.</summary>
        public static IReadOnlyList<Intent> SentIntents
        {
            get
            {
                lock (_lock)
                {
                    return _sentIntents.ToArray();
                }
            }
        }

        /// <summary>The last exception that escaped a piece of UI work (Android would have ended the app).</summary>
        public static Exception LastUncaughtException { get; private set; }

        public static bool IsUiThread
        {
            get { return Looper.MainLooper.IsCurrentThread; }
        }

        /// <summary>Launches the app: starts mainActivity as the launcher does.</summary>
        public static void Start(Type mainActivity)
        {
            var intent = new Intent(Application.Context, mainActivity);
            intent.SetAction(Intent.ActionMain);
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }

        public static void StartActivity(Intent intent)
        {
            StartActivity(intent, null, -1);
        }

        /// <summary>The back key: the top dialog of the top activity gets it, else the top activity.</summary>
        public static void PressBack()
        {
            Post(() =>
            {
                var top = TopActivity;
                var dialog = Dialogs.LastOrDefault(d => d.OwnerActivity == null || d.OwnerActivity == top);
                if (dialog != null)
                {
                    dialog.DispatchBack();
                }
                else if (top != null)
                {
                    top.OnBackPressed();
                }
            });
        }

        /// <summary>Waits until no UI work is running or comes due within maxMs and no async void method of the UI thread runs.</summary>
        public static bool WaitIdle(int maxMs)
        {
            return Looper.MainLooper.WaitIdle(maxMs);
        }

        /// <summary>Waits until no UI work is running or comes due within maxMs; async void methods that await something do not count.</summary>
        public static bool WaitUiIdle(int maxMs)
        {
            return Looper.MainLooper.WaitIdle(maxMs, false);
        }

        public static void RunOnUiThreadAndWait(Action action)
        {
            RunOnUiThreadAndWait<object>(() =>
            {
                action();
                return null;
            });
        }

        public static T RunOnUiThreadAndWait<T>(Func<T> func)
        {
            if (IsUiThread)
            {
                return func();
            }
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
            {
                // A failure on the UI thread comes back wrapped, with the original as
                // InnerException; when already on the UI thread, func runs inline and its
                // exceptions pass through unwrapped.
                throw new InvalidOperationException(error.Message, error);
            }
            return result;
        }

        internal static void ReportUncaught(Exception ex)
        {
            LastUncaughtException = ex;
            Console.Error.WriteLine("E/AndroidRuntime: FATAL EXCEPTION: main");
            Console.Error.WriteLine(ex);
        }

        #region Activities

        internal static void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            var type = ActivityType(intent);
            if (type == null)
            {
                // Unlike Android, an intent without a component is never resolved to one of this
                // app's own activities: if the package manager finds any handler, a copy is only
                // recorded in SentIntents. With no handler, or a component naming no loadable
                // Activity type, the exception is thrown at once on the calling thread.
                if (intent.Component != null || _packageManager.QueryIntentActivities(intent, 0).Count == 0)
                {
                    throw new ActivityNotFoundException("No Activity found to handle " + intent);
                }
                lock (_lock)
                {
                    _sentIntents.Add(new Intent(intent));
                }
                return;
            }
            var copy = new Intent(intent);
            Post(() => DoStart(type, copy, caller, requestCode));
        }

        internal static void Finish(Activity activity)
        {
            Post(() => DoFinish(activity));
        }

        private static Type ActivityType(Intent intent)
        {
            var type = intent.ComponentType;
            if (type == null && intent.Component != null && intent.Component.ClassName != null)
            {
                type = AppDomain.CurrentDomain.GetAssemblies()
                                .Select(a => a.GetType(intent.Component.ClassName))
                                .FirstOrDefault(t => t != null);
            }
            return type != null && typeof(Activity).IsAssignableFrom(type) && !type.IsAbstract ? type : null;
        }

        private static void DoStart(Type type, Intent intent, Activity caller, int requestCode)
        {
            var attribute = (ActivityAttribute)Attribute.GetCustomAttribute(type, typeof(ActivityAttribute));
            var singleTop = (intent.Flags & ActivityFlags.SingleTop) != 0 || (attribute != null && attribute.LaunchMode == LaunchMode.SingleTop);
            var top = TopActivity;

            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Activities.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null)
                {
                    foreach (var above in Activities.Reverse().TakeWhile(a => a != existing))
                    {
                        Remove(above);
                    }
                    if (singleTop)
                    {
                        DeliverNewIntent(existing, intent);
                        return;
                    }
                    Remove(existing);
                    top = TopActivity;
                }
            }
            if (singleTop && top != null && top.GetType() == type && !top.IsFinishing)
            {
                DeliverNewIntent(top, intent);
                return;
            }
            var cleared = (intent.Flags & (ActivityFlags.NewTask | ActivityFlags.ClearTask)) == (ActivityFlags.NewTask | ActivityFlags.ClearTask)
                              ? Activities.ToList()
                              : new List<Activity>();

            if (top != null)
            {
                Pause(top);
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Attach(Application.Context);
            activity.Intent = intent;
            activity.ResultTo = requestCode >= 0 ? caller : null;
            activity.RequestCode = requestCode;
            if ((intent.Flags & ActivityFlags.NoHistory) != 0)
            {
                activity.NoHistory = true;
            }
            lock (_lock)
            {
                _activities.Add(activity);
            }
            // OnCreate always gets a null bundle here: unlike Android, nothing saves an activity's
            // state and recreates it.
            activity.PerformCreate(null);
            if (!activity.IsFinishing)
            {
                Resume(activity);
            }
            if (activity.IsFinishing)
            {
                return;
            }
            // A translucent activity (a dialog) leaves the ones below visible: they stay paused, not stopped.
            if (top != null && !top.IsDestroyed && !IsTranslucent(type))
            {
                foreach (var below in Activities.Where(a => a != activity && a != top).ToList())
                {
                    Stop(below);
                }
                if (IsNoHistory(top))
                {
                    top.MarkFinishing();
                    Remove(top);
                }
                else
                {
                    Stop(top);
                }
            }
            foreach (var old in cleared)
            {
                old.MarkFinishing();
                Remove(old);
            }
        }

        private static void DoFinish(Activity activity)
        {
            if (activity.IsDestroyed || !Activities.Contains(activity))
            {
                return;
            }
            var wasTop = TopActivity == activity;
            Pause(activity);
            lock (_lock)
            {
                _activities.Remove(activity);
            }
            if (activity.ResultTo != null && !activity.ResultTo.IsDestroyed)
            {
                activity.ResultTo.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
            }
            var below = TopActivity;
            if (wasTop && below != null)
            {
                Resume(below);
            }
            Stop(activity);
            Destroy(activity);
        }

        private static bool IsTranslucent(Type type)
        {
            var attribute = (ActivityAttribute)Attribute.GetCustomAttribute(type, typeof(ActivityAttribute));
            // Android decides translucency from the theme's windowIsTranslucent attribute; here
            // only a Theme name containing "Translucent" counts.
            return attribute != null && attribute.Theme != null && attribute.Theme.Contains("Translucent");
        }

        private static bool IsNoHistory(Activity activity)
        {
            var attribute = (ActivityAttribute)Attribute.GetCustomAttribute(activity.GetType(), typeof(ActivityAttribute));
            return activity.NoHistory || (attribute != null && attribute.NoHistory);
        }

        private static void DeliverNewIntent(Activity activity, Intent intent)
        {
            Pause(activity);
            activity.PerformNewIntent(intent);
            Resume(activity);
        }

        private static void Remove(Activity activity)
        {
            lock (_lock)
            {
                _activities.Remove(activity);
            }
            Stop(activity);
            Destroy(activity);
        }

        private static void Resume(Activity activity)
        {
            switch (activity.State)
            {
                case Activity.LifecycleState.Created:
                    activity.PerformStart(false);
                    break;
                case Activity.LifecycleState.Stopped:
                    activity.PerformStart(true);
                    break;
            }
            if (!activity.IsFinishing && (activity.State == Activity.LifecycleState.Started || activity.State == Activity.LifecycleState.Paused))
            {
                activity.PerformResume();
            }
        }

        private static void Pause(Activity activity)
        {
            if (activity.State == Activity.LifecycleState.Resumed)
            {
                activity.PerformPause();
            }
        }

        private static void Stop(Activity activity)
        {
            Pause(activity);
            if (activity.State == Activity.LifecycleState.Started || activity.State == Activity.LifecycleState.Paused)
            {
                activity.PerformStop();
            }
        }

        private static void Destroy(Activity activity)
        {
            Stop(activity);
            if (activity.State == Activity.LifecycleState.Destroyed)
            {
                return;
            }
            foreach (var dialog in Dialogs.Where(d => d.OwnerActivity == activity))
            {
                dialog.Dismiss();
            }
            activity.PerformDestroy();
        }

        #endregion

        #region Dialogs

        internal static void DialogShown(Dialog dialog)
        {
            lock (_lock)
            {
                _dialogs.Remove(dialog);
                _dialogs.Add(dialog);
            }
        }

        internal static void DialogHidden(Dialog dialog)
        {
            lock (_lock)
            {
                _dialogs.Remove(dialog);
            }
        }

        #endregion

        private static void Post(Action action)
        {
            new Handler(Looper.MainLooper).Post(action);
        }
    }
}

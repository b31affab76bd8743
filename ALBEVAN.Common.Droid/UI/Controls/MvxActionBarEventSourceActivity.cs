/*
 * Wraps an ActionBarActivity so that its lifecycle callbacks, activity results and instance-state
 * saves are also published as .NET events. Binding code can then observe the activity without
 * subclassing it. Callbacks that bring the activity up raise their event after the base call.
 * Those that take it down raise theirs before, so listeners see the activity in its earlier state.
 * Creation raises two events, one on each side of the base call.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using ActionBarActivity = Android.Support.V7.App.ActionBarActivity;

namespace ALBEVAN.Common.Droid.UI.Controls
{
	public abstract class MvxActionBarEventSourceActivity : ActionBarActivity, IMvxEventSourceActivity, IMvxDisposeSource
	{
		protected MvxActionBarEventSourceActivity() : base()
		{
		}

		protected override void OnCreate(Bundle bundle)
		{
			// Raised before base.OnCreate so listeners run ahead of the activity's own creation;
			// CreateCalled follows it.
			CreateWillBeCalled.Raise(this, bundle);
			base.OnCreate(bundle);
			CreateCalled.Raise(this, bundle);
		}

		protected override void OnDestroy()
		{
			DestroyCalled.Raise(this);
			base.OnDestroy();
		}

		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);
			NewIntentCalled.Raise(this, intent);
		}

		protected override void OnResume()
		{
			base.OnResume();
			ResumeCalled.Raise(this);
		}

		protected override void OnPause()
		{
			// Pause listeners run while the activity is still resumed.
			PauseCalled.Raise(this);
			base.OnPause();
		}

		protected override void OnStart()
		{
			base.OnStart();
			StartCalled.Raise(this);
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			RestartCalled.Raise(this);
		}

		protected override void OnStop()
		{
			StopCalled.Raise(this);
			base.OnStop();
		}

		public override void StartActivityForResult(Intent intent, int requestCode)
		{
			// Listeners hear of the request before the base call starts the other activity.
			StartActivityForResultCalled.Raise(this, new MvxStartActivityForResultParameters(intent, requestCode));
			base.StartActivityForResult(intent, requestCode);
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
			ActivityResultCalled.Raise(this, new MvxActivityResultParameters(requestCode, resultCode, data));
			base.OnActivityResult(requestCode, resultCode, data);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			SaveInstanceStateCalled.Raise(this, outState);
			base.OnSaveInstanceState(outState);
		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose raises the event; a finalizer pass (disposing false) goes
			// straight to the base.
			if (disposing)
				DisposeCalled.Raise(this);

			base.Dispose(disposing);
		}

		#region IMvxActivityLifetime, IMvxEventSourceActivity

		public event EventHandler DisposeCalled;
		public event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;
		public event EventHandler<MvxValueEventArgs<Bundle>> CreateCalled;
		public event EventHandler DestroyCalled;
		public event EventHandler<MvxValueEventArgs<Intent>> NewIntentCalled;
		public event EventHandler ResumeCalled;
		public event EventHandler PauseCalled;
		public event EventHandler StartCalled;
		public event EventHandler RestartCalled;
		public event EventHandler StopCalled;
		public event EventHandler<MvxValueEventArgs<Bundle>> SaveInstanceStateCalled;

		public event EventHandler<MvxValueEventArgs<MvxStartActivityForResultParameters>> StartActivityForResultCalled;
		public event EventHandler<MvxValueEventArgs<MvxActivityResultParameters>> ActivityResultCalled;

		#endregion
	}
}

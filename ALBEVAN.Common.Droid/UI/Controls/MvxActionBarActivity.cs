using Android.Content;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Droid.UI.Controls
{
	/// <summary>
	/// An MvvmCross activity on the support library's ActionBarActivity: binding context, view model and bound layouts,
	/// with the view model loaded from the intent as MvxActivity does.
	/// </summary>
	public abstract class MvxActionBarActivity : MvxActionBarEventSourceActivity, IMvxAndroidView
	{
		protected MvxActionBarActivity()
		{
			// The binding context must exist before anything sets DataContext or inflates a bound
			// layout.
			BindingContext = new MvxAndroidBindingContext(this, this);
			this.AddEventListeners();
		}

		public object DataContext
		{
			get { return BindingContext.DataContext; }
			set { BindingContext.DataContext = value; }
		}

		public IMvxViewModel ViewModel
		{
			get { return DataContext as IMvxViewModel; }
			set
			{
				DataContext = value;
				// This runs after the data context is set, so overrides see the new view model.
				OnViewModelSet();
			}
		}

		public IMvxBindingContext BindingContext { get; set; }

		public void MvxInternalStartActivityForResult(Intent intent, int requestCode)
		{
			base.StartActivityForResult(intent, requestCode);
		}

		public override void SetContentView(int layoutResId)
		{
			// Inflating through BindingInflate attaches the layout's bindings to this activity's
			// data context.
			var view = this.BindingInflate(layoutResId, null);
			SetContentView(view);
		}

		protected virtual void OnViewModelSet()
		{
		}
	}
}

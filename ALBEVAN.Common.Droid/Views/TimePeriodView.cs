/*
 * Shows the time period filter list. Before the base view is inflated, it sets the action bar
 * title to the time period search label. It then replaces the list's adapter with a
 * FilterSelectionAdapter that shares this fragment's binding context, so list items bind against
 * the same view model as the screen.
 */
using Android.App;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Views;
using ALBEVAN.Common.Droid.Adapters;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
	[ViewModel(typeof(TimePeriodViewModel))]
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
	public class TimePeriodView : FilterSelectionView
	{
		public TimePeriodView()
			: base(Resource.Layout.TimePeriodView)
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The title is set before base.OnCreateView runs, so the action bar already shows the
			// time period label while the layout is inflated.
			ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.FilterSelectionViewModel.SearchTimePeriod, false, true);

			var view = base.OnCreateView(inflater, container, savedInstanceState);

			var listView = view.FindViewById<MvxListView>(Resource.Id.filter_listview);
			// The cast relies on BindingContext being an Android binding context, which the
			// adapter needs for binding its item views.
			listView.Adapter = new FilterSelectionAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);

			return view;
		}
	}
}

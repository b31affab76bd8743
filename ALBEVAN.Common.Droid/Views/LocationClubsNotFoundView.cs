/*
 * A filter selection screen shown when no clubs are found for a location; all of its behaviour
 * comes from FilterSelectionView with this layout.
 */
using Android.App;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Views;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
	/// <summary>
	/// NoHistory is read by BaseNavigationRootView's Push command, so this screen is shown without
	/// a back stack entry.
	/// </summary>
	[ViewModel(typeof(LocationClubsNotFoundViewModel))]
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light", NoHistory = true)]	
	public class LocationClubsNotFoundView : FilterSelectionView
	{
		public LocationClubsNotFoundView()
			: base(Resource.Layout.LocationClubsNotFoundView)
		{
		}
	}
}

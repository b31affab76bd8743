/*
 * Shows the results of the current schedule search as a calendar strip and a pager of day
 * schedules, both bound to the same ScheduleResultsViewModel. FilterOptions.CurrentSearch is
 * shared state: it supplies the title, and its NeedToUpdate flag triggers a reload on resume.
 * While the view exists, the fragment listens for saved schedules, then renames the title and
 * clears the dirty flag. The subscription and the two controls are released in OnDestroyView.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

using AlertDialog = Android.App.AlertDialog;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Views;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;
using ALBEVAN.Common.Droid.Adapters;

namespace ALBEVAN.Common.Droid.Views
{
	[ViewModel(typeof(ScheduleResultsViewModel))]
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
	public class ScheduleResultsView : BaseFragmentView
	{
		public ScheduleResultsView()
			: base(Resource.Layout.ScheduleResultsView)
		{
			// Same lookup as HomeView: the container's DataManager if one is registered, otherwise
			// a new one from AppSettings.
			if(!Mvx.TryResolve(out _dataManager))
			{
				_dataManager = AppSettings.CreateDataManager();
			}
		}

		public ScheduleResultsViewModel Model { get { return (ScheduleResultsViewModel)ViewModel; } }
		private DataManager _dataManager;
		private ScheduleDayPager _schedule;
		private Calendar _calendar;																					

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Subscribing here and unsubscribing in OnDestroyView ties the handler to the view's
			// lifetime, not to start and stop.
			_dataManager.ScheduleSaved += ScheduleSaved;
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// CALENDAR
			_calendar = view.FindViewById<Calendar>(Resource.Id.calendar);
			_calendar.Initialize(ChildFragmentManager, Model);
			// This fires on a thread pool thread after 100 ms, once the calendar has been
			// initialised, so it sees the previous and next date state.
			Task.Run(async delegate 
			{
				await Task.Delay(100);
				Model.RaiseScheduleDatesPrevNextChanged();
			});

			// Schedule
			_schedule = view.FindViewById<ScheduleDayPager>(Resource.Id.scheduleDay);
			_schedule.Initialize(ChildFragmentManager, Model);
			// This waits 200 ms, so the schedule's ScheduleContentDates notification normally
			// follows the calendar's 100 ms notification above.
			Task.Run(async delegate 
			{
				await Task.Delay(200);
				Model.RaisePropertyChanged(() => Model.ScheduleContentDates);
			});

			FilterOptions filterOptions = FilterOptions.CurrentSearch;
			ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, filterOptions.Title);

			var rightButton = view.FindViewById<ButtonX>(Resource.Id.two_buttons_right_button);
			rightButton.Text = AppRes.Strings.SaveSchedule;

			var leftButton = view.FindViewById<ButtonX>(Resource.Id.two_buttons_left_button);
			leftButton.Text = AppRes.Strings.EditFilters;

			return view;
		}

		public override void OnDestroyView()
		{
			_dataManager.ScheduleSaved -= ScheduleSaved;
			_schedule.Destroy();
			_calendar.Destroy();
			base.OnDestroyView();
		}

		public override void OnResume()
		{
			base.OnResume();

			FilterOptions filterOptions = FilterOptions.CurrentSearch;
			// NeedToUpdate is consumed here: when it is set, the current dates are cleared and the
			// data reloaded, and it is reset to false either way, so a later resume does not
			// reload again.
			if(filterOptions.NeedToUpdate)
			{
				Model.ClearCurrentDates();
				Model.PopulateData();
			}
			filterOptions.NeedToUpdate = false;
		}

		public void ScheduleSaved(DBSavedSearch newData)
		{
			// The title switches to the saved search's name, and clearing IsDirty marks the
			// current filters as saved.
			ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, newData.SearchName);
			FilterOptions.IsDirty = false;
			// RightButtonEnable is raised again so bindings pick it up after IsDirty has changed.
			Model.RaisePropertyChanged<bool>(() => Model.RightButtonEnable);
		}
	}
}

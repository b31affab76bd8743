/*
 * Base view model that gives screens shared services: a DataManager resolved at construction, a
 * loading flag that disables commands, queued property-change notifications, and a connectivity
 * banner and dialog. Connectivity state lives in AppSettings.InternetStatus and in a static
 * in-progress flag, so every view model shares it. CheckConnection asks the DataManager for the
 * network state and passes the result to SetInternetStatus. SetInternetStatus updates the banner,
 * stores the status and then calls ShowDialog. Reading InternetStatus while the stored value is
 * Undefined starts that check in the background.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using Newtonsoft.Json;
using System.Linq;
using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core.ViewModels
{
	public class BaseViewModel : MvxViewModel
	{
		protected DataManager _dataManager;
		private bool _hideTopErrorMessage = true;
		protected bool _isLoading;
		private CMvxCommand _closeErrorMessage;
		private static bool _isCheckingConnection;
		protected List<string> DelayedProperties = new List<string> ();

		/// <summary>
		/// Prefers a DataManager registered in the Mvx container and falls back to one built by
		/// AppSettings with a null argument.
		/// </summary>
		public BaseViewModel ()
		{
			if (!Mvx.TryResolve (out _dataManager))
				_dataManager = AppSettings.CreateDataManager (null);
			_isLoading = false;
		}

		protected bool IsTypeContainsInterface<T, I>()
		{
			Type[] interfaces = typeof(T).GetInterfaces();
			return interfaces.Any(x => x == typeof(I));
		}

		public void TrackScreenView (string title)
		{
			if (_dataManager != null)
				_dataManager.TrackScreenView (title);
		}

		public bool IsLoading {
			get { return _isLoading; }
			set {
				_isLoading = value;
				RaisePropertyChanged (() => IsLoading);
			}
		}

		protected Func<bool> CanExecuteCommand {
			get{ return () => !IsLoading;  }
		}

		protected Func<T, bool> CanExecuteMvxCommand<T>()
		{
			return (T model) => !IsLoading;
		}

		/// <summary>
		/// Raises each queued name once per occurrence, skips null or empty entries, logs any
		/// failure and carries on, then empties the queue.
		/// </summary>
		protected void RaiseDelayedPropertyChanges ()
		{
			foreach (var property in DelayedProperties) {
				if (String.IsNullOrEmpty (property))
					continue;
				try {
					RaisePropertyChanged (property);
				} catch (Exception ex) {
					var msg = string.Format ("RaisePropertyChanged FAILED for property : {0}" +
					                         "\r\nwith exception {1}",
					                         property, ex.Message);
					Logger.Instance.Warn (msg);
				}
			}
			DelayedProperties.Clear ();
		}

		public virtual void UpdateView ()
		{
			RaiseDelayedPropertyChanges ();
		}

		public bool UseNoInternetMessage { get; set; }

		public async Task<bool> CheckConnection ()
		{
			_isCheckingConnection = true;
			try {
				var result = await _dataManager.IsNetworkAvailable ();
				await SetInternetStatus (result);
				return InternetStatus == NetworkStatus.Success;
			} finally {
				_isCheckingConnection = false;
			}
		}

		public bool HideTopErrorMessage {
			get { return _hideTopErrorMessage; }
			set {
				_hideTopErrorMessage = value;
				RaisePropertyChanged (() => HideTopErrorMessage);
			}
		}

		public NetworkStatus InternetStatus {
			get {
				// An Undefined status is reported as Success, so no banner appears while the check
				// runs; the static flag keeps concurrent reads from starting a second check.
				switch (AppSettings.InternetStatus) {
				case NetworkStatus.Undefined:
					if (!_isCheckingConnection)
						CheckConnection ().ContinueWith (check => Logger.Instance.Warn (check.Exception.ToString ()), TaskContinuationOptions.OnlyOnFaulted);
					return NetworkStatus.Success;
				default:
					return AppSettings.InternetStatus;
				}
			}
		}

		public async Task SetInternetStatus (NetworkStatus status)
		{
			// The banner is hidden for Success or Undefined; reading InternetStatus here, before
			// the new status is stored, can itself start a background check.
			HideTopErrorMessage = status == NetworkStatus.Success
			                      || status == NetworkStatus.Undefined
			                      || InternetStatus == NetworkStatus.Undefined;
			// Clearing the shown flag when connectivity comes back lets the no-internet dialog
			// appear again on the next loss.
			if (AppSettings.InternetStatus != NetworkStatus.Success && status == NetworkStatus.Success) {
				_dataManager.SetNoInternetConnectionDialogShowed (false);
			}
			AppSettings.InternetStatus = status;
			RaisePropertyChanged (() => InternetStatus);
			await ShowDialog ();
		}

		public string InternetErrorImage {
			get { return AppRes.Images.ScanErrorImage; }
		}

		public string CloseErrorImage {
			get { return AppRes.Images.Close; }
		}

		public string InternetFailureMessage {
			get { return AppRes.Strings.InternetFailureMessage; }
		}

		[JsonIgnore]
		public ICommand CloseErrorMessage {
			get {
				_closeErrorMessage = _closeErrorMessage ?? new CMvxCommand (
					                     () => {
						HideTopErrorMessage = true;
					});
				return _closeErrorMessage;
			}
		}

		async Task ShowDialog ()
		{
			// The dialog is shown at most once until a later move to Success clears the flag.
			if (InternetStatus == NetworkStatus.Success
			    || InternetStatus == NetworkStatus.Undefined
			    || _dataManager.IsNoInternetConnectionDialogShowed ()) {
				return;
			}
			_dataManager.SetNoInternetConnectionDialogShowed (true);
			ShowViewModel<NoInternetDialogViewModel> ();
			// Only on Android is the dialog's boolean result read: true opens the Wi-Fi settings
			// through IRunSettingsHelper, if one is registered.
			if (AppRes.Platform == PlatformType.Anroid) {
				var result = await BaseDialogViewModel.BooleanResultTask ();
				if (result) {
					IRunSettingsHelper setting;
					if (Mvx.TryResolve (out setting)) {
						setting.RunWifiSettings ();
					}
				}
			}
		}
	}
}

/*
 * Gets a single coarse location fix from the MvvmCross location watcher and returns it as a task.
 * Each call replaces _pendingRequest, stops the watcher if it is running, and starts it again with
 * new callbacks. The first location or error completes the task, giving null on an error. A
 * 60-second timer completes it with null if nothing has arrived by then.
 */
using System;
using ALBEVAN.Common.Core.Utilities;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.CrossCore;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Models;

namespace ALBEVAN.Common.Core.Services
{
	public class LocationService
	{
		IMvxLocationWatcher _locationWatcher;
		TaskCompletionSource<LocationDataModel> _pendingRequest;

		public LocationService ()
		{
			_locationWatcher = Mvx.Resolve<IMvxLocationWatcher> ();
		}

		public Task<LocationDataModel> GetCurrentLocation()
		{
			var tcs = new TaskCompletionSource<LocationDataModel>();
			_pendingRequest = tcs;

			// Restarting drops the earlier request's callbacks, so that earlier task can now only
			// finish through its own timeout, which gives null.
			StopLocationWatcher ();

			var options = new MvxLocationOptions () {
				Accuracy = MvxLocationAccuracy.Coarse,
				TimeBetweenUpdates = TimeSpan.FromSeconds(1),
				MovementThresholdInM = 1
			};

			_locationWatcher.Start (
								options,
								(geoLocation) => {
									Logger.Instance.Debug(string.Format("Get location in callback. location is {0}, {1}", 
									                                    _locationWatcher.CurrentLocation.Coordinates.Latitude, 
									                                    _locationWatcher.CurrentLocation.Coordinates.Longitude));
									var locationDataModel = new LocationDataModel(geoLocation);
									// TrySetResult is used so that a second callback, or the
									// timeout arriving after a result, leaves the task unchanged
									// and throws nothing.
									tcs.TrySetResult (locationDataModel);
									_locationWatcher.Stop ();
								},
								(locationError) => {
									Logger.Instance.Debug (string.Format ("_locationWatcher error {0}", locationError.Code));
									tcs.TrySetResult(null);
									_locationWatcher.Stop ();
								}
							);
			
			Task.Run(async () => {
				await Task.Delay(60000);
				if(!tcs.Task.IsCompleted) {
					tcs.TrySetResult(null);
					// The timer stops the watcher only if no newer call has taken over, so an old
					// timeout never stops a newer request.
					if (_pendingRequest == tcs) {
						StopLocationWatcher();
					}
				}
			});

			return tcs.Task;
		}

		public void StopLocationWatcher ()
		{
			if (_locationWatcher != null && _locationWatcher.Started) {
				_locationWatcher.Stop ();
			}
		}
	}
}

// Working replacement for MvvmCross 3's Location plugin, Android part (Cirrious.MvvmCross.Plugins.Location.Droid):
// registers an IMvxLocationWatcher on Android's LocationManager (the app's Setup registers its own watcher afterwards).
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Location.Droid
{
    /// <summary>
    /// Load registers a lazily built watcher that forwards one LocationManager provider's fixes,
    /// and that provider being disabled, to Start's callbacks.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<IMvxLocationWatcher>(() => new MvxAndroidLocationWatcher());
        }
    }

    public class MvxAndroidLocationWatcher : Java.Lang.Object, IMvxLocationWatcher, ILocationListener
    {
        private LocationManager _locationManager;
        private Action<MvxGeoLocation> _success;
        private Action<MvxLocationError> _error;

        public bool Started { get; private set; }

        public MvxGeoLocation CurrentLocation { get; private set; }

        public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
        {
            if (Started)
            {
                throw new InvalidOperationException("Location watcher already started");
            }
            _success = success;
            _error = error;
            _locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            var provider = options.Accuracy == MvxLocationAccuracy.Fine ? LocationManager.GpsProvider : LocationManager.NetworkProvider;
            if (!_locationManager.IsProviderEnabled(provider))
            {
                error(new MvxLocationError(MvxLocationErrorCode.ServiceUnavailable));
                return;
            }
            Started = true;
            _locationManager.RequestLocationUpdates(provider, (long)options.TimeBetweenUpdates.TotalMilliseconds, options.MovementThresholdInM, this);
            var lastKnown = _locationManager.GetLastKnownLocation(provider);
            if (lastKnown != null)
            {
                OnLocationChanged(lastKnown);
            }
        }

        public void Stop()
        {
            if (_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
            }
            Started = false;
        }

        public void OnLocationChanged(Android.Locations.Location location)
        {
            if (!Started)
            {
                return;
            }
            // Only latitude and longitude are copied, and the timestamp is the time the fix
            // arrives; MvvmCross also fills altitude, accuracy, heading and speed, and uses the
            // fix's own time.
            var geoLocation = new MvxGeoLocation { Timestamp = DateTimeOffset.Now };
            geoLocation.Coordinates.Latitude = location.Latitude;
            geoLocation.Coordinates.Longitude = location.Longitude;
            CurrentLocation = geoLocation;
            _success(geoLocation);
        }

        public void OnProviderDisabled(string provider)
        {
            if (Started)
            {
                _error(new MvxLocationError(MvxLocationErrorCode.PositionUnavailable));
            }
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }
    }
}

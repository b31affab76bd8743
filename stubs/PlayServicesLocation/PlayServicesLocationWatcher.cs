// Stand-in for the PlayServicesLocation library (PlayServicesLocation.Droid.PlayServicesLocationWatcher): an
// IMvxLocationWatcher on Google Play's fused location provider. The device's position comes from the device
// (SetDevicePosition, which its "location LAT LONG" command calls); started watchers receive it on the UI thread,
// and a watcher that starts after a position is known receives that one first, as the fused provider's last location.
using System;
using System.Collections.Generic;
using Android.OS;
using Cirrious.MvvmCross.Plugins.Location;

namespace PlayServicesLocation.Droid
{
    public class PlayServicesLocationWatcher : IMvxLocationWatcher
    {
        private static readonly object _lock = new object();
        private static readonly List<PlayServicesLocationWatcher> _startedWatchers = new List<PlayServicesLocationWatcher>();
        private static MvxGeoLocation _devicePosition;

        private Action<MvxGeoLocation> _success;

        /// <summary>The device is at (latitude, longitude) now.</summary>
        public static void SetDevicePosition(double latitude, double longitude)
        {
            var position = new MvxGeoLocation { Timestamp = DateTimeOffset.Now };
            position.Coordinates.Latitude = latitude;
            position.Coordinates.Longitude = longitude;
            PlayServicesLocationWatcher[] watchers;
            lock (_lock)
            {
                _devicePosition = position;
                watchers = _startedWatchers.ToArray();
            }
            foreach (var watcher in watchers)
            {
                watcher.Deliver(position);
            }
        }

        public bool Started { get; private set; }

        public MvxGeoLocation CurrentLocation { get; private set; }

        public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
        {
            MvxGeoLocation position;
            lock (_lock)
            {
                if (Started)
                {
                    throw new InvalidOperationException("Location watcher already started");
                }
                _success = success;
                Started = true;
                _startedWatchers.Add(this);
                position = _devicePosition;
            }
            if (position != null)
            {
                Deliver(position);
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                Started = false;
                _startedWatchers.Remove(this);
            }
        }

        private void Deliver(MvxGeoLocation position)
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (!Started)
                {
                    return;
                }
                CurrentLocation = position;
                _success(position);
            });
        }
    }
}

// Stand-in for Mono.Android (Android.Locations.LocationManager): the device's location providers. The device reports
// a position with SetTestProviderLocation (as Android's mock locations); listeners get it on the UI thread.
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);

        void OnProviderDisabled(string provider);

        void OnProviderEnabled(string provider);

        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        private static readonly LocationManager _instance = new LocationManager();

        private readonly object _lock = new object();
        private readonly Dictionary<string, bool> _enabled = new Dictionary<string, bool> { { GpsProvider, true }, { NetworkProvider, true } };
        private readonly Dictionary<string, Location> _lastKnown = new Dictionary<string, Location>();
        private readonly List<KeyValuePair<string, ILocationListener>> _listeners = new List<KeyValuePair<string, ILocationListener>>();

        internal static LocationManager Instance
        {
            get { return _instance; }
        }

        private LocationManager()
        {
        }

        public bool IsProviderEnabled(string provider)
        {
            lock (_lock)
            {
                bool enabled;
                return _enabled.TryGetValue(provider, out enabled) && enabled;
            }
        }

        public Location GetLastKnownLocation(string provider)
        {
            lock (_lock)
            {
                Location location;
                return _lastKnown.TryGetValue(provider, out location) ? location : null;
            }
        }

        /// <summary>
        /// minTime and minDistance are ignored, so every reported position reaches the listener.
        /// Registering the same listener twice adds it twice, while Android replaces the earlier
        /// registration.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (_lock)
            {
                _listeners.Add(new KeyValuePair<string, ILocationListener>(provider, listener));
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_lock)
            {
                _listeners.RemoveAll(pair => pair.Value == listener);
            }
        }

        public void SetTestProviderEnabled(string provider, bool enabled)
        {
            List<ILocationListener> listeners;
            lock (_lock)
            {
                _enabled[provider] = enabled;
                listeners = ListenersOf(provider);
            }
            foreach (var listener in listeners)
            {
                // Callbacks always go to the main looper, whatever thread registered the listener,
                // where Android uses the looper of the registering thread.
                new Handler(Looper.MainLooper).Post(() =>
                {
                    if (enabled)
                    {
                        listener.OnProviderEnabled(provider);
                    }
                    else
                    {
                        listener.OnProviderDisabled(provider);
                    }
                });
            }
        }

        /// <summary>
        /// Any provider name works without a test provider being added first, which Android
        /// requires and otherwise answers with IllegalArgumentException.
        /// </summary>
        public void SetTestProviderLocation(string provider, Location location)
        {
            List<ILocationListener> listeners;
            lock (_lock)
            {
                _lastKnown[provider] = location;
                listeners = ListenersOf(provider);
            }
            foreach (var listener in listeners)
            {
                new Handler(Looper.MainLooper).Post(() => listener.OnLocationChanged(location));
            }
        }

        private List<ILocationListener> ListenersOf(string provider)
        {
            var found = new List<ILocationListener>();
            foreach (var pair in _listeners)
            {
                if (pair.Key == provider)
                {
                    found.Add(pair.Value);
                }
            }
            return found;
        }
    }
}

// Working replacement for MvvmCross 3's Location plugin (Cirrious.MvvmCross.Plugins.Location): the portable watcher contract and its data.
using System;

namespace Cirrious.MvvmCross.Plugins.Location
{
    public interface IMvxLocationWatcher
    {
        void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error);

        void Stop();

        bool Started { get; }

        MvxGeoLocation CurrentLocation { get; }
    }

    public enum MvxLocationAccuracy
    {
        Fine,
        Coarse
    }

    public class MvxLocationOptions
    {
        public MvxLocationAccuracy Accuracy { get; set; }

        public TimeSpan TimeBetweenUpdates { get; set; }

        public int MovementThresholdInM { get; set; }
    }

    public class MvxCoordinates
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Accuracy { get; set; }

        public double? Altitude { get; set; }

        public double? Speed { get; set; }
    }

    public class MvxGeoLocation
    {
        public MvxGeoLocation()
        {
            Coordinates = new MvxCoordinates();
        }

        public MvxCoordinates Coordinates { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }

    /// <summary>
    /// This stub has only these two error codes, while the MvvmCross Location plugin also defines
    /// PermissionDenied and Timeout.
    /// </summary>
    public enum MvxLocationErrorCode
    {
        ServiceUnavailable,
        PositionUnavailable
    }

    public class MvxLocationError
    {
        public MvxLocationError(MvxLocationErrorCode code)
        {
            Code = code;
        }

        public MvxLocationErrorCode Code { get; private set; }
    }
}

/*
 * Copies an MvxGeoLocation fix into plain settable numbers. Missing optional readings become zero,
 * and a null fix leaves every property at its default value.
 */
namespace ALBEVAN.Common.Core.Models
{
    using System;

    using Cirrious.MvvmCross.Plugins.Location;

    public class LocationDataModel
    {
        #region Constructors and Destructors

        public LocationDataModel()
        {
        }

        public LocationDataModel(MvxGeoLocation geoLocation)
        {
            if (geoLocation != null)
            {
                this.Latitude = geoLocation.Coordinates.Latitude;
                this.Longitude = geoLocation.Coordinates.Longitude;

                // HasAccuracy is false both when accuracy is missing and when it is reported as 0,
                // because Accuracy would hold 0 in both cases.
                this.HasAccuracy = geoLocation.Coordinates.Accuracy.HasValue && geoLocation.Coordinates.Accuracy.Value != 0;
                this.Accuracy = geoLocation.Coordinates.Accuracy.HasValue
                                    ? geoLocation.Coordinates.Accuracy.Value
                                    : 0;
                this.Speed = geoLocation.Coordinates.Speed.HasValue ? geoLocation.Coordinates.Speed.Value : 0;
                // DateTimeOffset.DateTime keeps the clock time and drops the offset.
                this.TimeStamp = geoLocation.Timestamp.DateTime;
                this.Altitude = geoLocation.Coordinates.Altitude.HasValue
                                    ? geoLocation.Coordinates.Altitude.Value
                                    : 0;
            }
        }

        #endregion

        #region Public Properties

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public bool HasAccuracy { get; set; }

        public double Accuracy { get; set; }

        public double Speed { get; set; }

        public DateTime TimeStamp { get; set; }

        public double Altitude { get; set; }

        #endregion
    }
}

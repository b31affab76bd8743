/*
 * Computes the great-circle distance in miles between two latitude/longitude points given in
 * degrees, using the haversine formula on a spherical Earth.
 */
using System;

namespace ALBEVAN.Common.Core.Helpers
{
    public static class LocationHelper
    {
        /// <summary>
        /// Earth's mean radius; the unit of the result follows from this constant.
        /// </summary>
        const double EarthRadiusInMiles = 3958.8;

        /// <summary>
        /// Great-circle (haversine) distance between two points, in miles.
        /// </summary>
        public static double CalculateDistanceInMiles(double lat1, double lon1, double lat2, double lon2)
        {
            var dLat = ToRadians(lat2 - lat1);
            var dLon = ToRadians(lon2 - lon1);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                    + Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // The Atan2 form yields the central angle in radians, and multiplying by the radius
            // gives the arc length; for example, (0,0) to (0,1) comes to about 69.1 miles.
            return EarthRadiusInMiles * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// Converts degrees to radians, so 180 gives π.
        /// </summary>
        static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}

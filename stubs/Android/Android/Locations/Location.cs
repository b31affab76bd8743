// Stand-in for Mono.Android (Android.Locations.Location): a position reported by a provider.
namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
            // The time is set to now when the object is made, while Android's new Location starts
            // with a time of 0.
            Time = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public string Provider { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public float Accuracy { get; set; }

        public long Time { get; set; }
    }
}

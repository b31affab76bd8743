// Stand-in for Mono.Android's Java.Util.Calendar (not served here): a date and time in the device's time zone,
// made for now by Instance; Set changes the fields (month from 0) and keeps the milliseconds.
using System;

namespace Java.Util
{
    public class Calendar : Java.Lang.Object
    {
        private DateTime _time;

        private Calendar(DateTime time)
        {
            _time = time;
        }

        public static Calendar Instance
        {
            get { return new Calendar(DateTime.Now); }
        }

        public long TimeInMillis
        {
            get { return new DateTimeOffset(_time).ToUnixTimeMilliseconds(); }
        }

        public void Set(int year, int month, int day, int hourOfDay, int minute, int second)
        {
            _time = new DateTime(year, 1, 1, 0, 0, 0, _time.Millisecond, DateTimeKind.Local)
                .AddMonths(month).AddDays(day - 1).AddHours(hourOfDay).AddMinutes(minute).AddSeconds(second);
        }
    }
}

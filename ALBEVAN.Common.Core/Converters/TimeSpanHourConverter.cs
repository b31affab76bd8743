/*
 * Formats a TimeSpan as a 24-hour "HH:mm" string for MvvmCross bindings.
 */
using System;
using Cirrious.CrossCore.Converters;
using System.Globalization;

namespace ALBEVAN.Common.Core.Converters
{
    public class TimeSpanHourConverter : MvxValueConverter<TimeSpan, string>
    {
        public TimeSpanHourConverter()
        {
        }

        protected override string Convert(TimeSpan value, Type targetType, object parameter, CultureInfo culture )
        {
            // The span is added to today's midnight so DateTime does the formatting; a span of
            // 25:30 rolls into the next day and shows "01:30", and the culture argument is not
            // used.
            return (DateTime.Now.Date + value).ToString("HH:mm");
        }

    }
}

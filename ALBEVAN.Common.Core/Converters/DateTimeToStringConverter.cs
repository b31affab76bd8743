/*
 * Formats a DateTime for binding after converting it to local time. With no parameter it uses the
 * long weekday-and-time form; otherwise it gives the month-name date only.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Extensions;

namespace ALBEVAN.Common.Core.Converters
{
	public class DateTimeToStringConverter : MvxValueConverter<DateTime, string>
	{
		protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
	    {
            DateTime localTime = value.ToLocalTime();
	        return parameter == null ? localTime.ToLongWithDayDateString() : localTime.ToDateWithMonthString();
		}
	}
}

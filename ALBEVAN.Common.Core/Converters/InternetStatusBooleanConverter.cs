/*
 * MvvmCross binding converter that turns a NetworkStatus into a bool: true only for
 * NetworkStatus.Success and false for every other status, with targetType, parameter and culture
 * ignored.
 */
using System;
using Cirrious.CrossCore.Converters;
using System.Globalization;

namespace ALBEVAN.Common.Core.Converters
{
    public class InternetStatusBooleanConverter : MvxValueConverter<NetworkStatus, bool>
    {
        public InternetStatusBooleanConverter()
        {
        }

        protected override bool Convert(NetworkStatus value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == NetworkStatus.Success;
        }

    }
}

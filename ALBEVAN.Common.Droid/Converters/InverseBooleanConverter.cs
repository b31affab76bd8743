/*
 * Negates a bound boolean, for example to enable a control while a view model flag is false.
 */
using System;
using Cirrious.CrossCore.Converters;

namespace ALBEVAN.Common.Droid.Converters
{
    public class InverseBooleanConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !value;
        }
    }
}

/*
 * Shows a view only when the bound count is positive. Zero and negative counts both give Gone,
 * which frees the view's layout space.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;

namespace ALBEVAN.Common.Droid.Converters
{
    public class CountVisibilityConverter : MvxValueConverter<int, ViewStates>
    {
        protected override ViewStates Convert(int value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value > 0 ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}

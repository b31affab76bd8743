/*
 * Mirror of the boolean visibility mapping: true hides the view as Gone, giving up its layout
 * space, and false shows it as Visible.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;

namespace ALBEVAN.Common.Droid.Converters
{
    public class InverseBooleanVisibilityConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}

/*
 * Shows the success message only while the status is LastScan. Any other status, including
 * CardScanned, sets it Gone, so it takes no space in the layout.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusSuccessMessageConverter : MvxValueConverter<CardScanStatus, ViewStates>
    {
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Only show success message if matches card message success (1)
            return value == CardScanStatus.LastScan
                ? ViewStates.Visible
                : ViewStates.Gone;
        }
    }
}

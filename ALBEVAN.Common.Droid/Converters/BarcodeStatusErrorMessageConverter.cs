/*
 * Shows the error message for FirstScan and for the three failure statuses CardFailAddedToday,
 * SwipeExpired and SwipeDuplicate, and sets it Gone otherwise. Its set is the assistance
 * converter's set plus FirstScan, so both messages appear together on those three failures.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusErrorMessageConverter : MvxValueConverter<CardScanStatus, ViewStates>
    {
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Only show error message on appropriate card scan statuses ie. (2,3,5,6)
            return (value == CardScanStatus.FirstScan
                || value == CardScanStatus.CardFailAddedToday
                || value == CardScanStatus.SwipeExpired
                || value == CardScanStatus.SwipeDuplicate)
                ? ViewStates.Visible
                : ViewStates.Gone;

        }
    }
}

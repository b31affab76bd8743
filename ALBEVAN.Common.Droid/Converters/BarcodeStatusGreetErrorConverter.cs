/*
 * Shows the greeting error only when the status is FirstScan and sets it Gone otherwise. FirstScan
 * is the one status where the greeting converter hides its view and this one shows.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusGreetErrorConverter: MvxValueConverter<CardScanStatus, ViewStates>
    {
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Only show Greet Error message on appropriate card scan statuses ie. (2)
            return value == CardScanStatus.FirstScan
                ? ViewStates.Visible
                : ViewStates.Gone;
        }
    }

}

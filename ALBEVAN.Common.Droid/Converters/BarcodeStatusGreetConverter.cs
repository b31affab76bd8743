/*
 * Shows the greeting for the Petite and CardScanned statuses and sets it Gone for all others. That
 * includes FirstScan, where the greeting error message is shown instead.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusGreetConverter : MvxValueConverter<CardScanStatus, ViewStates>
    {
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Only show Greet text on appropriate card scan statuses (4,0)
            switch (value)
            {
                case CardScanStatus.Petite: //Show
                    return ViewStates.Visible;
                case CardScanStatus.CardScanned: //Show
                    return ViewStates.Visible;
                default: //Hide
                    return ViewStates.Gone;
            }
        }
    }

}

/*
 * Maps a card scan status to the visibility of the assistance message. CardFailAddedToday,
 * SwipeExpired and SwipeDuplicate give Visible. Every other status gives Gone, which also frees
 * the view's space in the layout.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusAssistanceMessageConverter : MvxValueConverter<CardScanStatus, ViewStates>
    {
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Show Assistance Message, hide others
            return value == CardScanStatus.CardFailAddedToday
                || value == CardScanStatus.SwipeExpired
                || value == CardScanStatus.SwipeDuplicate
                    ? ViewStates.Visible
                    : ViewStates.Gone;
        }
    }
}

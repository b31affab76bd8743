/*
 * Keeps the photo container visible for every status except CardFailAddedToday, SwipeExpired and
 * SwipeDuplicate. Those are exactly the statuses that show the assistance message, so the photo
 * and that message are never visible together.
 */
using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusPhotoConverter : MvxValueConverter<CardScanStatus, ViewStates>
    {
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Hide photo holder container on failed card scan statuses (3,5,6)
            return (value == CardScanStatus.CardFailAddedToday
                || value == CardScanStatus.SwipeExpired
                || value == CardScanStatus.SwipeDuplicate) ? ViewStates.Gone : ViewStates.Visible;
        }
    }

}

using System;
using Android.Views;
using Cirrious.CrossCore.Converters;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Droid.Converters
{
    public class BarcodeStatusCardDirectionConverter : MvxValueConverter<CardScanStatus, ViewStates>
    {
        /// <summary>
        /// Uses Invisible rather than Gone, so the panel keeps its space and the layout does not
        /// shift between scans.
        /// </summary>
        protected override ViewStates Convert(CardScanStatus value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Only show direction panel on appropriate card scan statuses ie. Card success scan(0)
            return value == CardScanStatus.CardScanned
                ? ViewStates.Visible
                : ViewStates.Invisible;
        }
    }
}

/*
 * Checks that a barcode fed in through JavaScanner reaches the listener added to the picker's
 * overlay while the picker is scanning, and is ignored before StartScanning and after
 * StopScanning.
 */
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using ALBEVAN.Common.Core.Resources;
using Evsanix;
using Evsanix.Interfaces;
using Xunit;

namespace ALBEVAN.Tests.Droid
{
    public class ScannerTests
    {
        /// <summary>Listens to the scanner as CardScanLoginView does: the activity itself is the overlay's listener.</summary>
        private class ScanningActivity : Activity, ITorsaNexListener
        {
            public readonly List<string> Scanned = new List<string>();

            public void DidCancel()
            {
            }

            public void DidManualSearch(string text)
            {
            }

            public void DidScanBarcode(string barcode, string symbology)
            {
                // Barcode and symbology are joined with a space, so each scan is one string that
                // the final assert compares.
                Scanned.Add(barcode + " " + symbology);
            }
        }

        [Fact]
        public void ABarcodeTheDeviceScansReachesTheOverlaysListenerWhileScanning()
        {
            var activity = new ScanningActivity();
            var picker = new TorsaNexAutoAdjustingBarcodePicker(activity, AppRes.Strings.EvsanixApiKey, 0);
            picker.OverlayView.AddListener(activity);

            JavaScanner.Scan("1000123456");
            // The picker has not started scanning, so this scan must not reach the listener.
            Assert.Empty(activity.Scanned);

            picker.StartScanning();
            Assert.True(picker.IsScanning);
            JavaScanner.Scan("1000123456");
            picker.StopScanning();
            // This number comes after StopScanning, so the final assert expects only the first
            // scan.
            JavaScanner.Scan("1000654321");

            Assert.Equal(new[] { "1000123456 " + JavaScanner.Code39 }, activity.Scanned);
            Assert.False(picker.IsScanning);
        }
    }
}

using System;
using Android.Runtime;
using Android.Locations;
using Java.Lang;

namespace Com.Bridetor.Torsanex.Internal.Location
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.internal.location']/interface[@name='LocationHubListener']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/internal/location/LocationHubListener", "", "Com.Bridetor.Torsanex.Internal.Location.ILocationHubListenerInvoker")]
	public interface ILocationHubListener : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal.location']/interface[@name='LocationHubListener']/method[@name='onLocationUpdate' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onLocationUpdate", "(Landroid/location/Location;)V", "GetOnLocationUpdate_Landroid_location_Location_Handler:Com.Bridetor.Torsanex.Internal.Location.ILocationHubListenerInvoker, TorsaNex")]
		void OnLocationUpdate (global::Android.Locations.Location p0);

	}
}

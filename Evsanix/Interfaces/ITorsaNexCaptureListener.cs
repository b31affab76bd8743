using System;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCaptureListener']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexCaptureListener", "", "Evsanix.Interfaces.ITorsaNexCaptureListenerInvoker")]
	public interface ITorsaNexCaptureListener : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCaptureListener']/method[@name='didCaptureImage' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("didCaptureImage", "([BII)V", "GetDidCaptureImage_arrayBIIHandler:Evsanix.Interfaces.ITorsaNexCaptureListenerInvoker, TorsaNex")]
		void DidCaptureImage (byte[] p0, int p1, int p2);

	}
}

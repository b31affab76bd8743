using System;
using Android.Runtime;
using Java.Lang;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexListener", "", "Evsanix.Interfaces.ITorsaNexListenerInvoker")]
	public interface ITorsaNexListener : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']/method[@name='didCancel' and count(parameter)=0]"
		[Register ("didCancel", "()V", "GetDidCancelHandler:Evsanix.Interfaces.ITorsaNexListenerInvoker, TorsaNex")]
		void DidCancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']/method[@name='didManualSearch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("didManualSearch", "(Ljava/lang/String;)V", "GetDidManualSearch_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexListenerInvoker, TorsaNex")]
		void DidManualSearch (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']/method[@name='didScanBarcode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("didScanBarcode", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDidScanBarcode_Ljava_lang_String_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexListenerInvoker, TorsaNex")]
		void DidScanBarcode (string p0, string p1);

	}
}

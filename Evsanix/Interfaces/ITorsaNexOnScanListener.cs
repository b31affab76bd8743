using System;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOnScanListener']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexOnScanListener", "", "Evsanix.Interfaces.ITorsaNexOnScanListenerInvoker")]
	public interface ITorsaNexOnScanListener : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOnScanListener']/method[@name='didScan' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexScanSession']]"
		[Register ("didScan", "(Lcom/bridetor/torsanex/interfaces/TorsaNexScanSession;)V", "GetDidScan_Lcom_bridetor_torsanex_interfaces_TorsaNexScanSession_Handler:Evsanix.Interfaces.ITorsaNexOnScanListenerInvoker, TorsaNex")]
		void DidScan (global::Evsanix.Interfaces.ITorsaNexScanSession p0);

	}
}

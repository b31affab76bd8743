/*
 * Exposes a scanned code held by a Java object to C# as a decoded text string, the raw bytes, and
 * the symbology name. The Register attributes tie each member to its Java method by name and JNI
 * signature, and point to an invoker type for wrapping Java instances.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexCode", "", "Evsanix.Interfaces.ITorsaNexCodeInvoker")]
	public interface ITorsaNexCode : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']/method[@name='getData' and count(parameter)=0]"
		string Data {
			// The getter, not the property, carries the registration, since Java has only the
			// no-argument getData method returning java.lang.String.
			[Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler:Evsanix.Interfaces.ITorsaNexCodeInvoker, TorsaNex")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']/method[@name='getRawByteData' and count(parameter)=0]"
		[Register ("getRawByteData", "()[B", "GetGetRawByteDataHandler:Evsanix.Interfaces.ITorsaNexCodeInvoker, TorsaNex")]
		byte[] GetRawByteData ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']/method[@name='getSymbologyString' and count(parameter)=0]"
		string SymbologyString {
			// The symbology arrives as a plain string from getSymbologyString, not as a typed
			// value.
			[Register ("getSymbologyString", "()Ljava/lang/String;", "GetGetSymbologyStringHandler:Evsanix.Interfaces.ITorsaNexCodeInvoker, TorsaNex")] get;
		}

	}
}

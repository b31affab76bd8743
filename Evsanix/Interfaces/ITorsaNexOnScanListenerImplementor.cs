/*
 * Turns the Java on-scan callback into a managed event. ITorsaNexOnScanListenerImplementor is a
 * Java-registered object whose DidScan wraps the received scan session in TorsaNexOnScanEventArgs
 * and invokes the Handler delegate with the sender captured at construction. When Handler is null,
 * the callback does nothing.
 */
using System;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	/// <summary>
	/// Passes the scan session given to DidScan on to the handler.
	/// </summary>
	public  class TorsaNexOnScanEventArgs : global::System.EventArgs {

		public TorsaNexOnScanEventArgs (ITorsaNexScanSession p0)
		{
			this.p0 = p0;
		}

		ITorsaNexScanSession p0;
		public ITorsaNexScanSession P0 {
			get { return p0; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOnScanListener']"
	[global::Android.Runtime.Register ("mono/com/bridetor/torsanex/interfaces/TorsaNexOnScanListenerImplementor")]
	sealed class ITorsaNexOnScanListenerImplementor : global::Java.Lang.Object, global::Evsanix.Interfaces.ITorsaNexOnScanListener {
		/// <summary>
		/// Creates the Java peer with its no-argument constructor and stores sender as the event
		/// source.
		/// </summary>
		public ITorsaNexOnScanListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/bridetor/torsanex/interfaces/TorsaNexOnScanListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Evsanix.Interfaces.TorsaNexOnScanEventArgs> Handler;
		object sender;

		public void DidScan (global::Evsanix.Interfaces.ITorsaNexScanSession p0)
		{
			// The handler is read once into a local so the null check and the invocation use the
			// same delegate.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Evsanix.Interfaces.TorsaNexOnScanEventArgs (p0));
		}
	/// <summary>
	/// True when no handler is assigned.
	/// </summary>
	internal static bool __IsEmpty (ITorsaNexOnScanListenerImplementor value)
	{
		return value.Handler == null;
	}
	}
}

/*
 * Connects the Java scan-listener interface, with its three callbacks (cancel, manual search and
 * barcode scan), to .NET. ITorsaNexListenerInvoker wraps a Java implementation: each managed call
 * resolves and caches a method ID, converts string arguments to Java strings, calls through JNI
 * and frees those local references. The static n_ methods handle Java calling a managed
 * implementation, converting Java strings to managed strings first. ITorsaNexListenerImplementor
 * turns each callback into a separate managed EventHandler field, raised with the stored sender
 * and one of two EventArgs types for the string arguments.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexListener", DoNotGenerateAcw=true)]
	internal class ITorsaNexListenerInvoker : global::Java.Lang.Object, global::Evsanix.Interfaces.ITorsaNexListener {
		/// <summary>
		/// Resolved at type initialization. Validate uses it to reject handles that are not
		/// instances of the listener interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNexListener");

		/// <summary>
		/// Global class reference owned by this wrapper, used for every GetMethodID call and
		/// returned as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		public static new global::Evsanix.Interfaces.ITorsaNexListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexListener> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the base-constructor argument, so an invalid handle throws before the
		/// wrapper takes it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.interfaces.TorsaNexListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference, then zeroes it so a repeated Dispose does nothing
		/// with it, and only then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITorsaNexListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class handle from GetObjectClass is local to this frame. It is promoted to a
			// global reference so the cached method IDs and ThresholdClass remain usable after the
			// constructor returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITorsaNexListenerInvoker); }
		}

		static Delegate cb_didCancel;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate and caches it so later requests reuse it.
		/// </summary>
		static Delegate GetDidCancelHandler ()
		{
			if (cb_didCancel == null)
				cb_didCancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DidCancel);
			return cb_didCancel;
		}

		/// <summary>
		/// Entry for Java calling didCancel on a managed implementation. It resolves the managed
		/// peer without taking ownership of the handle and forwards the call.
		/// </summary>
		static void n_DidCancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNexListener __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DidCancel ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on the first DidCancel call and reused afterwards.
		/// </summary>
		IntPtr id_didCancel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']/method[@name='didCancel' and count(parameter)=0]"
		public unsafe void DidCancel ()
		{
			if (id_didCancel == IntPtr.Zero)
				id_didCancel = JNIEnv.GetMethodID (class_ref, "didCancel", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_didCancel);
		}

		static Delegate cb_didManualSearch_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDidManualSearch_Ljava_lang_String_Handler ()
		{
			if (cb_didManualSearch_Ljava_lang_String_ == null)
				cb_didManualSearch_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidManualSearch_Ljava_lang_String_);
			return cb_didManualSearch_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is read into a managed string with DoNotTransfer, because the reference
		/// belongs to the Java caller and must not be freed here.
		/// </summary>
		static void n_DidManualSearch_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNexListener __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DidManualSearch (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for didManualSearch, filled on first use.
		/// </summary>
		IntPtr id_didManualSearch_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']/method[@name='didManualSearch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void DidManualSearch (string p0)
		{
			if (id_didManualSearch_Ljava_lang_String_ == IntPtr.Zero)
				id_didManualSearch_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didManualSearch", "(Ljava/lang/String;)V");
			// The Java string created from p0 is a local reference that this method owns, so it is
			// deleted right after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_didManualSearch_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_didScanBarcode_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDidScanBarcode_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_didScanBarcode_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_didScanBarcode_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DidScanBarcode_Ljava_lang_String_Ljava_lang_String_);
			return cb_didScanBarcode_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string handles are borrowed from the Java caller, so they are read with
		/// DoNotTransfer before the managed DidScanBarcode is called.
		/// </summary>
		static void n_DidScanBarcode_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Interfaces.ITorsaNexListener __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidScanBarcode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for didScanBarcode, filled on first use.
		/// </summary>
		IntPtr id_didScanBarcode_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']/method[@name='didScanBarcode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		public unsafe void DidScanBarcode (string p0, string p1)
		{
			if (id_didScanBarcode_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_didScanBarcode_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didScanBarcode", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local references are created, one per argument, and both are deleted after the
			// call so no local references remain per invocation.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod  (Handle, id_didScanBarcode_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

	/// <summary>
	/// Holds the single string passed to DidManualSearch for handlers of that callback.
	/// </summary>
	public  class DidManualSearchEventArgs : global::System.EventArgs {

		public DidManualSearchEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the two strings from DidScanBarcode, in the same order as the callback arguments.
	/// </summary>
	public  class DidScanBarcodeEventArgs : global::System.EventArgs {

		public DidScanBarcodeEventArgs (string p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}

		string p1;
		public string P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexListener']"
	[global::Android.Runtime.Register ("mono/com/bridetor/torsanex/interfaces/TorsaNexListenerImplementor")]
	sealed class ITorsaNexListenerImplementor : global::Java.Lang.Object, global::Evsanix.Interfaces.ITorsaNexListener {
		/// <summary>
		/// Creates the Java peer through its no-argument constructor and keeps sender as the source
		/// for every event this object raises.
		/// </summary>
		public ITorsaNexListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/bridetor/torsanex/interfaces/TorsaNexListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Three independent handler fields, one per callback. A callback with no handler assigned
		/// does nothing.
		/// </summary>
		public global::System.EventHandler DidCancelHandler;
		public global::System.EventHandler<global::Evsanix.Interfaces.DidManualSearchEventArgs> DidManualSearchHandler;
		public global::System.EventHandler<global::Evsanix.Interfaces.DidScanBarcodeEventArgs> DidScanBarcodeHandler;
		object sender;

		public void DidCancel ()
		{
			// Reading the field into a local once keeps the null check and the call on the same
			// delegate.
			var __h = DidCancelHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public void DidManualSearch (string p0)
		{
			// Same single-read pattern. p0 is wrapped in DidManualSearchEventArgs as received.
			var __h = DidManualSearchHandler;
			if (__h != null)
				__h (sender, new global::Evsanix.Interfaces.DidManualSearchEventArgs (p0));
		}

		public void DidScanBarcode (string p0, string p1)
		{
			// Same single-read pattern. Both strings are passed through to DidScanBarcodeEventArgs
			// unchanged.
			var __h = DidScanBarcodeHandler;
			if (__h != null)
				__h (sender, new global::Evsanix.Interfaces.DidScanBarcodeEventArgs (p0, p1));
		}
	/// <summary>
	/// True only when all three handler fields are null. With even one handler set, the implementor
	/// still has a listener.
	/// </summary>
	internal static bool __IsEmpty (ITorsaNexListenerImplementor value)
	{
		return value.DidCancelHandler == null && value.DidManualSearchHandler == null && value.DidScanBarcodeHandler == null;
	}
	}
}

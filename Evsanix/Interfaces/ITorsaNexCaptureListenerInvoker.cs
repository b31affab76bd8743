/*
 * Connects the Java capture-listener interface with .NET in both directions.
 * ITorsaNexCaptureListenerInvoker wraps a Java object that implements the interface, so managed
 * code can call didCaptureImage on it through JNI. The static n_ method does the reverse: it lets
 * Java call a managed implementation, then copies the byte array back to Java.
 * ITorsaNexCaptureListenerImplementor is a Java-registered object whose DidCaptureImage raises a
 * managed EventHandler, using the sender given at construction and packing the three arguments
 * into TorsaNexCaptureEventArgs.
 */
using System;

using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCaptureListener']"
	[Register ("com/bridetor/torsanex/interfaces/TorsaNexCaptureListener", DoNotGenerateAcw=true)]
	internal class ITorsaNexCaptureListenerInvoker : Java.Lang.Object, ITorsaNexCaptureListener {

		/// <summary>
		/// Looked up once during type initialization and used only by Validate to check that an
		/// incoming handle is an instance of the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNexCaptureListener");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. This instance owns it and
		/// releases it in Dispose, and it serves both for method-ID lookup and as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		public static new ITorsaNexCaptureListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ITorsaNexCaptureListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, before the base takes the handle. A handle of
		/// the wrong type therefore throws InvalidCastException instead of producing a wrapper
		/// whose later JNI calls would fail.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.interfaces.TorsaNexCaptureListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted before the base disposes the object handle. Zeroing it
		/// afterwards makes a repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITorsaNexCaptureListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference for the object's lifetime, and the local
			// one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ITorsaNexCaptureListenerInvoker); }
		}

		static Delegate cb_didCaptureImage_arrayBII;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate on first request and caches it in the static field, so
		/// every later request returns the same instance.
		/// </summary>
		static Delegate GetDidCaptureImage_arrayBIIHandler ()
		{
			if (cb_didCaptureImage_arrayBII == null)
				cb_didCaptureImage_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_DidCaptureImage_arrayBII);
			return cb_didCaptureImage_arrayBII;
		}

		/// <summary>
		/// Entry point for Java calling a managed implementation. The Java array is read into a
		/// managed byte[] before the call, and the contents are copied back afterwards so the Java
		/// caller sees any writes. When the array is null, the copy-back is skipped.
		/// </summary>
		static void n_DidCaptureImage_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			ITorsaNexCaptureListener __this = global::Java.Lang.Object.GetObject<ITorsaNexCaptureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.DidCaptureImage (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID resolved against class_ref on the first DidCaptureImage call and reused on
		/// every later call.
		/// </summary>
		IntPtr id_didCaptureImage_arrayBII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCaptureListener']/method[@name='didCaptureImage' and count(parameter)=3 and parameter[1][@type='byte[]' and @jniType='jbyteArray'] and parameter[2][@type='int' and @jniType='jint'] and parameter[3][@type='int' and @jniType='jint']]"
		public unsafe void DidCaptureImage (byte[] p0, int p1, int p2)
		{
			if (id_didCaptureImage_arrayBII == IntPtr.Zero)
				id_didCaptureImage_arrayBII = JNIEnv.GetMethodID (class_ref, "didCaptureImage", "([BII)V");
			// A Java array is built from p0 for the call. Afterwards, writes made on the Java side
			// are copied back into p0 and the local reference is freed. When p0 is null, both
			// steps are skipped.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JNIEnv.CallVoidMethod  (Handle, id_didCaptureImage_arrayBII, new JValue (native_p0), new JValue (p1), new JValue (p2));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	/// <summary>
	/// Carries the three DidCaptureImage arguments to the handler. p0 holds the same array
	/// reference that was passed in.
	/// </summary>
	public  class TorsaNexCaptureEventArgs : global::System.EventArgs {

		public TorsaNexCaptureEventArgs (byte[] p0, int p1, int p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		byte[] p0;
		public byte[] P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		int p2;
		public int P2 {
			get { return p2; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCaptureListener']"
	[global::Android.Runtime.Register ("mono/com/bridetor/torsanex/interfaces/TorsaNexCaptureListenerImplementor")]
	sealed class ITorsaNexCaptureListenerImplementor : global::Java.Lang.Object, global::Evsanix.Interfaces.ITorsaNexCaptureListener {
		/// <summary>
		/// StartCreateInstance creates the Java peer through its no-argument constructor, and
		/// FinishCreateInstance completes it on Handle. The stored sender becomes the source
		/// argument of every raised event.
		/// </summary>
		public ITorsaNexCaptureListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/bridetor/torsanex/interfaces/TorsaNexCaptureListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A public delegate field rather than an event. Whatever is assigned here receives each
		/// capture callback.
		/// </summary>
		public global::System.EventHandler<global::Evsanix.Interfaces.TorsaNexCaptureEventArgs> Handler;
		object sender;

		public void DidCaptureImage (byte[] p0, int p1, int p2)
		{
			// The field is read into a local once, so the null check and the invocation use the
			// same delegate even if Handler is reassigned in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Evsanix.Interfaces.TorsaNexCaptureEventArgs (p0, p1, p2));
		}
	/// <summary>
	/// True when no handler is attached, meaning callbacks on this implementor would reach nobody.
	/// </summary>
	internal static bool __IsEmpty (ITorsaNexCaptureListenerImplementor value)
	{
		return value.Handler == null;
	}
	}
}

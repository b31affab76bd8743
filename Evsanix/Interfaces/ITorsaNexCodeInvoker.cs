/*
 * Wraps a Java object implementing the code interface and exposes its data string, symbology
 * string and raw bytes as managed members read through JNI. Each getter resolves its method ID
 * against class_ref on first use and caches it in an instance field. The static n_ methods serve
 * the opposite direction: when Java calls into a managed implementation, they read the managed
 * value and return a new Java string or array handle.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexCode", DoNotGenerateAcw=true)]
	internal class ITorsaNexCodeInvoker : global::Java.Lang.Object, global::Evsanix.Interfaces.ITorsaNexCode {
		/// <summary>
		/// Resolved once when the type is initialized and used only by Validate for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNexCode");

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is created in the
		/// constructor, released in Dispose, and is the class every method ID is looked up on.
		/// </summary>
		IntPtr class_ref;

		public static new global::Evsanix.Interfaces.ITorsaNexCode GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexCode> (handle, transfer);
		}

		/// <summary>
		/// Called before the base constructor takes the handle, so an object that does not
		/// implement the interface is rejected with InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.interfaces.TorsaNexCode"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete keeps a second Dispose from deleting the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITorsaNexCodeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one and then freed, so class_ref
			// stays valid beyond the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITorsaNexCodeInvoker); }
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached instance afterwards.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Used when Java calls getData on a managed implementation. The managed Data value is
		/// turned into a new Java string whose handle becomes the native method's return value.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNexCode __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached on first access to Data.
		/// </summary>
		IntPtr id_getData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']/method[@name='getData' and count(parameter)=0]"
		public unsafe string Data {
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to
				// GetString, which releases it, so repeated reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSymbologyString;
#pragma warning disable 0169
		static Delegate GetGetSymbologyStringHandler ()
		{
			if (cb_getSymbologyString == null)
				cb_getSymbologyString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSymbologyString);
			return cb_getSymbologyString;
		}

		/// <summary>
		/// Same path as n_GetData, but for SymbologyString.
		/// </summary>
		static IntPtr n_GetSymbologyString (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNexCode __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SymbologyString);
		}
#pragma warning restore 0169

		IntPtr id_getSymbologyString;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']/method[@name='getSymbologyString' and count(parameter)=0]"
		public unsafe string SymbologyString {
			get {
				if (id_getSymbologyString == IntPtr.Zero)
					id_getSymbologyString = JNIEnv.GetMethodID (class_ref, "getSymbologyString", "()Ljava/lang/String;");
				// Same ownership transfer as Data, so each read releases its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSymbologyString), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRawByteData;
#pragma warning disable 0169
		static Delegate GetGetRawByteDataHandler ()
		{
			if (cb_getRawByteData == null)
				cb_getRawByteData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawByteData);
			return cb_getRawByteData;
		}

		/// <summary>
		/// The managed byte[] from GetRawByteData is turned into a new Java byte array, and that
		/// handle is returned to Java.
		/// </summary>
		static IntPtr n_GetRawByteData (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNexCode __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetRawByteData ());
		}
#pragma warning restore 0169

		IntPtr id_getRawByteData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexCode']/method[@name='getRawByteData' and count(parameter)=0]"
		public unsafe byte[] GetRawByteData ()
		{
			// Cached on first call, like the other method IDs in this class.
			if (id_getRawByteData == IntPtr.Zero)
				id_getRawByteData = JNIEnv.GetMethodID (class_ref, "getRawByteData", "()[B");
			// The Java array reference returned by the call is transferred to GetArray, which
			// produces the managed byte[] and takes over the local reference.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getRawByteData), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}

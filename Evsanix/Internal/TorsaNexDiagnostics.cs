/*
 * Exposes a Java diagnostics class to managed code through JNI. Wrappers such as Instance,
 * Plaintext and Clean look up their JNI method IDs on first use and keep them in static fields
 * before calling into Java. In the other direction, each n_ callback is paired with a Get…Handler
 * method so that Java can run managed overrides. Instance wrappers make a virtual call when the
 * object is exactly this type, and a nonvirtual call on ThresholdClass otherwise. The NewEvent
 * event connects Java's listener interface to a .NET EventHandler through a weakly held
 * implementor, which is installed with SetOnNewEventListener and cleared when no handlers remain.
 */
using System;
using System.Text;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.Interop;

namespace Evsanix.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/internal/TorsaNexDiagnostics", DoNotGenerateAcw=true)]
	public partial class TorsaNexDiagnostics : global::Java.Lang.Object {

		/// <summary>
		/// Holds the cached Java class reference; it stays zero until class_ref is first read, then
		/// FindClass fills it and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/bridetor/torsanex/internal/TorsaNexDiagnostics", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type mark this binding's
		/// boundary; the instance wrappers compare GetType() with ThresholdType to decide between
		/// virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TorsaNexDiagnostics); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected TorsaNexDiagnostics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/interface[@name='OnNewEventListener']"
		[Register ("com/bridetor/torsanex/internal/TorsaNexDiagnostics$OnNewEventListener", "", "Evsanix.Internal.TorsaNexDiagnostics/IOnNewEventListenerInvoker")]
		public interface IOnNewEventListener : IJavaObject {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/interface[@name='OnNewEventListener']/method[@name='newEventAdded' and count(parameter)=0]"
			[Register ("newEventAdded", "()V", "GetNewEventAddedHandler:Evsanix.Internal.TorsaNexDiagnostics/IOnNewEventListenerInvoker, TorsaNex")]
			void NewEventAdded ();
		}

		/// <summary>
		/// Lets managed code call a Java object that implements the listener interface as if it
		/// were an IOnNewEventListener, which is how a listener created on the Java side is seen
		/// from C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/bridetor/torsanex/internal/TorsaNexDiagnostics$OnNewEventListener", DoNotGenerateAcw=true)]
		internal class IOnNewEventListenerInvoker : global::Java.Lang.Object, IOnNewEventListener {

			/// <summary>
			/// Resolved once when the type initializes, and used only by Validate for the
			/// instance-of check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/internal/TorsaNexDiagnostics$OnNewEventListener");
			/// <summary>
			/// Per-instance global reference to the wrapped object's actual runtime class, which
			/// may be any implementing class; the method ID for newEventAdded is looked up on it.
			/// </summary>
			IntPtr class_ref;

			public static IOnNewEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnNewEventListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose object does not implement
			/// the listener interface is rejected with InvalidCastException before any wrapper
			/// state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.internal.TorsaNexDiagnostics.OnNewEventListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor; zeroing it afterwards
			/// stops a second Dispose from deleting it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnNewEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current JNI
				// frame, so it is promoted to a global reference and the local one is freed at
				// once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnNewEventListenerInvoker); }
			}

			static Delegate cb_newEventAdded;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate that Java calls for newEventAdded on first request and caches
			/// it; the Register attribute on the interface method names this handler.
			/// </summary>
			static Delegate GetNewEventAddedHandler ()
			{
				if (cb_newEventAdded == null)
					cb_newEventAdded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NewEventAdded);
				return cb_newEventAdded;
			}

			/// <summary>
			/// Entry point from Java: finds the managed object for the handle without taking
			/// ownership of it, then forwards the call.
			/// </summary>
			static void n_NewEventAdded (IntPtr jnienv, IntPtr native__this)
			{
				global::Evsanix.Internal.TorsaNexDiagnostics.IOnNewEventListener __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics.IOnNewEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.NewEventAdded ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per instance rather than statically, because class_ref can be a different
			/// class for each wrapped object.
			/// </summary>
			IntPtr id_newEventAdded;
			public void NewEventAdded ()
			{
				if (id_newEventAdded == IntPtr.Zero)
					id_newEventAdded = JNIEnv.GetMethodID (class_ref, "newEventAdded", "()V");
				JNIEnv.CallVoidMethod (Handle, id_newEventAdded);
			}
		}
		
		/// <summary>
		/// Managed implementation of the Java listener; its Java peer is created by the registered
		/// class name so Java can hold it, and each newEventAdded call from Java raises the
		/// collected handlers.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/bridetor/torsanex/internal/TorsaNexDiagnostics_OnNewEventListenerImplementor")]
		internal sealed class IOnNewEventListenerImplementor : global::Java.Lang.Object, IOnNewEventListener {
			
			object sender;

			public IOnNewEventListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/bridetor/torsanex/internal/TorsaNexDiagnostics_OnNewEventListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Completes the two-step JNI construction begun in the base constructor call, now
				// that this managed object is bound to the handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// sender is the TorsaNexDiagnostics passed in by
				// __CreateIOnNewEventListenerImplementor, so every handler receives that instance
				// as its sender.
				this.sender = sender;
			}

			public EventHandler Handler;
			
			public void NewEventAdded ()
			{
				// Reading the delegate into a local first means a handler removed on another
				// thread between the null check and the call cannot cause a
				// NullReferenceException.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			
			/// <summary>
			/// Checked by the event's remove accessor; true means the last handler is gone and the
			/// Java listener should be unset.
			/// </summary>
			internal static bool __IsEmpty (IOnNewEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='getInstance' and count(parameter)=0]"
		public static global::Evsanix.Internal.TorsaNexDiagnostics Instance {
			// Calls the static Java getInstance on every read and wraps the returned local
			// reference, taking ownership of it; only the method ID is cached.
			[Register ("getInstance", "()Lcom/bridetor/torsanex/internal/TorsaNexDiagnostics;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/bridetor/torsanex/internal/TorsaNexDiagnostics;");
				try {
					return global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='getPlaintext' and count(parameter)=0]"
		public virtual unsafe string Plaintext {
			[Register ("getPlaintext", "()Ljava/lang/String;", "GetGetPlaintextHandler")]
			get {
				if (id_getPlaintext == IntPtr.Zero)
					id_getPlaintext = JNIEnv.GetMethodID (class_ref, "getPlaintext", "()Ljava/lang/String;");
				try {

					// For an exact TorsaNexDiagnostics a normal virtual call is made; for a
					// managed subclass the nonvirtual call runs the Java implementation on
					// ThresholdClass directly, so a subclass override that calls base.Plaintext
					// does not re-enter itself through n_GetPlaintext.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPlaintext), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlaintext", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='clean' and count(parameter)=0]"
		[Register ("clean", "()V", "GetCleanHandler")]
		public virtual unsafe void Clean ()
		{
			// Follows the same dispatch rule as Plaintext; the nonvirtual branch looks the method
			// ID up on ThresholdClass at each call instead of using id_clean.
			if (id_clean == IntPtr.Zero)
				id_clean = JNIEnv.GetMethodID (class_ref, "clean", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clean);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clean", "()V"));
			} finally {
			}
		}

		// event NewEvent

		public event EventHandler NewEvent {
			// AddEventHandler reuses the implementor in weak_implementor_SetOnNewEventListener
			// while it is still alive; otherwise it makes one with
			// __CreateIOnNewEventListenerImplementor and registers it through
			// SetOnNewEventListener, then appends the handler.
			add {
				Java.Interop.EventHelper.AddEventHandler<TorsaNexDiagnostics.IOnNewEventListener, TorsaNexDiagnostics.IOnNewEventListenerImplementor>(
						ref weak_implementor_SetOnNewEventListener,
						__CreateIOnNewEventListenerImplementor,
						SetOnNewEventListener,
						__h => __h.Handler += value);
			}
			// Removes the handler from the current implementor; when __IsEmpty then reports no
			// handlers left, SetOnNewEventListener(null) detaches it from the Java object.
			remove { 
				Java.Interop.EventHelper.RemoveEventHandler<TorsaNexDiagnostics.IOnNewEventListener, TorsaNexDiagnostics.IOnNewEventListenerImplementor>(
						ref weak_implementor_SetOnNewEventListener,
						TorsaNexDiagnostics.IOnNewEventListenerImplementor.__IsEmpty,
						value => SetOnNewEventListener (null),
						__h => __h.Handler -= value);
			}
		}
		IOnNewEventListenerImplementor __CreateIOnNewEventListenerImplementor ()
		{
			return new IOnNewEventListenerImplementor (this);
		}

		static Delegate cb_getPlaintext;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for getPlaintext on first use and keeps it, so every Java call to
		/// the method reaches the same n_GetPlaintext wrapper.
		/// </summary>
		static Delegate GetGetPlaintextHandler ()
		{
			if (cb_getPlaintext == null)
				cb_getPlaintext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlaintext);
			return cb_getPlaintext;
		}

		/// <summary>
		/// Runs when Java calls getPlaintext on an object with a managed peer; the managed string
		/// result is handed back as a new Java string.
		/// </summary>
		static IntPtr n_GetPlaintext (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Plaintext);
		}
#pragma warning restore 0169

		static Delegate cb_addEvent_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddEvent_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addEvent_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addEvent_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddEvent_Ljava_lang_String_Ljava_lang_String_);
			return cb_addEvent_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings to managed strings without taking ownership of the caller's
		/// references, then dispatches to the managed AddEvent.
		/// </summary>
		static void n_AddEvent_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddEvent (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_addException_Ljava_lang_String_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetAddException_Ljava_lang_String_Ljava_lang_Exception_Handler ()
		{
			if (cb_addException_Ljava_lang_String_Ljava_lang_Exception_ == null)
				cb_addException_Ljava_lang_String_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddException_Ljava_lang_String_Ljava_lang_Exception_);
			return cb_addException_Ljava_lang_String_Ljava_lang_Exception_;
		}

		static void n_AddException_Ljava_lang_String_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java throwable arrives as a Java.Lang.Exception wrapper, not as a converted .NET
			// exception type.
			global::Java.Lang.Exception p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddException (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_addValue_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetAddValue_Ljava_lang_String_ZHandler ()
		{
			if (cb_addValue_Ljava_lang_String_Z == null)
				cb_addValue_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AddValue_Ljava_lang_String_Z);
			return cb_addValue_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The boolean and, in the next callback, the int arrive as JNI primitives and are passed
		/// through unchanged; only the string argument needs marshaling.
		/// </summary>
		static void n_AddValue_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddValue (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_addValue_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetAddValue_Ljava_lang_String_IHandler ()
		{
			if (cb_addValue_Ljava_lang_String_I == null)
				cb_addValue_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_AddValue_Ljava_lang_String_I);
			return cb_addValue_Ljava_lang_String_I;
		}

		static void n_AddValue_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddValue (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_addValue_Ljava_lang_String_arrayI;
#pragma warning disable 0169
		static Delegate GetAddValue_Ljava_lang_String_arrayIHandler ()
		{
			if (cb_addValue_Ljava_lang_String_arrayI == null)
				cb_addValue_Ljava_lang_String_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddValue_Ljava_lang_String_arrayI);
			return cb_addValue_Ljava_lang_String_arrayI;
		}

		static void n_AddValue_Ljava_lang_String_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// AddValue works on a managed array built from the Java one, so afterwards CopyArray
			// writes its contents back for the Java caller to see; a null Java array skips the
			// write-back.
			int[] p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.AddValue (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		static Delegate cb_addValue_Ljava_lang_String_arrayarrayI;
#pragma warning disable 0169
		static Delegate GetAddValue_Ljava_lang_String_arrayarrayIHandler ()
		{
			if (cb_addValue_Ljava_lang_String_arrayarrayI == null)
				cb_addValue_Ljava_lang_String_arrayarrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddValue_Ljava_lang_String_arrayarrayI);
			return cb_addValue_Ljava_lang_String_arrayarrayI;
		}

		static void n_AddValue_Ljava_lang_String_arrayarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Same round trip as the int[] callback, here for an array of int arrays.
			int[][] p1 = (int[][]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int[]));
			__this.AddValue (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		static Delegate cb_addValue_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddValue_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addValue_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addValue_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddValue_Ljava_lang_String_Ljava_lang_String_);
			return cb_addValue_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_AddValue_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddValue (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_addValue_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddValue_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_addValue_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_addValue_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddValue_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_addValue_Ljava_lang_String_arrayLjava_lang_String_;
		}

		static void n_AddValue_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// String arrays get the same write-back, so strings replaced in the managed array
			// reach the Java array.
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.AddValue (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		static Delegate cb_clean;
#pragma warning disable 0169
		/// <summary>
		/// Lets a Java call to clean on an object with a managed peer run the managed Clean.
		/// </summary>
		static Delegate GetCleanHandler ()
		{
			if (cb_clean == null)
				cb_clean = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clean);
			return cb_clean;
		}

		static void n_Clean (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clean ();
		}
#pragma warning restore 0169

		static Delegate cb_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_;
#pragma warning disable 0169
		static Delegate GetSetOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_Handler ()
		{
			if (cb_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_ == null)
				cb_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_);
			return cb_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_;
		}

		static void n_SetOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Internal.TorsaNexDiagnostics __this = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the listener handle to the interface; for a listener implemented only in Java,
			// the invoker named in the interface's Register attribute supplies the wrapper.
			global::Evsanix.Internal.TorsaNexDiagnostics.IOnNewEventListener p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Internal.TorsaNexDiagnostics.IOnNewEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnNewEventListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method IDs, resolved on class_ref the first time each is needed and shared by all
		/// instances; zero means not yet looked up.
		/// </summary>
		private static IntPtr id_getInstance;
		private static IntPtr id_getPlaintext;
		private static IntPtr id_addEvent_Ljava_lang_String_Ljava_lang_String_;
		private static IntPtr id_addException_Ljava_lang_String_Ljava_lang_Exception_;
		private static IntPtr id_addValue_Ljava_lang_String_Z;
		private static IntPtr id_addValue_Ljava_lang_String_I;
		private static IntPtr id_addValue_Ljava_lang_String_arrayI;
		private static IntPtr id_addValue_Ljava_lang_String_arrayarrayI;
		private static IntPtr id_addValue_Ljava_lang_String_Ljava_lang_String_;
		private static IntPtr id_addValue_Ljava_lang_String_arrayLjava_lang_String_;
		private static IntPtr id_clean;
		private static IntPtr id_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_;
		/// <summary>
		/// Held weakly so this object does not keep the implementor alive on the managed side; once
		/// it has been collected, the next add creates and registers a new one.
		/// </summary>
		private WeakReference weak_implementor_SetOnNewEventListener;
	}
}

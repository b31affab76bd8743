/*
 * Wraps a Java object that implements the overlay interface so that managed code can call it, and
 * lets Java call back into managed implementations. The constructor checks the handle against a
 * class found once at type load, then keeps a global reference to the object's own class, which
 * method-id lookups use and Dispose releases. Each interface method has two directions. An
 * instance method lazily resolves its JNI id and calls the Java method on Handle. A static n_
 * function, handed out as a cached delegate by the Get…Handler that the interface's Register
 * attributes name, resolves the managed object from the native pointer and calls the same method.
 */
using System;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexOverlay", DoNotGenerateAcw=true)]
	internal class ITorsaNexOverlayInvoker : global::Java.Lang.Object, global::Evsanix.Interfaces.ITorsaNexOverlay {
		/// <summary>
		/// Resolved once when the type initializes, and used only by Validate for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNexOverlay");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a subclass of
		/// the interface. Method ids are resolved against it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so that callers get the wrapper typed as the interface.
		/// </summary>
		public static new global::Evsanix.Interfaces.ITorsaNexOverlay GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the interface fails with InvalidCastException naming its actual class instead of being
		/// wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.interfaces.TorsaNexOverlay"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted before base disposal, and resetting it to zero
		/// makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Reads the class from Handle after the base constructor has stored it. It promotes the
		/// class to a global reference so it stays valid after this JNI call, then drops the local
		/// one.
		/// </summary>
		public ITorsaNexOverlayInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this invoker's class reference and type as its threshold
		/// class and type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITorsaNexOverlayInvoker); }
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback, created on the first handler request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_Handler ()
		{
			if (cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ == null)
				cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_);
			return cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
		}

		/// <summary>
		/// Called from Java. Both pointers are taken with DoNotTransfer, so the wrappers do not
		/// take ownership of the caller's references, and the call goes on to the object's
		/// AddListener.
		/// </summary>
		static void n_AddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNexOverlay __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.ITorsaNexListener p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
		/// <summary>
		/// The listener goes to Java as its Java-side object in a JValue. The id is looked up
		/// against class_ref on the first call and kept in the field above.
		/// </summary>
		public unsafe void AddListener (global::Evsanix.Interfaces.ITorsaNexListener p0)
		{
			if (id_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ == IntPtr.Zero)
				id_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexListener;)V");
			JNIEnv.CallVoidMethod (Handle, id_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_, new JValue (p0));
		}

		static Delegate cb_drawViewfinder_Z;
#pragma warning disable 0169
		static Delegate GetDrawViewfinder_ZHandler ()
		{
			if (cb_drawViewfinder_Z == null)
				cb_drawViewfinder_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DrawViewfinder_Z);
			return cb_drawViewfinder_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so only the target object needs resolving.
		/// </summary>
		static void n_DrawViewfinder_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNexOverlay __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DrawViewfinder (p0);
		}
#pragma warning restore 0169

		IntPtr id_drawViewfinder_Z;
		public unsafe void DrawViewfinder (bool p0)
		{
			if (id_drawViewfinder_Z == IntPtr.Zero)
				id_drawViewfinder_Z = JNIEnv.GetMethodID (class_ref, "drawViewfinder", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_drawViewfinder_Z, new JValue (p0));
		}

		static Delegate cb_setLogoOffsets_IIII;
#pragma warning disable 0169
		static Delegate GetSetLogoOffsets_IIIIHandler ()
		{
			if (cb_setLogoOffsets_IIII == null)
				cb_setLogoOffsets_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetLogoOffsets_IIII);
			return cb_setLogoOffsets_IIII;
		}

		/// <summary>
		/// Same borrowing as the other callbacks. The four ints come in and go out in the same
		/// order.
		/// </summary>
		static void n_SetLogoOffsets_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Evsanix.Interfaces.ITorsaNexOverlay __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLogoOffsets (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_setLogoOffsets_IIII;
		public unsafe void SetLogoOffsets (int p0, int p1, int p2, int p3)
		{
			if (id_setLogoOffsets_IIII == IntPtr.Zero)
				id_setLogoOffsets_IIII = JNIEnv.GetMethodID (class_ref, "setLogoOffsets", "(IIII)V");
			// The four ints are passed in order as separate JValues, matching the (IIII)V
			// signature.
			JNIEnv.CallVoidMethod (Handle, id_setLogoOffsets_IIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		static Delegate cb_showSearchBar_Z;
#pragma warning disable 0169
		static Delegate GetShowSearchBar_ZHandler ()
		{
			if (cb_showSearchBar_Z == null)
				cb_showSearchBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowSearchBar_Z);
			return cb_showSearchBar_Z;
		}

		/// <summary>
		/// The flag is forwarded as received to the managed ShowSearchBar.
		/// </summary>
		static void n_ShowSearchBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNexOverlay __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowSearchBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showSearchBar_Z;
		public unsafe void ShowSearchBar (bool p0)
		{
			if (id_showSearchBar_Z == IntPtr.Zero)
				id_showSearchBar_Z = JNIEnv.GetMethodID (class_ref, "showSearchBar", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_showSearchBar_Z, new JValue (p0));
		}

		static Delegate cb_showTitleBar_Z;
#pragma warning disable 0169
		static Delegate GetShowTitleBar_ZHandler ()
		{
			if (cb_showTitleBar_Z == null)
				cb_showTitleBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowTitleBar_Z);
			return cb_showTitleBar_Z;
		}

		/// <summary>
		/// Same callback shape as ShowSearchBar, with a boolean argument and no result.
		/// </summary>
		static void n_ShowTitleBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNexOverlay __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowTitleBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showTitleBar_Z;
		public unsafe void ShowTitleBar (bool p0)
		{
			if (id_showTitleBar_Z == IntPtr.Zero)
				id_showTitleBar_Z = JNIEnv.GetMethodID (class_ref, "showTitleBar", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_showTitleBar_Z, new JValue (p0));
		}

		static Delegate cb_showToolBar_Z;
#pragma warning disable 0169
		static Delegate GetShowToolBar_ZHandler ()
		{
			if (cb_showToolBar_Z == null)
				cb_showToolBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowToolBar_Z);
			return cb_showToolBar_Z;
		}

		/// <summary>
		/// Last callback: it resolves the target without taking ownership and forwards the flag.
		/// </summary>
		static void n_ShowToolBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNexOverlay __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowToolBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showToolBar_Z;
		/// <summary>
		/// The id is stored per instance, so each new invoker repeats this lookup once on its first
		/// call.
		/// </summary>
		public unsafe void ShowToolBar (bool p0)
		{
			if (id_showToolBar_Z == IntPtr.Zero)
				id_showToolBar_Z = JNIEnv.GetMethodID (class_ref, "showToolBar", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_showToolBar_Z, new JValue (p0));
		}

	}
}

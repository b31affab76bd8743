/*
 * Exposes a Java scan-settings object to managed code through JNI: each property read or write and
 * each method call is forwarded to the Java method with the same name on the wrapped instance. On
 * the way out, a public member looks up and caches a static method ID, packs its arguments into a
 * stack-allocated JValue buffer, and then picks how to call. An object of exactly this type gets a
 * virtual call; a managed subclass gets a nonvirtual call against ThresholdClass. On the way back,
 * each Get…Handler gives the runtime a delegate around an n_ method, which Java invokes for
 * overridden members; it rebuilds the managed peer from the native pointer and calls the virtual
 * managed member. Class handles, method IDs and callback delegates are static, shared by all
 * instances and filled lazily. Java references made for arguments are deleted in finally blocks,
 * while references returned from Java are handed over with TransferLocalRef.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Evsanix {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/TorsaNexScanSettings", DoNotGenerateAcw=true)]
	public class TorsaNexScanSettings : global::Java.Lang.Object {
	
		/// <summary>
		/// JNI reference to the Java class, zero until class_ref is first read; FindClass fills it
		/// through the ref parameter and later reads reuse it. The new modifier hides any inherited
		/// static member with the same name, so this type keeps its own class handle.
		/// </summary>
		internal	new	static	IntPtr	java_class_handle;
		/// <summary>
		/// Every method-ID lookup and every static call in this type goes through this property, so
		/// the Java class is resolved by its slash-separated JNI name only once and then served
		/// from java_class_handle.
		/// </summary>
		internal	new	static	IntPtr	class_ref {
			get {
				// If the Java class cannot be found, the failure surfaces on the first member
				// access that needs it, because class_ref is read lazily rather than in a static
				// constructor.
				return JNIEnv.FindClass ("com/bridetor/torsanex/TorsaNexScanSettings", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// The class whose implementation the nonvirtual calls target when the managed object is a
		/// subclass; returning class_ref pins those calls to this binding's Java class and not to
		/// any Java subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		/// <summary>
		/// Each instance member compares GetType() with this value: a match means the object is
		/// exactly this wrapper and takes the plain virtual JNI call, while any managed subclass
		/// fails the test and takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TorsaNexScanSettings); }
		}
	
		/// <summary>
		/// Wraps a Java instance that already exists; transfer tells the base class whether it
		/// takes over the incoming reference or must make its own. No public constructor is
		/// declared, so managed code obtains instances from DefaultSettings, Pre43DefaultSettings,
		/// FromJSON or from Java.
		/// </summary>
		protected TorsaNexScanSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getCameraFacingPreference' and count(parameter)=0]"
		public unsafe virtual int CameraFacingPreference {
			// The three strings bind this getter to the Java method name, its JNI descriptor (no
			// arguments, int result) and the handler the runtime calls when a Java subclass routes
			// the call back to managed code.
			[Register ("getCameraFacingPreference", "()I", "GetGetCameraFacingPreferenceHandler")]
			get {
				const string __id = "getCameraFacingPreference.()I";
				try {
					// The method ID is resolved once and stored in a static field, where zero
					// means not looked up yet; if two threads race here, both resolve the same
					// method on the same class.
					if (id_getCameraFacingPreference == IntPtr.Zero)
						id_getCameraFacingPreference = JNIEnv.GetMethodID (class_ref, "getCameraFacingPreference", "()I");
					// Exact type: virtual call through the cached ID. Managed subclass: the Java
					// implementation is called nonvirtually, so an override that calls base
					// reaches the Java code and is not dispatched back into itself. That path
					// looks the ID up on every call instead of caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCameraFacingPreference);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraFacingPreference", "()I"));
				} finally {
				}
			}
			// The descriptor (I)V means one int argument and no result; the handler name lets a
			// Java subclass send setCameraFacingPreference back to a managed override.
			[Register ("setCameraFacingPreference", "(I)V", "GetSetCameraFacingPreference_IHandler")]
			set {
				const string __id = "setCameraFacingPreference.(I)V";
				try {
					// JNI takes arguments as an array of JValue unions; the single slot lives on
					// the stack, which is why the accessor is marked unsafe and why nothing needs
					// freeing afterwards.
					JValue* __args = stackalloc JValue [1];
					// The int goes straight into the union without creating any Java reference,
					// which is why this setter's finally block has nothing to release.
					__args [0] = new JValue (value);
					// The setter has its own cached ID, separate from the getter's, because the
					// name and descriptor differ.
					if (id_setCameraFacingPreference_I == IntPtr.Zero)
						id_setCameraFacingPreference_I = JNIEnv.GetMethodID (class_ref, "setCameraFacingPreference", "(I)V");
					// The same dispatch rule as the getter applies: a virtual call for the exact
					// type and a nonvirtual call on ThresholdClass for a managed subclass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCameraFacingPreference_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCameraFacingPreference", "(I)V"), __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Delegate handed to the runtime for Java-to-managed calls of the getter; it is stored
		/// statically so the same instance is returned on every request and stays reachable.
		/// </summary>
		static Delegate cb_getCameraFacingPreference;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it when it binds native
		/// methods for a Java class that extends this one.
		/// </summary>
		static Delegate GetGetCameraFacingPreferenceHandler ()
		{
			// CreateDelegate wraps n_GetCameraFacingPreference for invocation from Java; the Func
			// shape (env pointer, this pointer, int result) has to match the n_ method's
			// parameters exactly.
			if (cb_getCameraFacingPreference == null)
				cb_getCameraFacingPreference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraFacingPreference);
			// On later requests the cached delegate is returned without creating a new one.
			return cb_getCameraFacingPreference;
		}
	
		/// <summary>
		/// Entry point from Java: the environment and the Java this pointer arrive as raw IntPtr
		/// values, and the int result is returned to the caller unchanged.
		/// </summary>
		static int n_GetCameraFacingPreference (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed peer for the Java object; DoNotTransfer is used because
			// the reference belongs to the calling JNI frame and must not be released here.
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed subclass's override supplies the value Java
			// receives.
			return __this.CameraFacingPreference;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// The getter and setter IDs are shared by every instance, start at zero and are filled the
		/// first time an exact-type object uses each accessor.
		/// </summary>
		static IntPtr id_getCameraFacingPreference;
		static IntPtr id_setCameraFacingPreference_I;
		/// <summary>
		/// Callback delegate for the setter, kept apart from the getter's because the signatures
		/// differ (Action with an int argument instead of a Func returning int).
		/// </summary>
		static Delegate cb_setCameraFacingPreference_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute; like the getter handler, it creates its
		/// delegate once and then hands back the cached one.
		/// </summary>
		static Delegate GetSetCameraFacingPreference_IHandler ()
		{
			// The Action shape (env, this, int) mirrors n_SetCameraFacingPreference_I; a mismatch
			// would break the native binding.
			if (cb_setCameraFacingPreference_I == null)
				cb_setCameraFacingPreference_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCameraFacingPreference_I);
			return cb_setCameraFacingPreference_I;
		}
	
		/// <summary>
		/// Java passes the new value as a plain int; assigning the virtual property below runs any
		/// managed override of the setter.
		/// </summary>
		static void n_SetCameraFacingPreference_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When no managed override exists, this assignment reaches the setter above, which
			// calls the Java method nonvirtually because a Java-side subclass is involved.
			__this.CameraFacingPreference = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getCodeCachingDuration' and count(parameter)=0]"
		public unsafe virtual int CodeCachingDuration {
			// CodeCachingDuration follows the same int getter/setter bridge as
			// CameraFacingPreference, with its own cached IDs and delegates.
			[Register ("getCodeCachingDuration", "()I", "GetGetCodeCachingDurationHandler")]
			get {
				const string __id = "getCodeCachingDuration.()I";
				try {
					// This lookup resolves against class_ref, so it always finds this binding's
					// Java method, even when it is reached from a subclass instance.
					if (id_getCodeCachingDuration == IntPtr.Zero)
						id_getCodeCachingDuration = JNIEnv.GetMethodID (class_ref, "getCodeCachingDuration", "()I");
					// CallIntMethod returns the Java int directly; no object reference is created
					// on this path.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCodeCachingDuration);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCodeCachingDuration", "()I"));
				} finally {
				}
			}
			// The setter descriptor (I)V must match the Java method exactly, or the lookup fails
			// when the setter is first used.
			[Register ("setCodeCachingDuration", "(I)V", "GetSetCodeCachingDuration_IHandler")]
			set {
				const string __id = "setCodeCachingDuration.(I)V";
				try {
					JValue* __args = stackalloc JValue [1];
					// The managed int maps one to one to a Java int, so no range check or
					// conversion happens here.
					__args [0] = new JValue (value);
					if (id_setCodeCachingDuration_I == IntPtr.Zero)
						id_setCodeCachingDuration_I = JNIEnv.GetMethodID (class_ref, "setCodeCachingDuration", "(I)V");
					// The managed subclass path resolves the method ID on ThresholdClass for each
					// call instead of using the cache.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCodeCachingDuration_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCodeCachingDuration", "(I)V"), __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached callback for Java reads of this property; null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate cb_getCodeCachingDuration;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this handler by the name given in the getter's Register attribute.
		/// </summary>
		static Delegate GetGetCodeCachingDurationHandler ()
		{
			if (cb_getCodeCachingDuration == null)
				cb_getCodeCachingDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCodeCachingDuration);
			return cb_getCodeCachingDuration;
		}
	
		/// <summary>
		/// Runs when Java calls getCodeCachingDuration on an object whose class overrides it on the
		/// managed side.
		/// </summary>
		static int n_GetCodeCachingDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual property read lets a managed override answer the Java call.
			return __this.CodeCachingDuration;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Per-process method IDs for this property, set by the first exact-type access.
		/// </summary>
		static IntPtr id_getCodeCachingDuration;
		static IntPtr id_setCodeCachingDuration_I;
		static Delegate cb_setCodeCachingDuration_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setter callback only once; later requests reuse the stored delegate.
		/// </summary>
		static Delegate GetSetCodeCachingDuration_IHandler ()
		{
			if (cb_setCodeCachingDuration_I == null)
				cb_setCodeCachingDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCodeCachingDuration_I);
			return cb_setCodeCachingDuration_I;
		}
	
		/// <summary>
		/// Java-to-managed setter entry; p0 is the raw int Java passed.
		/// </summary>
		static void n_SetCodeCachingDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed property, so an override of the setter sees the value.
			__this.CodeCachingDuration = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getCodeDuplicateFilter' and count(parameter)=0]"
		public unsafe virtual int CodeDuplicateFilter {
			// CodeDuplicateFilter uses the same int getter/setter bridge; its value is passed
			// through unchanged in both directions.
			[Register ("getCodeDuplicateFilter", "()I", "GetGetCodeDuplicateFilterHandler")]
			get {
				const string __id = "getCodeDuplicateFilter.()I";
				try {
					if (id_getCodeDuplicateFilter == IntPtr.Zero)
						id_getCodeDuplicateFilter = JNIEnv.GetMethodID (class_ref, "getCodeDuplicateFilter", "()I");
					// Virtual call for the exact type, nonvirtual call on ThresholdClass for a
					// subclass, so an override calling base reaches the Java getter.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCodeDuplicateFilter);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCodeDuplicateFilter", "()I"));
				} finally {
				}
			}
			// The setter is registered under its own Java name so Java subclasses can forward it
			// back to managed code independently of the getter.
			[Register ("setCodeDuplicateFilter", "(I)V", "GetSetCodeDuplicateFilter_IHandler")]
			set {
				const string __id = "setCodeDuplicateFilter.(I)V";
				try {
					JValue* __args = stackalloc JValue [1];
					// The value is boxed into a JValue with no reference to release afterwards.
					__args [0] = new JValue (value);
					if (id_setCodeDuplicateFilter_I == IntPtr.Zero)
						id_setCodeDuplicateFilter_I = JNIEnv.GetMethodID (class_ref, "setCodeDuplicateFilter", "(I)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCodeDuplicateFilter_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCodeDuplicateFilter", "(I)V"), __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Getter callback delegate, created lazily by GetGetCodeDuplicateFilterHandler.
		/// </summary>
		static Delegate cb_getCodeDuplicateFilter;
#pragma warning disable 0169
		static Delegate GetGetCodeDuplicateFilterHandler ()
		{
			if (cb_getCodeDuplicateFilter == null)
				cb_getCodeDuplicateFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCodeDuplicateFilter);
			return cb_getCodeDuplicateFilter;
		}
	
		/// <summary>
		/// Rebuilds the managed peer without taking ownership of native__this, then returns the
		/// property value to Java.
		/// </summary>
		static int n_GetCodeDuplicateFilter (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If a managed override throws here, the wrapper made by CreateDelegate receives the
			// exception rather than the raw JNI frame.
			return __this.CodeDuplicateFilter;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// IDs for getCodeDuplicateFilter and setCodeDuplicateFilter, resolved on first exact-type
		/// use.
		/// </summary>
		static IntPtr id_getCodeDuplicateFilter;
		static IntPtr id_setCodeDuplicateFilter_I;
		static Delegate cb_setCodeDuplicateFilter_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached setter delegate, creating it on the first call.
		/// </summary>
		static Delegate GetSetCodeDuplicateFilter_IHandler ()
		{
			if (cb_setCodeDuplicateFilter_I == null)
				cb_setCodeDuplicateFilter_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCodeDuplicateFilter_I);
			return cb_setCodeDuplicateFilter_I;
		}
	
		/// <summary>
		/// Setter entry from Java; the managed assignment below decides whether an override or the
		/// base setter runs.
		/// </summary>
		static void n_SetCodeDuplicateFilter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CodeDuplicateFilter = p0;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID for the static default-settings factory; it is resolved with
		/// GetStaticMethodID, not GetMethodID.
		/// </summary>
		static IntPtr id_getDefaultSettings;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getDefaultSettings' and count(parameter)=0]"
		public static unsafe global::Evsanix.TorsaNexScanSettings DefaultSettings {
			// Registered like the instance getters, but a static Java method cannot be overridden,
			// so the named handler is never looked up for it here.
			[Register ("getDefaultSettings", "()Lcom/bridetor/torsanex/TorsaNexScanSettings;", "GetGetDefaultSettingsHandler")]
			get {
				const string __id = "getDefaultSettings.()Lcom/bridetor/torsanex/TorsaNexScanSettings;";
				try {
					// Static lookups and calls use class_ref with no instance Handle and no
					// ThresholdType check, since static methods are not dispatched on an object.
					if (id_getDefaultSettings == IntPtr.Zero)
						id_getDefaultSettings = JNIEnv.GetStaticMethodID (class_ref, "getDefaultSettings", "()Lcom/bridetor/torsanex/TorsaNexScanSettings;");
					// The returned local reference goes to GetObject with TransferLocalRef, so the
					// wrapper owns it and releases it; each read makes a new Java call instead of
					// caching a result.
					return global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDefaultSettings), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getDeviceName' and count(parameter)=0]"
		public unsafe virtual string DeviceName {
			// The descriptor's result is java.lang.String, so the getter converts the Java string
			// to a managed string.
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				const string __id = "getDeviceName.()Ljava/lang/String;";
				try {
					if (id_getDeviceName == IntPtr.Zero)
						id_getDeviceName = JNIEnv.GetMethodID (class_ref, "getDeviceName", "()Ljava/lang/String;");
					// GetString with TransferLocalRef copies the characters into a managed string
					// and then frees the Java local reference the call returned.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter takes a Java String; the managed string must be turned into a Java object
			// before the call.
			[Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDeviceName.(Ljava/lang/String;)V";
				// NewString makes a Java string local reference before the try, so the finally
				// block can delete it whether or not the call throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the reference handle, not the characters; the Java method
					// reads the string through that handle.
					__args [0] = new JValue (native_p0);
					if (id_setDeviceName_Ljava_lang_String_ == IntPtr.Zero)
						id_setDeviceName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceName", "(Ljava/lang/String;)V");
					// Both branches pass the same argument buffer; only the way the method is
					// resolved and dispatched differs.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDeviceName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeviceName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the local reference here keeps repeated setter calls from piling up
					// references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
		/// <summary>
		/// Callback for Java reads of the device name; its Func returns IntPtr because a Java
		/// String is returned as a reference.
		/// </summary>
		static Delegate cb_getDeviceName;
#pragma warning disable 0169
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceName);
			return cb_getDeviceName;
		}
	
		/// <summary>
		/// Java-to-managed getter; the managed string has to be turned back into a Java object for
		/// the caller.
		/// </summary>
		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup does not take ownership of native__this, which stays with the
			// calling Java frame.
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh local reference, which becomes the return value Java
			// receives.
			return JNIEnv.NewString (__this.DeviceName);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// IDs and setter delegate for the device name, all resolved lazily and shared across
		/// instances.
		/// </summary>
		static IntPtr id_getDeviceName;
		static IntPtr id_setDeviceName_Ljava_lang_String_;
		static Delegate cb_setDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the runtime with the delegate for Java calls to setDeviceName, created once.
		/// </summary>
		static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}
	
		/// <summary>
		/// Java passes the new name as a String reference in native_p0.
		/// </summary>
		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the string without deleting the caller's reference, which JNI
			// still owns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The assignment goes through the virtual property, so a managed override of the
			// setter runs.
			__this.DeviceName = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getEnabledSymbologies' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.ICollection<global::Evsanix.Interfaces.TorsaNexSymbology> EnabledSymbologies {
			// The Java getter returns a java.util.Set; there is no setter, so the enabled set
			// changes only through the Java side, for example through the EnableSymbology and
			// EnableSymbologies calls below.
			[Register ("getEnabledSymbologies", "()Ljava/util/Set;", "GetGetEnabledSymbologiesHandler")]
			get {
				const string __id = "getEnabledSymbologies.()Ljava/util/Set;";
				try {
					if (id_getEnabledSymbologies == IntPtr.Zero)
						id_getEnabledSymbologies = JNIEnv.GetMethodID (class_ref, "getEnabledSymbologies", "()Ljava/util/Set;");
					// JavaSet.FromJniHandle wraps the Java set as an ICollection of symbology
					// wrappers and takes over the local reference through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaSet<global::Evsanix.Interfaces.TorsaNexSymbology>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getEnabledSymbologies), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaSet<global::Evsanix.Interfaces.TorsaNexSymbology>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnabledSymbologies", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback delegate for Java reads of the enabled-symbology set; null until first
		/// requested.
		/// </summary>
		static Delegate cb_getEnabledSymbologies;
#pragma warning disable 0169
		static Delegate GetGetEnabledSymbologiesHandler ()
		{
			if (cb_getEnabledSymbologies == null)
				cb_getEnabledSymbologies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnabledSymbologies);
			return cb_getEnabledSymbologies;
		}
	
		/// <summary>
		/// Java-to-managed getter for the set; its return must be a JNI reference, not a managed
		/// collection.
		/// </summary>
		static IntPtr n_GetEnabledSymbologies (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle converts the managed collection into a local JNI reference that
			// Java receives as the Set result.
			return global::Android.Runtime.JavaSet<global::Evsanix.Interfaces.TorsaNexSymbology>.ToLocalJniHandle (__this.EnabledSymbologies);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// ID for getEnabledSymbologies; no setter ID exists because the property is read-only.
		/// </summary>
		static IntPtr id_getEnabledSymbologies;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='isColorInverted2dRecognitionEnabled' and count(parameter)=0]"
		public unsafe virtual bool IsColorInverted2dRecognitionEnabled {
			// The descriptor ()Z returns a Java boolean; the property has no setter, so
			// EnableColorInverted2dRecognition is the matching mutator.
			[Register ("isColorInverted2dRecognitionEnabled", "()Z", "GetIsColorInverted2dRecognitionEnabledHandler")]
			get {
				const string __id = "isColorInverted2dRecognitionEnabled.()Z";
				try {
					if (id_isColorInverted2dRecognitionEnabled == IntPtr.Zero)
						id_isColorInverted2dRecognitionEnabled = JNIEnv.GetMethodID (class_ref, "isColorInverted2dRecognitionEnabled", "()Z");
					// CallBooleanMethod maps the Java boolean to a managed bool.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isColorInverted2dRecognitionEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isColorInverted2dRecognitionEnabled", "()Z"));
				} finally {
				}
			}
		}
		/// <summary>
		/// Delegate for Java calls to the boolean getter; its Func shape returns bool.
		/// </summary>
		static Delegate cb_isColorInverted2dRecognitionEnabled;
#pragma warning disable 0169
		static Delegate GetIsColorInverted2dRecognitionEnabledHandler ()
		{
			if (cb_isColorInverted2dRecognitionEnabled == null)
				cb_isColorInverted2dRecognitionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsColorInverted2dRecognitionEnabled);
			return cb_isColorInverted2dRecognitionEnabled;
		}
	
		/// <summary>
		/// Returns the managed property's value, so an override can report its own state to Java.
		/// </summary>
		static bool n_IsColorInverted2dRecognitionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsColorInverted2dRecognitionEnabled;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// ID for isColorInverted2dRecognitionEnabled, resolved on first exact-type read.
		/// </summary>
		static IntPtr id_isColorInverted2dRecognitionEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='isHighDensityModeEnabled' and count(parameter)=0]"
		public unsafe virtual bool IsHighDensityModeEnabled {
			// Read-only boolean mirror of EnableHighDensityMode; the two members are bound to
			// different Java methods.
			[Register ("isHighDensityModeEnabled", "()Z", "GetIsHighDensityModeEnabledHandler")]
			get {
				const string __id = "isHighDensityModeEnabled.()Z";
				try {
					if (id_isHighDensityModeEnabled == IntPtr.Zero)
						id_isHighDensityModeEnabled = JNIEnv.GetMethodID (class_ref, "isHighDensityModeEnabled", "()Z");
					// The same dispatch rule applies: virtual for the exact type, nonvirtual
					// against ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isHighDensityModeEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHighDensityModeEnabled", "()Z"));
				} finally {
				}
			}
		}
		static Delegate cb_isHighDensityModeEnabled;
#pragma warning disable 0169
		static Delegate GetIsHighDensityModeEnabledHandler ()
		{
			if (cb_isHighDensityModeEnabled == null)
				cb_isHighDensityModeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHighDensityModeEnabled);
			return cb_isHighDensityModeEnabled;
		}
	
		/// <summary>
		/// Entry from Java for the high-density flag; it forwards to the virtual managed property.
		/// </summary>
		static bool n_IsHighDensityModeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHighDensityModeEnabled;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached ID for isHighDensityModeEnabled.
		/// </summary>
		static IntPtr id_isHighDensityModeEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='isMicroDataMatrixEnabled' and count(parameter)=0]"
		public unsafe virtual bool IsMicroDataMatrixEnabled {
			// Read-only flag whose Java-side counterpart for changes is enableMicroDataMatrix.
			[Register ("isMicroDataMatrixEnabled", "()Z", "GetIsMicroDataMatrixEnabledHandler")]
			get {
				const string __id = "isMicroDataMatrixEnabled.()Z";
				try {
					if (id_isMicroDataMatrixEnabled == IntPtr.Zero)
						id_isMicroDataMatrixEnabled = JNIEnv.GetMethodID (class_ref, "isMicroDataMatrixEnabled", "()Z");
					// Returns whatever the Java method reports; nothing is cached on the managed
					// side.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isMicroDataMatrixEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMicroDataMatrixEnabled", "()Z"));
				} finally {
				}
			}
		}
		static Delegate cb_isMicroDataMatrixEnabled;
#pragma warning disable 0169
		static Delegate GetIsMicroDataMatrixEnabledHandler ()
		{
			if (cb_isMicroDataMatrixEnabled == null)
				cb_isMicroDataMatrixEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMicroDataMatrixEnabled);
			return cb_isMicroDataMatrixEnabled;
		}
	
		/// <summary>
		/// Java-to-managed read of the micro DataMatrix flag.
		/// </summary>
		static bool n_IsMicroDataMatrixEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMicroDataMatrixEnabled;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached ID for isMicroDataMatrixEnabled.
		/// </summary>
		static IntPtr id_isMicroDataMatrixEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='isRestrictedAreaScanningEnabled' and count(parameter)=0]"
		public unsafe virtual bool IsRestrictedAreaScanningEnabled {
			// Read-only flag paired with EnableRestrictedAreaScanning, which is bound to a
			// separate Java method.
			[Register ("isRestrictedAreaScanningEnabled", "()Z", "GetIsRestrictedAreaScanningEnabledHandler")]
			get {
				const string __id = "isRestrictedAreaScanningEnabled.()Z";
				try {
					if (id_isRestrictedAreaScanningEnabled == IntPtr.Zero)
						id_isRestrictedAreaScanningEnabled = JNIEnv.GetMethodID (class_ref, "isRestrictedAreaScanningEnabled", "()Z");
					// Exact type calls through the cache; a subclass resolves the ID on
					// ThresholdClass on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isRestrictedAreaScanningEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRestrictedAreaScanningEnabled", "()Z"));
				} finally {
				}
			}
		}
		static Delegate cb_isRestrictedAreaScanningEnabled;
#pragma warning disable 0169
		static Delegate GetIsRestrictedAreaScanningEnabledHandler ()
		{
			if (cb_isRestrictedAreaScanningEnabled == null)
				cb_isRestrictedAreaScanningEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRestrictedAreaScanningEnabled);
			return cb_isRestrictedAreaScanningEnabled;
		}
	
		/// <summary>
		/// Java-to-managed read of the restricted-area flag.
		/// </summary>
		static bool n_IsRestrictedAreaScanningEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRestrictedAreaScanningEnabled;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached ID for isRestrictedAreaScanningEnabled.
		/// </summary>
		static IntPtr id_isRestrictedAreaScanningEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getMaxNumCodesPerFrame' and count(parameter)=0]"
		public unsafe virtual int MaxNumCodesPerFrame {
			// Int getter for MaxNumCodesPerFrame; no bounds are applied on the managed side in
			// either direction.
			[Register ("getMaxNumCodesPerFrame", "()I", "GetGetMaxNumCodesPerFrameHandler")]
			get {
				const string __id = "getMaxNumCodesPerFrame.()I";
				try {
					if (id_getMaxNumCodesPerFrame == IntPtr.Zero)
						id_getMaxNumCodesPerFrame = JNIEnv.GetMethodID (class_ref, "getMaxNumCodesPerFrame", "()I");
					// The Java result is returned as is; a zero or negative value reaches the
					// caller unchanged.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMaxNumCodesPerFrame);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxNumCodesPerFrame", "()I"));
				} finally {
				}
			}
			// (I)V setter; any int, including zero or negative values, is passed to Java without
			// checks here.
			[Register ("setMaxNumCodesPerFrame", "(I)V", "GetSetMaxNumCodesPerFrame_IHandler")]
			set {
				const string __id = "setMaxNumCodesPerFrame.(I)V";
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (id_setMaxNumCodesPerFrame_I == IntPtr.Zero)
						id_setMaxNumCodesPerFrame_I = JNIEnv.GetMethodID (class_ref, "setMaxNumCodesPerFrame", "(I)V");
					// As elsewhere, a managed subclass reaches the Java implementation
					// nonvirtually so that base calls do not loop.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMaxNumCodesPerFrame_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxNumCodesPerFrame", "(I)V"), __args);
				} finally {
				}
			}
		}
		static Delegate cb_getMaxNumCodesPerFrame;
#pragma warning disable 0169
		static Delegate GetGetMaxNumCodesPerFrameHandler ()
		{
			if (cb_getMaxNumCodesPerFrame == null)
				cb_getMaxNumCodesPerFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxNumCodesPerFrame);
			return cb_getMaxNumCodesPerFrame;
		}
	
		/// <summary>
		/// Java-to-managed read of MaxNumCodesPerFrame through the virtual property.
		/// </summary>
		static int n_GetMaxNumCodesPerFrame (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxNumCodesPerFrame;
		}
#pragma warning restore 0169
	
		static IntPtr id_getMaxNumCodesPerFrame;
		static IntPtr id_setMaxNumCodesPerFrame_I;
		static Delegate cb_setMaxNumCodesPerFrame_I;
#pragma warning disable 0169
		static Delegate GetSetMaxNumCodesPerFrame_IHandler ()
		{
			if (cb_setMaxNumCodesPerFrame_I == null)
				cb_setMaxNumCodesPerFrame_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxNumCodesPerFrame_I);
			return cb_setMaxNumCodesPerFrame_I;
		}
	
		/// <summary>
		/// Java-to-managed write; the managed setter, or its override, receives p0 unchanged.
		/// </summary>
		static void n_SetMaxNumCodesPerFrame_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxNumCodesPerFrame = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getMsiPlesseyChecksumType' and count(parameter)=0]"
		public unsafe virtual int MsiPlesseyChecksumType {
			// Int-valued checksum setting for one specific symbology; GetChecksumForSymbology and
			// SetChecksumForSymbology below handle the same kind of value for any symbology passed
			// in.
			[Register ("getMsiPlesseyChecksumType", "()I", "GetGetMsiPlesseyChecksumTypeHandler")]
			get {
				const string __id = "getMsiPlesseyChecksumType.()I";
				try {
					if (id_getMsiPlesseyChecksumType == IntPtr.Zero)
						id_getMsiPlesseyChecksumType = JNIEnv.GetMethodID (class_ref, "getMsiPlesseyChecksumType", "()I");
					// Plain int result; this binding gives the number no meaning of its own.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMsiPlesseyChecksumType);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsiPlesseyChecksumType", "()I"));
				} finally {
				}
			}
			// Setter with its own Register entry and handler, so Java overrides of the getter and
			// the setter are routed separately.
			[Register ("setMsiPlesseyChecksumType", "(I)V", "GetSetMsiPlesseyChecksumType_IHandler")]
			set {
				const string __id = "setMsiPlesseyChecksumType.(I)V";
				try {
					JValue* __args = stackalloc JValue [1];
					// The int goes into the single JValue slot with no reference involved.
					__args [0] = new JValue (value);
					if (id_setMsiPlesseyChecksumType_I == IntPtr.Zero)
						id_setMsiPlesseyChecksumType_I = JNIEnv.GetMethodID (class_ref, "setMsiPlesseyChecksumType", "(I)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMsiPlesseyChecksumType_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsiPlesseyChecksumType", "(I)V"), __args);
				} finally {
				}
			}
		}
		static Delegate cb_getMsiPlesseyChecksumType;
#pragma warning disable 0169
		static Delegate GetGetMsiPlesseyChecksumTypeHandler ()
		{
			if (cb_getMsiPlesseyChecksumType == null)
				cb_getMsiPlesseyChecksumType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMsiPlesseyChecksumType);
			return cb_getMsiPlesseyChecksumType;
		}
	
		/// <summary>
		/// Java-to-managed read of MsiPlesseyChecksumType.
		/// </summary>
		static int n_GetMsiPlesseyChecksumType (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MsiPlesseyChecksumType;
		}
#pragma warning restore 0169
	
		static IntPtr id_getMsiPlesseyChecksumType;
		static IntPtr id_setMsiPlesseyChecksumType_I;
		static Delegate cb_setMsiPlesseyChecksumType_I;
#pragma warning disable 0169
		static Delegate GetSetMsiPlesseyChecksumType_IHandler ()
		{
			if (cb_setMsiPlesseyChecksumType_I == null)
				cb_setMsiPlesseyChecksumType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMsiPlesseyChecksumType_I);
			return cb_setMsiPlesseyChecksumType_I;
		}
	
		/// <summary>
		/// Java-to-managed write of MsiPlesseyChecksumType.
		/// </summary>
		static void n_SetMsiPlesseyChecksumType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MsiPlesseyChecksumType = p0;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Static method ID for the second factory, resolved only when Pre43DefaultSettings is
		/// first read.
		/// </summary>
		static IntPtr id_getPre43DefaultSettings;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getPre43DefaultSettings' and count(parameter)=0]"
		public static unsafe global::Evsanix.TorsaNexScanSettings Pre43DefaultSettings {
			// A static Java method returning a new settings object, bound just like
			// DefaultSettings.
			[Register ("getPre43DefaultSettings", "()Lcom/bridetor/torsanex/TorsaNexScanSettings;", "GetGetPre43DefaultSettingsHandler")]
			get {
				const string __id = "getPre43DefaultSettings.()Lcom/bridetor/torsanex/TorsaNexScanSettings;";
				try {
					// The lookup uses GetStaticMethodID because the Java method is static;
					// GetMethodID would not find it.
					if (id_getPre43DefaultSettings == IntPtr.Zero)
						id_getPre43DefaultSettings = JNIEnv.GetStaticMethodID (class_ref, "getPre43DefaultSettings", "()Lcom/bridetor/torsanex/TorsaNexScanSettings;");
					// The result is wrapped with TransferLocalRef, and every read returns a fresh
					// wrapper from a new Java call.
					return global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPre43DefaultSettings), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getProperties' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Properties {
			// The Java getter's declared result is java.util.HashMap, so the descriptor names
			// HashMap rather than Map.
			[Register ("getProperties", "()Ljava/util/HashMap;", "GetGetPropertiesHandler")]
			get {
				const string __id = "getProperties.()Ljava/util/HashMap;";
				try {
					if (id_getProperties == IntPtr.Zero)
						id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/HashMap;");
					// JavaDictionary wraps the returned map as an IDictionary keyed by string;
					// values remain Java.Lang.Object, so callers must cast or convert them.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProperties", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static Delegate cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
			return cb_getProperties;
		}
	
		/// <summary>
		/// Java-to-managed read of the properties map.
		/// </summary>
		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed dictionary into a local JNI reference that Java
			// receives.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Properties);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached ID for getProperties; the property has no setter, and single entries go through
		/// SetProperty.
		/// </summary>
		static IntPtr id_getProperties;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getRelativeZoom' and count(parameter)=0]"
		public unsafe virtual float RelativeZoom {
			// Float getter and setter bridge; the F in the descriptors marks a Java float.
			[Register ("getRelativeZoom", "()F", "GetGetRelativeZoomHandler")]
			get {
				const string __id = "getRelativeZoom.()F";
				try {
					if (id_getRelativeZoom == IntPtr.Zero)
						id_getRelativeZoom = JNIEnv.GetMethodID (class_ref, "getRelativeZoom", "()F");
					// CallFloatMethod returns the Java float directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getRelativeZoom);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRelativeZoom", "()F"));
				} finally {
				}
			}
			// (F)V takes one float argument and returns nothing.
			[Register ("setRelativeZoom", "(F)V", "GetSetRelativeZoom_FHandler")]
			set {
				const string __id = "setRelativeZoom.(F)V";
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue constructor overload chosen for a float stores it in the float
					// member of the union.
					__args [0] = new JValue (value);
					if (id_setRelativeZoom_F == IntPtr.Zero)
						id_setRelativeZoom_F = JNIEnv.GetMethodID (class_ref, "setRelativeZoom", "(F)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRelativeZoom_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRelativeZoom", "(F)V"), __args);
				} finally {
				}
			}
		}
		static Delegate cb_getRelativeZoom;
#pragma warning disable 0169
		static Delegate GetGetRelativeZoomHandler ()
		{
			if (cb_getRelativeZoom == null)
				cb_getRelativeZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRelativeZoom);
			return cb_getRelativeZoom;
		}
	
		/// <summary>
		/// Java-to-managed read of RelativeZoom; the float passes through unchanged.
		/// </summary>
		static float n_GetRelativeZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RelativeZoom;
		}
#pragma warning restore 0169
	
		static IntPtr id_getRelativeZoom;
		static IntPtr id_setRelativeZoom_F;
		static Delegate cb_setRelativeZoom_F;
#pragma warning disable 0169
		static Delegate GetSetRelativeZoom_FHandler ()
		{
			if (cb_setRelativeZoom_F == null)
				cb_setRelativeZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRelativeZoom_F);
			return cb_setRelativeZoom_F;
		}
	
		/// <summary>
		/// Java-to-managed write of RelativeZoom through the virtual setter.
		/// </summary>
		static void n_SetRelativeZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RelativeZoom = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getScanningHotSpot' and count(parameter)=0]"
		public unsafe virtual global::Android.Graphics.PointF ScanningHotSpot {
			// Returns an android.graphics.PointF; the property has no setter, and
			// SetScanningHotSpot(float, float) is the matching mutator.
			[Register ("getScanningHotSpot", "()Landroid/graphics/PointF;", "GetGetScanningHotSpotHandler")]
			get {
				const string __id = "getScanningHotSpot.()Landroid/graphics/PointF;";
				try {
					if (id_getScanningHotSpot == IntPtr.Zero)
						id_getScanningHotSpot = JNIEnv.GetMethodID (class_ref, "getScanningHotSpot", "()Landroid/graphics/PointF;");
					// The PointF reference is wrapped with TransferLocalRef, so the managed
					// wrapper owns the local reference Java returned.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallObjectMethod (Handle, id_getScanningHotSpot), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanningHotSpot", "()Landroid/graphics/PointF;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static Delegate cb_getScanningHotSpot;
#pragma warning disable 0169
		static Delegate GetGetScanningHotSpotHandler ()
		{
			if (cb_getScanningHotSpot == null)
				cb_getScanningHotSpot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanningHotSpot);
			return cb_getScanningHotSpot;
		}
	
		/// <summary>
		/// Java-to-managed read of the hot spot; the managed PointF must be turned back into a JNI
		/// reference.
		/// </summary>
		static IntPtr n_GetScanningHotSpot (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the PointF's Java object.
			return JNIEnv.ToLocalJniHandle (__this.ScanningHotSpot);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached ID for getScanningHotSpot.
		/// </summary>
		static IntPtr id_getScanningHotSpot;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getScanningHotSpotHeight' and count(parameter)=0]"
		public unsafe virtual float ScanningHotSpotHeight {
			// Float getter and setter for the hot-spot height, bound like RelativeZoom.
			[Register ("getScanningHotSpotHeight", "()F", "GetGetScanningHotSpotHeightHandler")]
			get {
				const string __id = "getScanningHotSpotHeight.()F";
				try {
					if (id_getScanningHotSpotHeight == IntPtr.Zero)
						id_getScanningHotSpotHeight = JNIEnv.GetMethodID (class_ref, "getScanningHotSpotHeight", "()F");
					// Float result straight from Java with no conversion.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getScanningHotSpotHeight);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanningHotSpotHeight", "()F"));
				} finally {
				}
			}
			// Setter descriptor (F)V, resolved on first use.
			[Register ("setScanningHotSpotHeight", "(F)V", "GetSetScanningHotSpotHeight_FHandler")]
			set {
				const string __id = "setScanningHotSpotHeight.(F)V";
				try {
					JValue* __args = stackalloc JValue [1];
					// The float is stored by value in the argument slot.
					__args [0] = new JValue (value);
					if (id_setScanningHotSpotHeight_F == IntPtr.Zero)
						id_setScanningHotSpotHeight_F = JNIEnv.GetMethodID (class_ref, "setScanningHotSpotHeight", "(F)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setScanningHotSpotHeight_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanningHotSpotHeight", "(F)V"), __args);
				} finally {
				}
			}
		}
		static Delegate cb_getScanningHotSpotHeight;
#pragma warning disable 0169
		static Delegate GetGetScanningHotSpotHeightHandler ()
		{
			if (cb_getScanningHotSpotHeight == null)
				cb_getScanningHotSpotHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetScanningHotSpotHeight);
			return cb_getScanningHotSpotHeight;
		}
	
		/// <summary>
		/// Java-to-managed read of ScanningHotSpotHeight.
		/// </summary>
		static float n_GetScanningHotSpotHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScanningHotSpotHeight;
		}
#pragma warning restore 0169
	
		static IntPtr id_getScanningHotSpotHeight;
		static IntPtr id_setScanningHotSpotHeight_F;
		static Delegate cb_setScanningHotSpotHeight_F;
#pragma warning disable 0169
		static Delegate GetSetScanningHotSpotHeight_FHandler ()
		{
			if (cb_setScanningHotSpotHeight_F == null)
				cb_setScanningHotSpotHeight_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetScanningHotSpotHeight_F);
			return cb_setScanningHotSpotHeight_F;
		}
	
		/// <summary>
		/// Java-to-managed write of ScanningHotSpotHeight.
		/// </summary>
		static void n_SetScanningHotSpotHeight_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScanningHotSpotHeight = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getWorkingRange' and count(parameter)=0]"
		public unsafe virtual global::Evsanix.Interfaces.TorsaNexWorkingRange WorkingRange {
			// The result type is a nested Java class, written with $ in the JNI descriptor; on the
			// managed side it is TorsaNexWorkingRange.
			[Register ("getWorkingRange", "()Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;", "GetGetWorkingRangeHandler")]
			get {
				const string __id = "getWorkingRange.()Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;";
				try {
					if (id_getWorkingRange == IntPtr.Zero)
						id_getWorkingRange = JNIEnv.GetMethodID (class_ref, "getWorkingRange", "()Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;");
					// The returned reference is wrapped as TorsaNexWorkingRange, with ownership of
					// the local reference passed to the wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexWorkingRange> (JNIEnv.CallObjectMethod (Handle, id_getWorkingRange), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexWorkingRange> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWorkingRange", "()Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter takes the nested WorkingRange type, so its descriptor and the managed ID
			// field name both spell out the full class path.
			[Register ("setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V", "GetSetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_Handler")]
			set {
				const string __id = "setWorkingRange.(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V";
				// ToLocalJniHandle gives a new local reference to value's Java object; it is
				// created before the try so the finally block can release it.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ == IntPtr.Zero)
						id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ = JNIEnv.GetMethodID (class_ref, "setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V"), __args);
				} finally {
					// Releases the argument reference after the call, including when the Java
					// method throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
		static Delegate cb_getWorkingRange;
#pragma warning disable 0169
		static Delegate GetGetWorkingRangeHandler ()
		{
			if (cb_getWorkingRange == null)
				cb_getWorkingRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWorkingRange);
			return cb_getWorkingRange;
		}
	
		/// <summary>
		/// Java-to-managed read of the working range.
		/// </summary>
		static IntPtr n_GetWorkingRange (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted back to a local JNI reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.WorkingRange);
		}
#pragma warning restore 0169
	
		static IntPtr id_getWorkingRange;
		static IntPtr id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
		static Delegate cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
#pragma warning disable 0169
		static Delegate GetSetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_Handler ()
		{
			if (cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ == null)
				cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_);
			return cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
		}
	
		/// <summary>
		/// Java-to-managed write; the incoming reference still belongs to the Java caller.
		/// </summary>
		static void n_SetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject with DoNotTransfer wraps the argument without taking ownership, because
			// the calling frame still holds that reference.
			global::Evsanix.Interfaces.TorsaNexWorkingRange p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexWorkingRange> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WorkingRange = p0;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='enableColorInverted2dRecognition' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableColorInverted2dRecognition", "(Z)V", "GetEnableColorInverted2dRecognition_ZHandler")]
		public unsafe virtual void EnableColorInverted2dRecognition (bool p0)
		{
			const string __id = "enableColorInverted2dRecognition.(Z)V";
			// Enable methods take a Java boolean (Z) and return nothing; each is the write side of
			// the matching read-only Is…Enabled property above.
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool goes into the JValue as a Java boolean.
				__args [0] = new JValue (p0);
				if (id_enableColorInverted2dRecognition_Z == IntPtr.Zero)
					id_enableColorInverted2dRecognition_Z = JNIEnv.GetMethodID (class_ref, "enableColorInverted2dRecognition", "(Z)V");
				// The virtual call uses the cached ID; a subclass calls ThresholdClass's
				// implementation nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableColorInverted2dRecognition_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableColorInverted2dRecognition", "(Z)V"), __args);
			} finally {
			}
		}
		/// <summary>
		/// Callback delegate for Java calls to enableColorInverted2dRecognition, created lazily.
		/// </summary>
		static Delegate cb_enableColorInverted2dRecognition_Z;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this through the handler name in the method's Register attribute.
		/// </summary>
		static Delegate GetEnableColorInverted2dRecognition_ZHandler ()
		{
			if (cb_enableColorInverted2dRecognition_Z == null)
				cb_enableColorInverted2dRecognition_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableColorInverted2dRecognition_Z);
			return cb_enableColorInverted2dRecognition_Z;
		}
	
		/// <summary>
		/// Java-to-managed entry; p0 is already a managed bool.
		/// </summary>
		static void n_EnableColorInverted2dRecognition_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override decides what enabling means for a
			// subclass.
			__this.EnableColorInverted2dRecognition (p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='enableHighDensityMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableHighDensityMode", "(Z)V", "GetEnableHighDensityMode_ZHandler")]
		public unsafe virtual void EnableHighDensityMode (bool p0)
		{
			const string __id = "enableHighDensityMode.(Z)V";
			try {
				JValue* __args = stackalloc JValue [1];
				// Boolean argument for the high-density switch, passed by value with no reference
				// to free.
				__args [0] = new JValue (p0);
				if (id_enableHighDensityMode_Z == IntPtr.Zero)
					id_enableHighDensityMode_Z = JNIEnv.GetMethodID (class_ref, "enableHighDensityMode", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableHighDensityMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableHighDensityMode", "(Z)V"), __args);
			} finally {
			}
		}
		static Delegate cb_enableHighDensityMode_Z;
#pragma warning disable 0169
		static Delegate GetEnableHighDensityMode_ZHandler ()
		{
			if (cb_enableHighDensityMode_Z == null)
				cb_enableHighDensityMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableHighDensityMode_Z);
			return cb_enableHighDensityMode_Z;
		}
	
		/// <summary>
		/// Java-to-managed entry for EnableHighDensityMode.
		/// </summary>
		static void n_EnableHighDensityMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method, and an override can call base to reach the Java
			// implementation.
			__this.EnableHighDensityMode (p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='enableMicroDataMatrix' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableMicroDataMatrix", "(Z)V", "GetEnableMicroDataMatrix_ZHandler")]
		public unsafe virtual void EnableMicroDataMatrix (bool p0)
		{
			const string __id = "enableMicroDataMatrix.(Z)V";
			try {
				JValue* __args = stackalloc JValue [1];
				// Boolean argument for the micro DataMatrix switch.
				__args [0] = new JValue (p0);
				if (id_enableMicroDataMatrix_Z == IntPtr.Zero)
					id_enableMicroDataMatrix_Z = JNIEnv.GetMethodID (class_ref, "enableMicroDataMatrix", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableMicroDataMatrix_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableMicroDataMatrix", "(Z)V"), __args);
			} finally {
			}
		}
		static Delegate cb_enableMicroDataMatrix_Z;
#pragma warning disable 0169
		static Delegate GetEnableMicroDataMatrix_ZHandler ()
		{
			if (cb_enableMicroDataMatrix_Z == null)
				cb_enableMicroDataMatrix_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableMicroDataMatrix_Z);
			return cb_enableMicroDataMatrix_Z;
		}
	
		/// <summary>
		/// Java-to-managed entry for EnableMicroDataMatrix.
		/// </summary>
		static void n_EnableMicroDataMatrix_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableMicroDataMatrix (p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='enableRestrictedAreaScanning' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableRestrictedAreaScanning", "(Z)V", "GetEnableRestrictedAreaScanning_ZHandler")]
		public unsafe virtual void EnableRestrictedAreaScanning (bool p0)
		{
			const string __id = "enableRestrictedAreaScanning.(Z)V";
			try {
				JValue* __args = stackalloc JValue [1];
				// Boolean argument for the restricted-area switch.
				__args [0] = new JValue (p0);
				if (id_enableRestrictedAreaScanning_Z == IntPtr.Zero)
					id_enableRestrictedAreaScanning_Z = JNIEnv.GetMethodID (class_ref, "enableRestrictedAreaScanning", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableRestrictedAreaScanning_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableRestrictedAreaScanning", "(Z)V"), __args);
			} finally {
			}
		}
		static Delegate cb_enableRestrictedAreaScanning_Z;
#pragma warning disable 0169
		static Delegate GetEnableRestrictedAreaScanning_ZHandler ()
		{
			if (cb_enableRestrictedAreaScanning_Z == null)
				cb_enableRestrictedAreaScanning_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableRestrictedAreaScanning_Z);
			return cb_enableRestrictedAreaScanning_Z;
		}
	
		/// <summary>
		/// Java-to-managed entry for EnableRestrictedAreaScanning.
		/// </summary>
		static void n_EnableRestrictedAreaScanning_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableRestrictedAreaScanning (p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='enableSymbologies' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.Symbology[]']]"
		[Register ("enableSymbologies", "([Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V", "GetEnableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler")]
		public unsafe virtual void EnableSymbologies (global::Evsanix.Interfaces.TorsaNexSymbology[] p0)
		{
			const string __id = "enableSymbologies.([Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V";
			// NewArray builds a Java array and copies the managed elements into it, so the Java
			// method works on that copy and not on p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The argument is the Java array's reference, not the managed array.
				__args [0] = new JValue (native_p0);
				if (id_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == IntPtr.Zero)
					id_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNIEnv.GetMethodID (class_ref, "enableSymbologies", "([Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V");
				// Dispatch follows the usual rule: virtual for the exact type, nonvirtual on
				// ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableSymbologies", "([Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V"), __args);
			} finally {
				// The copy-back and release run only when a managed array was supplied, because
				// only then was a Java array built from it.
				if (p0 != null) {
					// Copies the Java array's elements back into p0, so any change the Java method
					// made to the array shows up in the caller's array.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the Java array's local reference once its contents have been copied
					// back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
		/// <summary>
		/// Callback delegate for Java calls to enableSymbologies with an array argument.
		/// </summary>
		static Delegate cb_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
#pragma warning disable 0169
		static Delegate GetEnableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler ()
		{
			if (cb_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == null)
				cb_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_);
			return cb_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		}
	
		/// <summary>
		/// Java-to-managed entry for the array form; native_p0 is a Java array reference owned by
		/// the caller.
		/// </summary>
		static void n_EnableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed array without releasing the
			// caller's reference.
			global::Evsanix.Interfaces.TorsaNexSymbology[] p0 = (global::Evsanix.Interfaces.TorsaNexSymbology[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Evsanix.Interfaces.TorsaNexSymbology));
			// The managed override receives the copy, so changes it makes affect only the managed
			// array until the copy-back below.
			__this.EnableSymbologies (p0);
			// Copies the managed elements back into the Java array, so the Java caller sees
			// changes made on the managed side.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='enableSymbology' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.Symbology']]"
		[Register ("enableSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V", "GetEnableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler")]
		public unsafe virtual void EnableSymbology (global::Evsanix.Interfaces.TorsaNexSymbology p0)
		{
			const string __id = "enableSymbology.(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V";
			// One symbology wrapper becomes a local JNI reference that is passed as the object
			// argument.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (id_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == IntPtr.Zero)
					id_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNIEnv.GetMethodID (class_ref, "enableSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)V"), __args);
			} finally {
				// Releases the symbology reference after the call on both success and failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
#pragma warning disable 0169
		static Delegate GetEnableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler ()
		{
			if (cb_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == null)
				cb_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_);
			return cb_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		}
	
		/// <summary>
		/// Java-to-managed entry for enabling one symbology.
		/// </summary>
		static void n_EnableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming symbology reference without taking ownership of it.
			global::Evsanix.Interfaces.TorsaNexSymbology p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexSymbology> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A managed override of EnableSymbology receives the wrapped symbology.
			__this.EnableSymbology (p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='force2dRecognition' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("force2dRecognition", "(Z)V", "GetForce2dRecognition_ZHandler")]
		public unsafe virtual void Force2dRecognition (bool p0)
		{
			const string __id = "force2dRecognition.(Z)V";
			try {
				JValue* __args = stackalloc JValue [1];
				// Boolean argument for force2dRecognition; the matching query is
				// Is2dRecognitionForced, a method rather than a property.
				__args [0] = new JValue (p0);
				if (id_force2dRecognition_Z == IntPtr.Zero)
					id_force2dRecognition_Z = JNIEnv.GetMethodID (class_ref, "force2dRecognition", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_force2dRecognition_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "force2dRecognition", "(Z)V"), __args);
			} finally {
			}
		}
		static Delegate cb_force2dRecognition_Z;
#pragma warning disable 0169
		static Delegate GetForce2dRecognition_ZHandler ()
		{
			if (cb_force2dRecognition_Z == null)
				cb_force2dRecognition_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Force2dRecognition_Z);
			return cb_force2dRecognition_Z;
		}
	
		/// <summary>
		/// Java-to-managed entry for Force2dRecognition.
		/// </summary>
		static void n_Force2dRecognition_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method, so a subclass can intercept it.
			__this.Force2dRecognition (p0);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='fromJSON' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJSON", "(Lorg/json/JSONObject;)Lcom/bridetor/torsanex/TorsaNexScanSettings;", "")]
		public static unsafe global::Evsanix.TorsaNexScanSettings FromJSON (global::Org.Json.JSONObject p0)
		{
			const string __id = "fromJSON.(Lorg/json/JSONObject;)Lcom/bridetor/torsanex/TorsaNexScanSettings;";
			// Static factory that builds a settings object from a JSONObject on the Java side; the
			// empty handler name in its Register attribute means no Java-to-managed callback
			// exists for it.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Resolved with GetStaticMethodID against class_ref, once per process.
				if (id_fromJSON_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_fromJSON_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "fromJSON", "(Lorg/json/JSONObject;)Lcom/bridetor/torsanex/TorsaNexScanSettings;");
				// CallStaticObjectMethod passes the argument buffer and the class; the resulting
				// settings reference is owned by the new wrapper through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromJSON_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the JSONObject argument reference after the factory returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getActiveScanningArea' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getActiveScanningArea", "(I)Landroid/graphics/RectF;", "GetGetActiveScanningArea_IHandler")]
		public unsafe virtual global::Android.Graphics.RectF GetActiveScanningArea (int p0)
		{
			const string __id = "getActiveScanningArea.(I)Landroid/graphics/RectF;";
			try {
				JValue* __args = stackalloc JValue [1];
				// The int selects which scanning area to read; GetActiveScanningArea and
				// SetActiveScanningArea take the same int as their first argument.
				__args [0] = new JValue (p0);
				if (id_getActiveScanningArea_I == IntPtr.Zero)
					id_getActiveScanningArea_I = JNIEnv.GetMethodID (class_ref, "getActiveScanningArea", "(I)Landroid/graphics/RectF;");
				// The returned RectF reference is wrapped with TransferLocalRef on both branches.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (JNIEnv.CallObjectMethod  (Handle, id_getActiveScanningArea_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveScanningArea", "(I)Landroid/graphics/RectF;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static Delegate cb_getActiveScanningArea_I;
#pragma warning disable 0169
		static Delegate GetGetActiveScanningArea_IHandler ()
		{
			if (cb_getActiveScanningArea_I == null)
				cb_getActiveScanningArea_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetActiveScanningArea_I);
			return cb_getActiveScanningArea_I;
		}
	
		/// <summary>
		/// Java-to-managed entry for reading a scanning area by its int key.
		/// </summary>
		static IntPtr n_GetActiveScanningArea_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed RectF to a local JNI reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetActiveScanningArea (p0));
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='getChecksumForSymbology' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.Symbology']]"
		[Register ("getChecksumForSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)I", "GetGetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler")]
		public unsafe virtual int GetChecksumForSymbology (global::Evsanix.Interfaces.TorsaNexSymbology p0)
		{
			const string __id = "getChecksumForSymbology.(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)I";
			// The symbology argument becomes a local reference before the try so the finally block
			// can delete it.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (id_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == IntPtr.Zero)
					id_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNIEnv.GetMethodID (class_ref, "getChecksumForSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)I");
				// Returns the Java int directly; only the argument reference needs cleanup.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChecksumForSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)I"), __args);
			} finally {
				// The symbology reference is released even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
#pragma warning disable 0169
		static Delegate GetGetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler ()
		{
			if (cb_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == null)
				cb_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_);
			return cb_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		}
	
		/// <summary>
		/// Java-to-managed entry; the symbology is unwrapped and the int result goes back to Java.
		/// </summary>
		static int n_GetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the symbology without taking ownership of the caller's reference.
			global::Evsanix.Interfaces.TorsaNexSymbology p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexSymbology> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed method, or its override, returns the checksum value, which is passed on
			// as is.
			int __ret = __this.GetChecksumForSymbology (p0);
			return __ret;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='is2dRecognitionForced' and count(parameter)=0]"
		[Register ("is2dRecognitionForced", "()Z", "GetIs2dRecognitionForcedHandler")]
		public unsafe virtual bool Is2dRecognitionForced ()
		{
			const string __id = "is2dRecognitionForced.()Z";
			try {
				// This query takes no argument, so the method ID is the only state resolved lazily
				// here.
				if (id_is2dRecognitionForced == IntPtr.Zero)
					id_is2dRecognitionForced = JNIEnv.GetMethodID (class_ref, "is2dRecognitionForced", "()Z");
				// CallBooleanMethod maps the Java boolean result to a managed bool.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_is2dRecognitionForced);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "is2dRecognitionForced", "()Z"));
			} finally {
			}
		}
		static Delegate cb_is2dRecognitionForced;
#pragma warning disable 0169
		static Delegate GetIs2dRecognitionForcedHandler ()
		{
			if (cb_is2dRecognitionForced == null)
				cb_is2dRecognitionForced = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Is2dRecognitionForced);
			return cb_is2dRecognitionForced;
		}
	
		/// <summary>
		/// Java-to-managed entry for Is2dRecognitionForced.
		/// </summary>
		static bool n_Is2dRecognitionForced (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override decides the value reported to Java.
			return __this.Is2dRecognitionForced ();
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached ID for is2dRecognitionForced.
		/// </summary>
		static IntPtr id_is2dRecognitionForced;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='isSymbologyEnabled' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.Symbology']]"
		[Register ("isSymbologyEnabled", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)Z", "GetIsSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler")]
		public unsafe virtual bool IsSymbologyEnabled (global::Evsanix.Interfaces.TorsaNexSymbology p0)
		{
			const string __id = "isSymbologyEnabled.(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)Z";
			// The queried symbology is passed as a local JNI reference that is released in the
			// finally block.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (id_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == IntPtr.Zero)
					id_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNIEnv.GetMethodID (class_ref, "isSymbologyEnabled", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)Z");
				// The boolean result comes straight from Java; a subclass reaches the Java
				// implementation nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSymbologyEnabled", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;)Z"), __args);
			} finally {
				// Releases the symbology reference after the query.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
#pragma warning disable 0169
		static Delegate GetIsSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_Handler ()
		{
			if (cb_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ == null)
				cb_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_);
			return cb_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		}
	
		/// <summary>
		/// Java-to-managed entry asking whether one symbology is enabled.
		/// </summary>
		static bool n_IsSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.TorsaNexSymbology p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexSymbology> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method and returns its answer to Java.
			bool __ret = __this.IsSymbologyEnabled (p0);
			return __ret;
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='setActiveScanningArea' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.graphics.RectF']]"
		[Register ("setActiveScanningArea", "(ILandroid/graphics/RectF;)V", "GetSetActiveScanningArea_ILandroid_graphics_RectF_Handler")]
		public unsafe virtual void SetActiveScanningArea (int p0, global::Android.Graphics.RectF p1)
		{
			const string __id = "setActiveScanningArea.(ILandroid/graphics/RectF;)V";
			// Only the RectF needs a JNI reference; the int key goes into its slot by value.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				// Slot order must follow the descriptor (ILandroid/graphics/RectF;): the int
				// first, then the RectF reference.
				__args [0] = new JValue (p0);
				// The second slot holds the RectF handle created above.
				__args [1] = new JValue (native_p1);
				if (id_setActiveScanningArea_ILandroid_graphics_RectF_ == IntPtr.Zero)
					id_setActiveScanningArea_ILandroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "setActiveScanningArea", "(ILandroid/graphics/RectF;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setActiveScanningArea_ILandroid_graphics_RectF_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActiveScanningArea", "(ILandroid/graphics/RectF;)V"), __args);
			} finally {
				// Only native_p1 is released, because the int argument never had a reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		static Delegate cb_setActiveScanningArea_ILandroid_graphics_RectF_;
#pragma warning disable 0169
		static Delegate GetSetActiveScanningArea_ILandroid_graphics_RectF_Handler ()
		{
			if (cb_setActiveScanningArea_ILandroid_graphics_RectF_ == null)
				cb_setActiveScanningArea_ILandroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetActiveScanningArea_ILandroid_graphics_RectF_);
			return cb_setActiveScanningArea_ILandroid_graphics_RectF_;
		}
	
		/// <summary>
		/// Java-to-managed entry; the int key arrives as is and the RectF as a caller-owned
		/// reference.
		/// </summary>
		static void n_SetActiveScanningArea_ILandroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the RectF without taking ownership of the caller's reference.
			global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Forwards both arguments in the same order to the virtual method.
			__this.SetActiveScanningArea (p0, p1);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='setChecksumForSymbology' and count(parameter)=2 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.Symbology'] and parameter[2][@type='int']]"
		[Register ("setChecksumForSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;I)V", "GetSetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_IHandler")]
		public unsafe virtual void SetChecksumForSymbology (global::Evsanix.Interfaces.TorsaNexSymbology p0, int p1)
		{
			const string __id = "setChecksumForSymbology.(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;I)V";
			// The symbology becomes a local reference; the int checksum value needs no conversion.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				// Slot 0 holds the symbology reference, matching the descriptor's first parameter.
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (id_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I == IntPtr.Zero)
					id_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I = JNIEnv.GetMethodID (class_ref, "setChecksumForSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChecksumForSymbology", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$Symbology;I)V"), __args);
			} finally {
				// Releases the symbology reference once the setter returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I;
#pragma warning disable 0169
		static Delegate GetSetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_IHandler ()
		{
			if (cb_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I == null)
				cb_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I);
			return cb_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I;
		}
	
		/// <summary>
		/// Java-to-managed entry for setting a symbology's checksum value.
		/// </summary>
		static void n_SetChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.TorsaNexSymbology p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexSymbology> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed override receives the wrapped symbology and the int unchanged.
			__this.SetChecksumForSymbology (p0, p1);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='setProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetProperty (string p0, global::Java.Lang.Object p1)
		{
			const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";
			// The key string becomes a Java String local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The value becomes a local reference to its Java object; both references exist before
			// the try so the finally block can free them.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// Slot order is key then value, as in the descriptor
				// (Ljava/lang/String;Ljava/lang/Object;).
				__args [1] = new JValue (native_p1);
				if (id_setProperty_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
					id_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setProperty_Ljava_lang_String_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V"), __args);
			} finally {
				// Both argument references are deleted after the call, whether or not it threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		static Delegate cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProperty_Ljava_lang_String_Ljava_lang_Object_);
			return cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
		}
	
		/// <summary>
		/// Java-to-managed entry for SetProperty with a String key and an Object value.
		/// </summary>
		static void n_SetProperty_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the key string without releasing the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the value as a general Java.Lang.Object, since the descriptor allows any Java
			// object.
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Forwards the key and value to the virtual method so an override can handle them.
			__this.SetProperty (p0, p1);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='setScanningHotSpot' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("setScanningHotSpot", "(FF)V", "GetSetScanningHotSpot_FFHandler")]
		public unsafe virtual void SetScanningHotSpot (float p0, float p1)
		{
			const string __id = "setScanningHotSpot.(FF)V";
			// Two floats, with no references involved; the query side is the ScanningHotSpot
			// property, which returns a PointF.
			try {
				JValue* __args = stackalloc JValue [2];
				// The first float fills slot 0, as in the descriptor (FF)V.
				__args [0] = new JValue (p0);
				// The second float fills slot 1.
				__args [1] = new JValue (p1);
				if (id_setScanningHotSpot_FF == IntPtr.Zero)
					id_setScanningHotSpot_FF = JNIEnv.GetMethodID (class_ref, "setScanningHotSpot", "(FF)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setScanningHotSpot_FF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanningHotSpot", "(FF)V"), __args);
			} finally {
			}
		}
		static Delegate cb_setScanningHotSpot_FF;
#pragma warning disable 0169
		static Delegate GetSetScanningHotSpot_FFHandler ()
		{
			if (cb_setScanningHotSpot_FF == null)
				cb_setScanningHotSpot_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetScanningHotSpot_FF);
			return cb_setScanningHotSpot_FF;
		}
	
		/// <summary>
		/// Java-to-managed entry; both floats arrive by value.
		/// </summary>
		static void n_SetScanningHotSpot_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both coordinates to the virtual method in the same order.
			__this.SetScanningHotSpot (p0, p1);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexScanSettings']/method[@name='toJSON' and count(parameter)=0]"
		[Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public unsafe virtual global::Org.Json.JSONObject ToJSON ()
		{
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			try {
				// Lazily resolves the toJSON method ID; the method's result is of the same
				// JSONObject type that FromJSON accepts.
				if (id_toJSON == IntPtr.Zero)
					id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
				// The JSONObject reference is wrapped with TransferLocalRef, so the caller gets a
				// managed JSONObject that owns the reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJSON", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static Delegate cb_toJSON;
#pragma warning disable 0169
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
			return cb_toJSON;
		}
	
		/// <summary>
		/// Java-to-managed entry for ToJSON.
		/// </summary>
		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.TorsaNexScanSettings __this = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed JSONObject back to a local JNI reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method IDs for the plain methods above, one per Java name and descriptor; each starts at
		/// zero and is set the first time its method runs on an exact-type instance.
		/// </summary>
		static IntPtr id_enableColorInverted2dRecognition_Z;
		static IntPtr id_enableHighDensityMode_Z;
		static IntPtr id_enableMicroDataMatrix_Z;
		static IntPtr id_enableRestrictedAreaScanning_Z;
		static IntPtr id_enableSymbologies_arrayLcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		static IntPtr id_enableSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		static IntPtr id_force2dRecognition_Z;
		/// <summary>
		/// The only ID in this group resolved with GetStaticMethodID, because fromJSON is static.
		/// </summary>
		static IntPtr id_fromJSON_Lorg_json_JSONObject_;
		static IntPtr id_getActiveScanningArea_I;
		static IntPtr id_getChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		static IntPtr id_isSymbologyEnabled_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_;
		static IntPtr id_setActiveScanningArea_ILandroid_graphics_RectF_;
		static IntPtr id_setChecksumForSymbology_Lcom_bridetor_torsanex_interfaces_TorsaNex_Symbology_I;
		static IntPtr id_setProperty_Ljava_lang_String_Ljava_lang_Object_;
		static IntPtr id_setScanningHotSpot_FF;
		static IntPtr id_toJSON;
	}
}

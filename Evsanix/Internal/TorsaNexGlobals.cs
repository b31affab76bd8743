/*
 * Binds a Java globals class. Its compile-time constants are copied into C# const fields, while
 * the static string field usedFramework is read and written through JNI on every access. The
 * public constructor creates a new Java instance, either of this class or, for a managed subclass,
 * of that subclass's own Java class.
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
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/internal/TorsaNexGlobals", DoNotGenerateAcw=true)]
	public class TorsaNexGlobals : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']/field[@name='EVALUATION_SDK']"
		[Register ("EVALUATION_SDK")]
		public const bool EvaluationSdk = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']/field[@name='LOCATION_POLL_INTERVAL']"
		[Register ("LOCATION_POLL_INTERVAL")]
		public const int LocationPollInterval = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']/field[@name='LOG_NAME']"
		[Register ("LOG_NAME")]
		public const string LogName = "TorsaNex";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']/field[@name='ONLY_REGISTRATION_SDK']"
		[Register ("ONLY_REGISTRATION_SDK")]
		public const bool OnlyRegistrationSdk = (bool) false;

		/// <summary>
		/// Filled by FindClass the first time class_ref is read; the constructor and the
		/// usedFramework accessors all resolve through it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/bridetor/torsanex/internal/TorsaNexGlobals", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TorsaNexGlobals); }
		}

		protected TorsaNexGlobals (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']/constructor[@name='TorsaNexGlobals' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TorsaNexGlobals () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance was already attached during base construction, no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must construct its own Java class, so its ()V constructor is
				// found from GetType() and the cached id_ctor, which belongs to this class, is
				// bypassed.
				if (GetType () != typeof (TorsaNexGlobals)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The new local reference is taken over by this wrapper between
				// StartCreateInstance and FinishCreateInstance.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexGlobals']/field[@name='usedFramework']"
		[Register ("usedFramework")]
		public static unsafe string UsedFramework {
			get {
				if (usedFramework_jfieldId == IntPtr.Zero)
					usedFramework_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "usedFramework", "Ljava/lang/String;");
				// The field is read on each access and never cached, so changes made from Java
				// show up; GetString takes over the returned local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, usedFramework_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (usedFramework_jfieldId == IntPtr.Zero)
					usedFramework_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "usedFramework", "Ljava/lang/String;");
				// NewString creates a local reference that must be released after the store; the
				// finally releases it even when SetStaticField throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, usedFramework_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI IDs shared by all instances; zero means not yet looked up.
		/// </summary>
		private static IntPtr id_ctor;
		private static IntPtr usedFramework_jfieldId;
	}
}

/*
 * Sealed managed peer of a nested Java enum. Instances come only from the runtime wrapping an
 * existing Java reference through the internal constructor, and transfer decides who owns that
 * reference.
 */
using System;
using Android.Runtime;

namespace Evsanix.Interfaces {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/class[@name='TorsaNex.Symbology']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNex$Symbology", DoNotGenerateAcw=true)]
	public sealed class TorsaNexSymbology : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up on the first read and stores the reference in
				// java_class_handle, so later reads reuse it.
				return JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNex$Symbology", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TorsaNexSymbology); }
		}

		internal TorsaNexSymbology (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

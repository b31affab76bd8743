/*
 * Binds a Java auto-adjusting picker class so that it can be created and wrapped from C#. The
 * public constructor builds the Java object through JNI: it turns the string into a Java string
 * and packs the three arguments. It then either has the runtime build a Java peer for a managed
 * subclass, or calls this class's Java constructor through a cached method ID. The class handle
 * cached by FindClass is shared by the threshold overrides and that constructor lookup.
 */
using System;
using System.Runtime.CompilerServices;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

using Java.Interop;

namespace Evsanix
{
    [Register("com/bridetor/torsanex/TorsaNexAutoAdjustingBarcodePicker", DoNotGenerateAcw=true)]
    public class TorsaNexAutoAdjustingBarcodePicker : global::Evsanix.TorsaNexBarcodePicker
    {
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/bridetor/torsanex/TorsaNexAutoAdjustingBarcodePicker", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TorsaNexAutoAdjustingBarcodePicker); }
        }

        static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_bridetor_torsanex_TorsaNexScanSettings_;
        static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_ILcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
        static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexAutoAdjustingBarcodePicker']/constructor[@name='TorsaNexAutoAdjustingBarcodePicker' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
        [Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;I)V", "")]
        public unsafe TorsaNexAutoAdjustingBarcodePicker (Activity p0, string p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already attached, construction stops here so that no second Java
            // instance is made.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is a local reference, and the finally block deletes it whether
            // construction succeeds or throws.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (p2);
                // A managed subclass needs its own Java peer type, so creation goes by the runtime
                // type and signature rather than this class's cached constructor ID.
                if (GetType () != typeof (TorsaNexAutoAdjustingBarcodePicker)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Ljava/lang/String;I)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Ljava/lang/String;I)V", __args);
                    return;
                }

                // The constructor ID is looked up once and kept in the static field, so later
                // instances skip the lookup.
                if (id_ctor_Landroid_app_Activity_Ljava_lang_String_I == IntPtr.Zero)
                    id_ctor_Landroid_app_Activity_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Ljava/lang/String;I)V");
                // StartCreateInstance returns the new object as a local reference, which
                // TransferLocalRef lets SetHandle take over. FinishCreateInstance then runs the
                // Java constructor with the same arguments.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_I, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_I, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java instance instead of creating one.
        /// </summary>
        protected TorsaNexAutoAdjustingBarcodePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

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
        protected TorsaNexAutoAdjustingBarcodePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

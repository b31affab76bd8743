/*
 * Binds a Java picker class to a managed subclass of TorsaNexBarcodePicker, so that Java objects
 * of that class can be wrapped and used from C#. The class handle is looked up on first use and
 * cached. The threshold overrides report that handle and this managed type to the binding runtime,
 * and the protected constructor wraps an existing Java reference.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Graphics;
using Android.Renderscripts;
using Android.Runtime;
using Android.Widget;
using Android.Hardware;

using Java.Interop;

namespace Evsanix
{
    [Register("com/bridetor/torsanex/LegacyPortraitTorsaNexBarcodePicker", DoNotGenerateAcw=true)]
    public class LegacyPortraitTorsaNexBarcodePicker : global::Evsanix.TorsaNexBarcodePicker
    {
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // Passing the field by ref lets FindClass store the handle on the first read, so
                // later reads reuse it.
                return JNIEnv.FindClass ("com/bridetor/torsanex/LegacyPortraitTorsaNexBarcodePicker", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (LegacyPortraitTorsaNexBarcodePicker); }
        }

        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lcom_bridetor_torsanex_TorsaNexScanSettings_;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_ILcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_I;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_Class_Ljava_lang_String_I;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_Class_Ljava_lang_String_;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
        /// <summary>
        /// The runtime calls this to wrap a Java instance that already exists; transfer says how
        /// the managed object treats the reference it is given.
        /// </summary>
        protected LegacyPortraitTorsaNexBarcodePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

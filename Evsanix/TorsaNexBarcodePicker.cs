/*
 * Lets managed code drive a Java scanner view that is also a RelativeLayout and implements
 * ITorsaNex. Each member resolves its JNI method id on first use and keeps it in its own static
 * field. That lookup needs class_ref, which in turn keeps the class reference in
 * java_class_handle. These statics are shared by all instances, while each instance reaches its
 * Java object through Handle. Arguments go into a stack-allocated JValue buffer, strings and
 * arrays travel as local references that finally blocks release, and returned objects or byte
 * arrays are converted back. Every call here dispatches virtually.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Android.Widget;

using Java.Interop;

namespace Evsanix
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']"
    [Register("com/bridetor/torsanex/TorsaNexBarcodePicker", DoNotGenerateAcw=true)]
    public class TorsaNexBarcodePicker : global::Android.Widget.RelativeLayout, global::Evsanix.Interfaces.ITorsaNex
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // The JNI name uses slashes where Java uses dots. The first read finds the class
                // and keeps the reference in java_class_handle, and every GetMethodID call in this
                // class depends on it.
                return JNIEnv.FindClass ("com/bridetor/torsanex/TorsaNexBarcodePicker", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the binding runtime which Java class and which
        /// managed type this wrapper represents. A subclass inherits these values unless it
        /// overrides them.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TorsaNexBarcodePicker); }
        }

        /// <summary>
        /// The runtime calls this to wrap a Java object that already exists, and transfer says
        /// whether the wrapper takes over the given reference. Because it is protected, subclasses
        /// can reach it but ordinary callers cannot.
        /// </summary>
        protected TorsaNexBarcodePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Every id field in this class starts as IntPtr.Zero and is set by the first call of its
        /// member. Method ids belong to the class, not the object, so one lookup serves all
        /// instances.
        /// </summary>
        static IntPtr id_getCameraFacingDirection;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getCameraFacingDirection' and count(parameter)=0]"
        public unsafe int CameraFacingDirection {
            [Register ("getCameraFacingDirection", "()I", "")]
            get {
                if (id_getCameraFacingDirection == IntPtr.Zero)
                    id_getCameraFacingDirection = JNIEnv.GetMethodID (class_ref, "getCameraFacingDirection", "()I");
                try {
                    return JNIEnv.CallIntMethod (Handle, id_getCameraFacingDirection);
                } finally {
                }
            }
        }

        static IntPtr id_getCameraPreviewImageHeight;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getCameraPreviewImageHeight' and count(parameter)=0]"
        public unsafe int CameraPreviewImageHeight {
            [Register ("getCameraPreviewImageHeight", "()I", "")]
            get {
                if (id_getCameraPreviewImageHeight == IntPtr.Zero)
                    id_getCameraPreviewImageHeight = JNIEnv.GetMethodID (class_ref, "getCameraPreviewImageHeight", "()I");
                try {
                    // The value is fetched from Java on every read; the property keeps no managed
                    // copy.
                    return JNIEnv.CallIntMethod (Handle, id_getCameraPreviewImageHeight);
                } finally {
                }
            }
        }

        static IntPtr id_getCameraPreviewImageWidth;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getCameraPreviewImageWidth' and count(parameter)=0]"
        public unsafe int CameraPreviewImageWidth {
            [Register ("getCameraPreviewImageWidth", "()I", "")]
            get {
                // Width and height are two separate JNI calls, so the pair is not read in one
                // step.
                if (id_getCameraPreviewImageWidth == IntPtr.Zero)
                    id_getCameraPreviewImageWidth = JNIEnv.GetMethodID (class_ref, "getCameraPreviewImageWidth", "()I");
                try {
                    return JNIEnv.CallIntMethod (Handle, id_getCameraPreviewImageWidth);
                } finally {
                }
            }
        }

        static IntPtr id_isScanning;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='isScanning' and count(parameter)=0]"
        public unsafe bool IsScanning {
            [Register ("isScanning", "()Z", "")]
            get {
                // Z in ()Z is the JNI boolean, which CallBooleanMethod returns as a C# bool.
                if (id_isScanning == IntPtr.Zero)
                    id_isScanning = JNIEnv.GetMethodID (class_ref, "isScanning", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod (Handle, id_isScanning);
                } finally {
                }
            }
        }

        static IntPtr id_getOverlayView;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getOverlayView' and count(parameter)=0]"
        public unsafe global::Evsanix.Interfaces.ITorsaNexOverlay OverlayView {
            [Register ("getOverlayView", "()Lcom/bridetor/torsanex/interfaces/TorsaNexOverlay;", "")]
            get {
                if (id_getOverlayView == IntPtr.Zero)
                    id_getOverlayView = JNIEnv.GetMethodID (class_ref, "getOverlayView", "()Lcom/bridetor/torsanex/interfaces/TorsaNexOverlay;");
                try {
                    // The returned local reference goes to GetObject with TransferLocalRef, so
                    // GetObject takes ownership and releases it. The result comes back as
                    // ITorsaNexOverlay, and callers never delete that reference themselves.
                    return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (JNIEnv.CallObjectMethod (Handle, id_getOverlayView), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// The id field name encodes the Java parameter type, with underscores standing in for the
        /// slashes and semicolon of the JNI signature.
        /// </summary>
        static IntPtr id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='addOnScanListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexOnScanListener']]"
        [Register ("addOnScanListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexOnScanListener;)V", "")]
        public unsafe void AddOnScanListener (global::Evsanix.Interfaces.ITorsaNexOnScanListener p0)
        {
            if (id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ == IntPtr.Zero)
                id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ = JNIEnv.GetMethodID (class_ref, "addOnScanListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexOnScanListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                // JValue reads the Java handle of p0, so the listener must be backed by a Java
                // peer for the Java side to call it. No local reference is created here, so none
                // is released.
                __args [0] = new JValue (p0);
                // Unlike the diagnostics methods, there is no ThresholdType check, so even for a
                // managed subclass this goes to whatever override the Java object's class has.
                JNIEnv.CallVoidMethod (Handle, id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_, __args);
            } finally {
            }
        }

        static IntPtr id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='addProcessingListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexProcessingListener']]"
        [Register ("addProcessingListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexProcessingListener;)V", "")]
        public unsafe void AddProcessingListener (global::Evsanix.Interfaces.ITorsaNexProcessingListener p0)
        {
            // AddProcessingListener differs from AddOnScanListener only in the Java method name
            // and the interface type named in its signature.
            if (id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ == IntPtr.Zero)
                id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ = JNIEnv.GetMethodID (class_ref, "addProcessingListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexProcessingListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                // p0 is passed the same way as in AddOnScanListener. Calling either adder twice
                // with one listener simply makes two Java calls; nothing here checks for
                // duplicates.
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_, __args);
            } finally {
            }
        }

        static IntPtr id_changeCameraFacing_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='changeCameraFacing' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("changeCameraFacing", "(I)Z", "")]
        public unsafe bool ChangeCameraFacing (int p0)
        {
            // (I)Z takes one int and returns a boolean. The int goes to Java without any range
            // check here, and the bool result is whatever the Java method reports, passed back
            // unchanged.
            if (id_changeCameraFacing_I == IntPtr.Zero)
                id_changeCameraFacing_I = JNIEnv.GetMethodID (class_ref, "changeCameraFacing", "(I)Z");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                return JNIEnv.CallBooleanMethod (Handle, id_changeCameraFacing_I, __args);
            } finally {
            }
        }

        static IntPtr id_force2dRecognition_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='force2dRecognition' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("force2dRecognition", "(Z)V", "")]
        public unsafe void Force2dRecognition (bool p0)
        {
            // A bool argument is placed by value into the one-slot buffer, matching the Z in (Z)V.
            if (id_force2dRecognition_Z == IntPtr.Zero)
                id_force2dRecognition_Z = JNIEnv.GetMethodID (class_ref, "force2dRecognition", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_force2dRecognition_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// ()[B means no arguments and a Java byte array result.
        /// </summary>
        static IntPtr id_getCameraPreviewImageOfFirstBarcodeRecognition;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getCameraPreviewImageOfFirstBarcodeRecognition' and count(parameter)=0]"
        [Register ("getCameraPreviewImageOfFirstBarcodeRecognition", "()[B", "")]
        public unsafe byte[] GetCameraPreviewImageOfFirstBarcodeRecognition ()
        {
            if (id_getCameraPreviewImageOfFirstBarcodeRecognition == IntPtr.Zero)
                id_getCameraPreviewImageOfFirstBarcodeRecognition = JNIEnv.GetMethodID (class_ref, "getCameraPreviewImageOfFirstBarcodeRecognition", "()[B");
            try {
                // GetArray copies the Java byte array into a new managed byte[] and takes over the
                // returned local reference. The caller therefore holds an independent copy that
                // later Java-side changes do not touch.
                return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getCameraPreviewImageOfFirstBarcodeRecognition), JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        /// <summary>
        /// This uses the same conversion as GetCameraPreviewImageOfFirstBarcodeRecognition: each
        /// call allocates a new managed array, so polling this method copies the whole image every
        /// time.
        /// </summary>
        static IntPtr id_getMostRecentCameraPreviewImage;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getMostRecentCameraPreviewImage' and count(parameter)=0]"
        [Register ("getMostRecentCameraPreviewImage", "()[B", "")]
        public unsafe byte[] GetMostRecentCameraPreviewImage ()
        {
            if (id_getMostRecentCameraPreviewImage == IntPtr.Zero)
                id_getMostRecentCameraPreviewImage = JNIEnv.GetMethodID (class_ref, "getMostRecentCameraPreviewImage", "()[B");
            try {
                return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMostRecentCameraPreviewImage), JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        /// <summary>
        /// getProperty returns java.lang.Object, per its signature
        /// (Ljava/lang/String;)Ljava/lang/Object;, so the result has no more specific managed type.
        /// </summary>
        static IntPtr id_getProperty_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='getProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
        public unsafe global::Java.Lang.Object GetProperty (string p0)
        {
            if (id_getProperty_Ljava_lang_String_ == IntPtr.Zero)
                id_getProperty_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProperty", "(Ljava/lang/String;)Ljava/lang/Object;");
            // The key becomes a local reference that the finally block deletes whether or not the
            // Java call throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // The returned reference goes to GetObject with TransferLocalRef. Callers get a
                // plain Java.Lang.Object and must convert it themselves, for example with
                // JavaCast.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getProperty_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_ignorePreviewAspectRatio;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='ignorePreviewAspectRatio' and count(parameter)=0]"
        [Register ("ignorePreviewAspectRatio", "()V", "")]
        public unsafe void IgnorePreviewAspectRatio ()
        {
            // No-argument methods use the CallVoidMethod overload that takes no buffer, so there
            // is no stackalloc here.
            if (id_ignorePreviewAspectRatio == IntPtr.Zero)
                id_ignorePreviewAspectRatio = JNIEnv.GetMethodID (class_ref, "ignorePreviewAspectRatio", "()V");
            try {
                JNIEnv.CallVoidMethod (Handle, id_ignorePreviewAspectRatio);
            } finally {
            }
        }

        /// <summary>
        /// PauseScanning, ResumeScanning, StartScanning, StopScanning and Reset each forward one
        /// call. This wrapper tracks no scanning state of its own, so calls in any order are passed
        /// straight to Java.
        /// </summary>
        static IntPtr id_pauseScanning;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='pauseScanning' and count(parameter)=0]"
        [Register ("pauseScanning", "()V", "")]
        public unsafe void PauseScanning ()
        {
            if (id_pauseScanning == IntPtr.Zero)
                id_pauseScanning = JNIEnv.GetMethodID (class_ref, "pauseScanning", "()V");
            try {
                // pauseScanning goes through its own id, and nothing here checks IsScanning before
                // the call.
                JNIEnv.CallVoidMethod (Handle, id_pauseScanning);
            } finally {
            }
        }

        /// <summary>
        /// The suffix arrayBII mirrors ([BII)V: a byte array followed by two ints.
        /// </summary>
        static IntPtr id_processImageAsync_arrayBII;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='processImageAsync' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("processImageAsync", "([BII)V", "")]
        public unsafe void ProcessImageAsync (byte[] p0, int p1, int p2)
        {
            if (id_processImageAsync_arrayBII == IntPtr.Zero)
                id_processImageAsync_arrayBII = JNIEnv.GetMethodID (class_ref, "processImageAsync", "([BII)V");
            // NewArray copies p0 into a new Java byte array. For a buffer of n bytes, n bytes are
            // copied in here and the finally block copies n bytes back, so each call makes two
            // full copies.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                // p1 and p2 follow the array as plain ints, in the order the signature lists them.
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                JNIEnv.CallVoidMethod (Handle, id_processImageAsync_arrayBII, __args);
            } finally {
                // CopyArray writes the Java array's contents back into p0 as they stand when
                // processImageAsync returns. It must run before DeleteLocalRef because it reads
                // through native_p0. A null p0 skips both steps.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }

        static IntPtr id_reset;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='reset' and count(parameter)=0]"
        [Register ("reset", "()V", "")]
        public unsafe void Reset ()
        {
            if (id_reset == IntPtr.Zero)
                id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
            try {
                // Reset, like the scanning controls, forwards one call and leaves the static id
                // and the object handle as they were.
                JNIEnv.CallVoidMethod (Handle, id_reset);
            } finally {
            }
        }

        /// <summary>
        /// restrictActiveScanningArea takes a boolean. As with the other (Z)V setters, the wrapper
        /// keeps no copy of the flag it sends.
        /// </summary>
        static IntPtr id_restrictActiveScanningArea_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='restrictActiveScanningArea' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("restrictActiveScanningArea", "(Z)V", "")]
        public unsafe void RestrictActiveScanningArea (bool p0)
        {
            if (id_restrictActiveScanningArea_Z == IntPtr.Zero)
                id_restrictActiveScanningArea_Z = JNIEnv.GetMethodID (class_ref, "restrictActiveScanningArea", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_restrictActiveScanningArea_Z, __args);
            } finally {
            }
        }

        static IntPtr id_resumeScanning;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='resumeScanning' and count(parameter)=0]"
        [Register ("resumeScanning", "()V", "")]
        public unsafe void ResumeScanning ()
        {
            if (id_resumeScanning == IntPtr.Zero)
                id_resumeScanning = JNIEnv.GetMethodID (class_ref, "resumeScanning", "()V");
            try {
                // ResumeScanning calls a Java method separate from StartScanning, and this wrapper
                // does not check that scanning was paused first.
                JNIEnv.CallVoidMethod (Handle, id_resumeScanning);
            } finally {
            }
        }

        /// <summary>
        /// Set1DScanningEnabled and Set2DScanningEnabled share the (Z)V shape but are distinct Java
        /// methods, so each keeps its own id.
        /// </summary>
        static IntPtr id_set1DScanningEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='set1DScanningEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("set1DScanningEnabled", "(Z)V", "")]
        public unsafe void Set1DScanningEnabled (bool p0)
        {
            // Each (Z)V setter in this class follows one template: resolve the id once, place the
            // flag in a one-slot buffer, and call the Java setter virtually.
            if (id_set1DScanningEnabled_Z == IntPtr.Zero)
                id_set1DScanningEnabled_Z = JNIEnv.GetMethodID (class_ref, "set1DScanningEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_set1DScanningEnabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_set2DScanningEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='set2DScanningEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("set2DScanningEnabled", "(Z)V", "")]
        public unsafe void Set2DScanningEnabled (bool p0)
        {
            if (id_set2DScanningEnabled_Z == IntPtr.Zero)
                id_set2DScanningEnabled_Z = JNIEnv.GetMethodID (class_ref, "set2DScanningEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_set2DScanningEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// (ILandroid/graphics/RectF;)V takes an int, then a RectF. The RectF goes by its Java
        /// handle, so the Java method receives that same RectF object rather than a copy.
        /// </summary>
        static IntPtr id_setActiveScanningArea_ILandroid_graphics_RectF_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setActiveScanningArea' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.graphics.RectF']]"
        [Register ("setActiveScanningArea", "(ILandroid/graphics/RectF;)V", "")]
        public unsafe void SetActiveScanningArea (int p0, global::Android.Graphics.RectF p1)
        {
            if (id_setActiveScanningArea_ILandroid_graphics_RectF_ == IntPtr.Zero)
                id_setActiveScanningArea_ILandroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "setActiveScanningArea", "(ILandroid/graphics/RectF;)V");
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_setActiveScanningArea_ILandroid_graphics_RectF_, __args);
            } finally {
            }
        }

        /// <summary>
        /// The id field suffix _Z marks a boolean parameter; elsewhere _I marks an int, _F a float
        /// and _FF two floats.
        /// </summary>
        static IntPtr id_setAztecEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setAztecEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setAztecEnabled", "(Z)V", "")]
        public unsafe void SetAztecEnabled (bool p0)
        {
            if (id_setAztecEnabled_Z == IntPtr.Zero)
                id_setAztecEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAztecEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setAztecEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// p0 goes by its Java handle, as in AddOnScanListener, and no local reference is made.
        /// </summary>
        static IntPtr id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setCaptureListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexCaptureListener']]"
        [Register ("setCaptureListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexCaptureListener;)V", "")]
        public unsafe void SetCaptureListener (global::Evsanix.Interfaces.ITorsaNexCaptureListener p0)
        {
            if (id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ == IntPtr.Zero)
                id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ = JNIEnv.GetMethodID (class_ref, "setCaptureListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexCaptureListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_, __args);
            } finally {
            }
        }

        static IntPtr id_setCodabarEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setCodabarEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setCodabarEnabled", "(Z)V", "")]
        public unsafe void SetCodabarEnabled (bool p0)
        {
            if (id_setCodabarEnabled_Z == IntPtr.Zero)
                id_setCodabarEnabled_Z = JNIEnv.GetMethodID (class_ref, "setCodabarEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setCodabarEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// Code128, Code39 and Code93 each have their own Java setter and cached id, even though
        /// all three share the (Z)V signature.
        /// </summary>
        static IntPtr id_setCode128Enabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setCode128Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setCode128Enabled", "(Z)V", "")]
        public unsafe void SetCode128Enabled (bool p0)
        {
            if (id_setCode128Enabled_Z == IntPtr.Zero)
                id_setCode128Enabled_Z = JNIEnv.GetMethodID (class_ref, "setCode128Enabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setCode128Enabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setCode39Enabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setCode39Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setCode39Enabled", "(Z)V", "")]
        public unsafe void SetCode39Enabled (bool p0)
        {
            if (id_setCode39Enabled_Z == IntPtr.Zero)
                id_setCode39Enabled_Z = JNIEnv.GetMethodID (class_ref, "setCode39Enabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setCode39Enabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setCode93Enabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setCode93Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setCode93Enabled", "(Z)V", "")]
        public unsafe void SetCode93Enabled (bool p0)
        {
            if (id_setCode93Enabled_Z == IntPtr.Zero)
                id_setCode93Enabled_Z = JNIEnv.GetMethodID (class_ref, "setCode93Enabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setCode93Enabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// SetDataMatrixEnabled and SetMicroDataMatrixEnabled are separate Java methods, so this
        /// wrapper sends nothing to one when the other is called.
        /// </summary>
        static IntPtr id_setDataMatrixEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setDataMatrixEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setDataMatrixEnabled", "(Z)V", "")]
        public unsafe void SetDataMatrixEnabled (bool p0)
        {
            if (id_setDataMatrixEnabled_Z == IntPtr.Zero)
                id_setDataMatrixEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDataMatrixEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setDataMatrixEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// Unlike the flag setters, this one passes a string. The string needs a local reference,
        /// which the finally block releases even if the call throws.
        /// </summary>
        static IntPtr id_setDeviceName_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setDeviceName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetDeviceName (string p0)
        {
            if (id_setDeviceName_Ljava_lang_String_ == IntPtr.Zero)
                id_setDeviceName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceName", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_setDeviceName_Ljava_lang_String_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// A single flag goes to the Java method setEan13AndUpc12Enabled, whose name covers both
        /// EAN-13 and UPC-12.
        /// </summary>
        static IntPtr id_setEan13AndUpc12Enabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setEan13AndUpc12Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setEan13AndUpc12Enabled", "(Z)V", "")]
        public unsafe void SetEan13AndUpc12Enabled (bool p0)
        {
            if (id_setEan13AndUpc12Enabled_Z == IntPtr.Zero)
                id_setEan13AndUpc12Enabled_Z = JNIEnv.GetMethodID (class_ref, "setEan13AndUpc12Enabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setEan13AndUpc12Enabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setEan8Enabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setEan8Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setEan8Enabled", "(Z)V", "")]
        public unsafe void SetEan8Enabled (bool p0)
        {
            if (id_setEan8Enabled_Z == IntPtr.Zero)
                id_setEan8Enabled_Z = JNIEnv.GetMethodID (class_ref, "setEan8Enabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setEan8Enabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// The five-digit and two-digit add-on setters are independent (Z)V calls with separate
        /// ids.
        /// </summary>
        static IntPtr id_setFiveDigitAddOnEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setFiveDigitAddOnEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setFiveDigitAddOnEnabled", "(Z)V", "")]
        public unsafe void SetFiveDigitAddOnEnabled (bool p0)
        {
            if (id_setFiveDigitAddOnEnabled_Z == IntPtr.Zero)
                id_setFiveDigitAddOnEnabled_Z = JNIEnv.GetMethodID (class_ref, "setFiveDigitAddOnEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setFiveDigitAddOnEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// SetGS1DataBarEnabled and SetGS1DataBarExpandedEnabled are separate Java methods, so
        /// setting one passes nothing to the other.
        /// </summary>
        static IntPtr id_setGS1DataBarEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setGS1DataBarEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setGS1DataBarEnabled", "(Z)V", "")]
        public unsafe void SetGS1DataBarEnabled (bool p0)
        {
            if (id_setGS1DataBarEnabled_Z == IntPtr.Zero)
                id_setGS1DataBarEnabled_Z = JNIEnv.GetMethodID (class_ref, "setGS1DataBarEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setGS1DataBarEnabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setGS1DataBarExpandedEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setGS1DataBarExpandedEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setGS1DataBarExpandedEnabled", "(Z)V", "")]
        public unsafe void SetGS1DataBarExpandedEnabled (bool p0)
        {
            if (id_setGS1DataBarExpandedEnabled_Z == IntPtr.Zero)
                id_setGS1DataBarExpandedEnabled_Z = JNIEnv.GetMethodID (class_ref, "setGS1DataBarExpandedEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setGS1DataBarExpandedEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// This is another (Z)V flag setter: true and false go to Java as JNI booleans, with no
        /// further logic here.
        /// </summary>
        static IntPtr id_setInverseRecognitionEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setInverseRecognitionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setInverseRecognitionEnabled", "(Z)V", "")]
        public unsafe void SetInverseRecognitionEnabled (bool p0)
        {
            if (id_setInverseRecognitionEnabled_Z == IntPtr.Zero)
                id_setInverseRecognitionEnabled_Z = JNIEnv.GetMethodID (class_ref, "setInverseRecognitionEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setInverseRecognitionEnabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setItfEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setItfEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setItfEnabled", "(Z)V", "")]
        public unsafe void SetItfEnabled (bool p0)
        {
            if (id_setItfEnabled_Z == IntPtr.Zero)
                id_setItfEnabled_Z = JNIEnv.GetMethodID (class_ref, "setItfEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setItfEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// (I)V takes one int, which is passed unchanged. The wrapper does no range check, so
        /// values such as 0 or -1 reach Java as they are.
        /// </summary>
        static IntPtr id_setMaxNumCodesPerFrame_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setMaxNumCodesPerFrame' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setMaxNumCodesPerFrame", "(I)V", "")]
        public unsafe void SetMaxNumCodesPerFrame (int p0)
        {
            if (id_setMaxNumCodesPerFrame_I == IntPtr.Zero)
                id_setMaxNumCodesPerFrame_I = JNIEnv.GetMethodID (class_ref, "setMaxNumCodesPerFrame", "(I)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setMaxNumCodesPerFrame_I, __args);
            } finally {
            }
        }

        static IntPtr id_setMicroDataMatrixEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setMicroDataMatrixEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setMicroDataMatrixEnabled", "(Z)V", "")]
        public unsafe void SetMicroDataMatrixEnabled (bool p0)
        {
            if (id_setMicroDataMatrixEnabled_Z == IntPtr.Zero)
                id_setMicroDataMatrixEnabled_Z = JNIEnv.GetMethodID (class_ref, "setMicroDataMatrixEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setMicroDataMatrixEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// The checksum type is a raw int with no managed mapping, so callers must pass the numeric
        /// values the Java method expects.
        /// </summary>
        static IntPtr id_setMsiPlesseyChecksumType_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setMsiPlesseyChecksumType' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setMsiPlesseyChecksumType", "(I)V", "")]
        public unsafe void SetMsiPlesseyChecksumType (int p0)
        {
            if (id_setMsiPlesseyChecksumType_I == IntPtr.Zero)
                id_setMsiPlesseyChecksumType_I = JNIEnv.GetMethodID (class_ref, "setMsiPlesseyChecksumType", "(I)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setMsiPlesseyChecksumType_I, __args);
            } finally {
            }
        }

        static IntPtr id_setMsiPlesseyEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setMsiPlesseyEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setMsiPlesseyEnabled", "(Z)V", "")]
        public unsafe void SetMsiPlesseyEnabled (bool p0)
        {
            if (id_setMsiPlesseyEnabled_Z == IntPtr.Zero)
                id_setMsiPlesseyEnabled_Z = JNIEnv.GetMethodID (class_ref, "setMsiPlesseyEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setMsiPlesseyEnabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setPdf417Enabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setPdf417Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setPdf417Enabled", "(Z)V", "")]
        public unsafe void SetPdf417Enabled (bool p0)
        {
            if (id_setPdf417Enabled_Z == IntPtr.Zero)
                id_setPdf417Enabled_Z = JNIEnv.GetMethodID (class_ref, "setPdf417Enabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setPdf417Enabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// (Ljava/lang/String;Ljava/lang/Object;)V takes a key and any Java object. A plain C# int
        /// cannot be passed directly and must first be wrapped, for example as new
        /// Java.Lang.Integer(5).
        /// </summary>
        static IntPtr id_setProperty_Ljava_lang_String_Ljava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
        public unsafe void SetProperty (string p0, global::Java.Lang.Object p1)
        {
            if (id_setProperty_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
                id_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V");
            // Only the key needs a local reference. p1 is already a Java object and goes by its
            // existing handle, so the finally block frees native_p0 alone.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_setProperty_Ljava_lang_String_Ljava_lang_Object_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_setQrEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setQrEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setQrEnabled", "(Z)V", "")]
        public unsafe void SetQrEnabled (bool p0)
        {
            if (id_setQrEnabled_Z == IntPtr.Zero)
                id_setQrEnabled_Z = JNIEnv.GetMethodID (class_ref, "setQrEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setQrEnabled_Z, __args);
            } finally {
            }
        }

        /// <summary>
        /// (FF)V takes two floats: p0 fills slot 0 and p1 fills slot 1, the order in which the Java
        /// method declares them.
        /// </summary>
        static IntPtr id_setScanningHotSpot_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setScanningHotSpot' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("setScanningHotSpot", "(FF)V", "")]
        public unsafe void SetScanningHotSpot (float p0, float p1)
        {
            if (id_setScanningHotSpot_FF == IntPtr.Zero)
                id_setScanningHotSpot_FF = JNIEnv.GetMethodID (class_ref, "setScanningHotSpot", "(FF)V");
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_setScanningHotSpot_FF, __args);
            } finally {
            }
        }

        /// <summary>
        /// This takes a single float, matching (F)V, and forwards it without any range check.
        /// </summary>
        static IntPtr id_setScanningHotSpotHeight_F;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setScanningHotSpotHeight' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register ("setScanningHotSpotHeight", "(F)V", "")]
        public unsafe void SetScanningHotSpotHeight (float p0)
        {
            if (id_setScanningHotSpotHeight_F == IntPtr.Zero)
                id_setScanningHotSpotHeight_F = JNIEnv.GetMethodID (class_ref, "setScanningHotSpotHeight", "(F)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setScanningHotSpotHeight_F, __args);
            } finally {
            }
        }

        static IntPtr id_setTwoDigitAddOnEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setTwoDigitAddOnEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setTwoDigitAddOnEnabled", "(Z)V", "")]
        public unsafe void SetTwoDigitAddOnEnabled (bool p0)
        {
            if (id_setTwoDigitAddOnEnabled_Z == IntPtr.Zero)
                id_setTwoDigitAddOnEnabled_Z = JNIEnv.GetMethodID (class_ref, "setTwoDigitAddOnEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setTwoDigitAddOnEnabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setUpceEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setUpceEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setUpceEnabled", "(Z)V", "")]
        public unsafe void SetUpceEnabled (bool p0)
        {
            if (id_setUpceEnabled_Z == IntPtr.Zero)
                id_setUpceEnabled_Z = JNIEnv.GetMethodID (class_ref, "setUpceEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setUpceEnabled_Z, __args);
            } finally {
            }
        }

        static IntPtr id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setWorkingRange' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.WorkingRange']]"
        [Register ("setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V", "")]
        public unsafe void SetWorkingRange (global::Evsanix.Interfaces.TorsaNexWorkingRange p0)
        {
            // The parameter type is the nested Java enum TorsaNex$WorkingRange, where $ marks the
            // nesting. p0 must be a TorsaNexWorkingRange obtained from Java, since that class
            // cannot be constructed from other assemblies.
            if (id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ == IntPtr.Zero)
                id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ = JNIEnv.GetMethodID (class_ref, "setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // p0 goes by its Java handle, so JNI passes the enum constant itself.
                JNIEnv.CallVoidMethod (Handle, id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_, __args);
            } finally {
            }
        }

        static IntPtr id_setZoom_F;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register ("setZoom", "(F)V", "")]
        public unsafe void SetZoom (float p0)
        {
            // SetZoom(2) binds to the int overload and (I)V, while SetZoom(0.5f) binds to this
            // float one and (F)V. A double such as 0.5 converts implicitly to neither, so it needs
            // a cast.
            if (id_setZoom_F == IntPtr.Zero)
                id_setZoom_F = JNIEnv.GetMethodID (class_ref, "setZoom", "(F)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setZoom_F, __args);
            } finally {
            }
        }

        static IntPtr id_setZoom_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setZoom", "(I)V", "")]
        public unsafe void SetZoom (int p0)
        {
            // Each SetZoom overload keeps its own id, because JNI tells the two Java methods apart
            // only by signature.
            if (id_setZoom_I == IntPtr.Zero)
                id_setZoom_I = JNIEnv.GetMethodID (class_ref, "setZoom", "(I)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_setZoom_I, __args);
            } finally {
            }
        }

        static IntPtr id_startScanning;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='startScanning' and count(parameter)=0]"
        [Register ("startScanning", "()V", "")]
        public unsafe void StartScanning ()
        {
            if (id_startScanning == IntPtr.Zero)
                id_startScanning = JNIEnv.GetMethodID (class_ref, "startScanning", "()V");
            try {
                JNIEnv.CallVoidMethod (Handle, id_startScanning);
            } finally {
            }
        }

        /// <summary>
        /// The no-argument StartScanning and this overload resolve different Java methods, ()V and
        /// (Lcom/bridetor/torsanex/TorsaNexScanSettings;)V, each with its own cached id.
        /// </summary>
        static IntPtr id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='startScanning' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.TorsaNexScanSettings']]"
        [Register ("startScanning", "(Lcom/bridetor/torsanex/TorsaNexScanSettings;)V", "")]
        public unsafe void StartScanning (global::Evsanix.TorsaNexScanSettings p0)
        {
            if (id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ == IntPtr.Zero)
                id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ = JNIEnv.GetMethodID (class_ref, "startScanning", "(Lcom/bridetor/torsanex/TorsaNexScanSettings;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                // The settings object goes by its Java handle, so the Java method receives that
                // object itself, not a copy.
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_, __args);
            } finally {
            }
        }

        static IntPtr id_stopScanning;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='stopScanning' and count(parameter)=0]"
        [Register ("stopScanning", "()V", "")]
        public unsafe void StopScanning ()
        {
            if (id_stopScanning == IntPtr.Zero)
                id_stopScanning = JNIEnv.GetMethodID (class_ref, "stopScanning", "()V");
            try {
                // StopScanning, like StartScanning, sets no managed flag; IsScanning asks Java
                // each time instead.
                JNIEnv.CallVoidMethod (Handle, id_stopScanning);
            } finally {
            }
        }

        static IntPtr id_supportsCameraFacing_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='supportsCameraFacing' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("supportsCameraFacing", "(I)Z", "")]
        public unsafe bool SupportsCameraFacing (int p0)
        {
            // (I)Z: the int is sent as is, and the boolean answer comes straight from Java, with
            // nothing cached here.
            if (id_supportsCameraFacing_I == IntPtr.Zero)
                id_supportsCameraFacing_I = JNIEnv.GetMethodID (class_ref, "supportsCameraFacing", "(I)Z");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                return JNIEnv.CallBooleanMethod (Handle, id_supportsCameraFacing_I, __args);
            } finally {
            }
        }

        static IntPtr id_switchCameraFacing;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='switchCameraFacing' and count(parameter)=0]"
        [Register ("switchCameraFacing", "()Z", "")]
        public unsafe bool SwitchCameraFacing ()
        {
            // ()Z takes no arguments, and the bool result is returned as the Java method gives it.
            if (id_switchCameraFacing == IntPtr.Zero)
                id_switchCameraFacing = JNIEnv.GetMethodID (class_ref, "switchCameraFacing", "()Z");
            try {
                return JNIEnv.CallBooleanMethod (Handle, id_switchCameraFacing);
            } finally {
            }
        }

        static IntPtr id_switchTorchOn_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex']/class[@name='TorsaNexBarcodePicker']/method[@name='switchTorchOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("switchTorchOn", "(Z)V", "")]
        public unsafe void SwitchTorchOn (bool p0)
        {
            // This (Z)V call follows the same template, and true and false reach Java as the JNI
            // boolean values 1 and 0.
            if (id_switchTorchOn_Z == IntPtr.Zero)
                id_switchTorchOn_Z = JNIEnv.GetMethodID (class_ref, "switchTorchOn", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_switchTorchOn_Z, __args);
            } finally {
            }
        }
    }
}

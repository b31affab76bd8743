// The ITorsaNexInvoker members that the generated half in ITorsaNex.cs lacks:
// each calls the Java method through JNIEnv with the method id cached in that half.
using System;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	internal partial class ITorsaNexInvoker {

		/// <summary>
		/// The (I)Z signature means one int in and a boolean back, which is returned unchanged. A
		/// zero id means the lookup has not yet run for this instance, so the first call resolves
		/// it against class_ref and later calls reuse the stored id.
		/// </summary>
		public unsafe bool ChangeCameraFacing (int p0)
		{
			if (id_changeCameraFacing_I == IntPtr.Zero)
				id_changeCameraFacing_I = JNIEnv.GetMethodID (class_ref, "changeCameraFacing", "(I)Z");
			return JNIEnv.CallBooleanMethod (Handle, id_changeCameraFacing_I, new JValue (p0));
		}

		/// <summary>
		/// The lazy lookup is the same as above, with the (Z)V signature: one boolean in and no
		/// result, so CallVoidMethod is used.
		/// </summary>
		public unsafe void Force2dRecognition (bool p0)
		{
			if (id_force2dRecognition_Z == IntPtr.Zero)
				id_force2dRecognition_Z = JNIEnv.GetMethodID (class_ref, "force2dRecognition", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_force2dRecognition_Z, new JValue (p0));
		}

		/// <summary>
		/// Returns whatever Java object the method gives back, wrapped as a managed
		/// Java.Lang.Object.
		/// </summary>
		public unsafe global::Java.Lang.Object GetProperty (string p0)
		{
			if (id_getProperty_Ljava_lang_String_ == IntPtr.Zero)
				id_getProperty_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProperty", "(Ljava/lang/String;)Ljava/lang/Object;");
			// The key becomes a new Java string held by a JNI local reference, which must stay
			// alive until the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// TransferLocalRef gives the returned local reference to the wrapper, so this method
			// does not delete it; only the argument string is deleted on the next line.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getProperty_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// The flag is forwarded unchanged as a JNI boolean.
		/// </summary>
		public unsafe void RestrictActiveScanningArea (bool p0)
		{
			if (id_restrictActiveScanningArea_Z == IntPtr.Zero)
				id_restrictActiveScanningArea_Z = JNIEnv.GetMethodID (class_ref, "restrictActiveScanningArea", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_restrictActiveScanningArea_Z, new JValue (p0));
		}

		/// <summary>
		/// The 1D and 2D toggles keep separate cached ids because each Java method is looked up by
		/// its own name.
		/// </summary>
		public unsafe void Set1DScanningEnabled (bool p0)
		{
			if (id_set1DScanningEnabled_Z == IntPtr.Zero)
				id_set1DScanningEnabled_Z = JNIEnv.GetMethodID (class_ref, "set1DScanningEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_set1DScanningEnabled_Z, new JValue (p0));
		}

		public unsafe void Set2DScanningEnabled (bool p0)
		{
			if (id_set2DScanningEnabled_Z == IntPtr.Zero)
				id_set2DScanningEnabled_Z = JNIEnv.GetMethodID (class_ref, "set2DScanningEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_set2DScanningEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The int goes as a primitive JValue and the RectF as an object reference, matching
		/// (ILandroid/graphics/RectF;)V, so the Java side receives the rectangle object itself, not
		/// a copy of its values.
		/// </summary>
		public unsafe void SetActiveScanningArea (int p0, global::Android.Graphics.RectF p1)
		{
			if (id_setActiveScanningArea_ILandroid_graphics_RectF_ == IntPtr.Zero)
				id_setActiveScanningArea_ILandroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "setActiveScanningArea", "(ILandroid/graphics/RectF;)V");
			JNIEnv.CallVoidMethod (Handle, id_setActiveScanningArea_ILandroid_graphics_RectF_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// This and the other set…Enabled wrappers share one shape: one boolean in, void return,
		/// and their own id field.
		/// </summary>
		public unsafe void SetAztecEnabled (bool p0)
		{
			if (id_setAztecEnabled_Z == IntPtr.Zero)
				id_setAztecEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAztecEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setAztecEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The JValue carries the listener's Java-side object, and that is what the Java method
		/// receives.
		/// </summary>
		public unsafe void SetCaptureListener (global::Evsanix.Interfaces.ITorsaNexCaptureListener p0)
		{
			if (id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ == IntPtr.Zero)
				id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ = JNIEnv.GetMethodID (class_ref, "setCaptureListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexCaptureListener;)V");
			JNIEnv.CallVoidMethod (Handle, id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_, new JValue (p0));
		}

		public unsafe void SetCodabarEnabled (bool p0)
		{
			if (id_setCodabarEnabled_Z == IntPtr.Zero)
				id_setCodabarEnabled_Z = JNIEnv.GetMethodID (class_ref, "setCodabarEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setCodabarEnabled_Z, new JValue (p0));
		}

		public unsafe void SetCode128Enabled (bool p0)
		{
			if (id_setCode128Enabled_Z == IntPtr.Zero)
				id_setCode128Enabled_Z = JNIEnv.GetMethodID (class_ref, "setCode128Enabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setCode128Enabled_Z, new JValue (p0));
		}

		public unsafe void SetCode39Enabled (bool p0)
		{
			if (id_setCode39Enabled_Z == IntPtr.Zero)
				id_setCode39Enabled_Z = JNIEnv.GetMethodID (class_ref, "setCode39Enabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setCode39Enabled_Z, new JValue (p0));
		}

		public unsafe void SetCode93Enabled (bool p0)
		{
			if (id_setCode93Enabled_Z == IntPtr.Zero)
				id_setCode93Enabled_Z = JNIEnv.GetMethodID (class_ref, "setCode93Enabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setCode93Enabled_Z, new JValue (p0));
		}

		public unsafe void SetDataMatrixEnabled (bool p0)
		{
			if (id_setDataMatrixEnabled_Z == IntPtr.Zero)
				id_setDataMatrixEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDataMatrixEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setDataMatrixEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// As in GetProperty, the name is turned into a Java string whose local reference is freed
		/// once the void call has returned.
		/// </summary>
		public unsafe void SetDeviceName (string p0)
		{
			if (id_setDeviceName_Ljava_lang_String_ == IntPtr.Zero)
				id_setDeviceName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceName", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setDeviceName_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		public unsafe void SetEan13AndUpc12Enabled (bool p0)
		{
			if (id_setEan13AndUpc12Enabled_Z == IntPtr.Zero)
				id_setEan13AndUpc12Enabled_Z = JNIEnv.GetMethodID (class_ref, "setEan13AndUpc12Enabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setEan13AndUpc12Enabled_Z, new JValue (p0));
		}

		public unsafe void SetEan8Enabled (bool p0)
		{
			if (id_setEan8Enabled_Z == IntPtr.Zero)
				id_setEan8Enabled_Z = JNIEnv.GetMethodID (class_ref, "setEan8Enabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setEan8Enabled_Z, new JValue (p0));
		}

		public unsafe void SetFiveDigitAddOnEnabled (bool p0)
		{
			if (id_setFiveDigitAddOnEnabled_Z == IntPtr.Zero)
				id_setFiveDigitAddOnEnabled_Z = JNIEnv.GetMethodID (class_ref, "setFiveDigitAddOnEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setFiveDigitAddOnEnabled_Z, new JValue (p0));
		}

		public unsafe void SetGS1DataBarEnabled (bool p0)
		{
			if (id_setGS1DataBarEnabled_Z == IntPtr.Zero)
				id_setGS1DataBarEnabled_Z = JNIEnv.GetMethodID (class_ref, "setGS1DataBarEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setGS1DataBarEnabled_Z, new JValue (p0));
		}

		public unsafe void SetGS1DataBarExpandedEnabled (bool p0)
		{
			if (id_setGS1DataBarExpandedEnabled_Z == IntPtr.Zero)
				id_setGS1DataBarExpandedEnabled_Z = JNIEnv.GetMethodID (class_ref, "setGS1DataBarExpandedEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setGS1DataBarExpandedEnabled_Z, new JValue (p0));
		}

		public unsafe void SetInverseRecognitionEnabled (bool p0)
		{
			if (id_setInverseRecognitionEnabled_Z == IntPtr.Zero)
				id_setInverseRecognitionEnabled_Z = JNIEnv.GetMethodID (class_ref, "setInverseRecognitionEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setInverseRecognitionEnabled_Z, new JValue (p0));
		}

		public unsafe void SetItfEnabled (bool p0)
		{
			if (id_setItfEnabled_Z == IntPtr.Zero)
				id_setItfEnabled_Z = JNIEnv.GetMethodID (class_ref, "setItfEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setItfEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The int is passed as is, and no range check happens on this side.
		/// </summary>
		public unsafe void SetMaxNumCodesPerFrame (int p0)
		{
			if (id_setMaxNumCodesPerFrame_I == IntPtr.Zero)
				id_setMaxNumCodesPerFrame_I = JNIEnv.GetMethodID (class_ref, "setMaxNumCodesPerFrame", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_setMaxNumCodesPerFrame_I, new JValue (p0));
		}

		public unsafe void SetMicroDataMatrixEnabled (bool p0)
		{
			if (id_setMicroDataMatrixEnabled_Z == IntPtr.Zero)
				id_setMicroDataMatrixEnabled_Z = JNIEnv.GetMethodID (class_ref, "setMicroDataMatrixEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setMicroDataMatrixEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The checksum type goes through as a plain int with no translation.
		/// </summary>
		public unsafe void SetMsiPlesseyChecksumType (int p0)
		{
			if (id_setMsiPlesseyChecksumType_I == IntPtr.Zero)
				id_setMsiPlesseyChecksumType_I = JNIEnv.GetMethodID (class_ref, "setMsiPlesseyChecksumType", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_setMsiPlesseyChecksumType_I, new JValue (p0));
		}

		public unsafe void SetMsiPlesseyEnabled (bool p0)
		{
			if (id_setMsiPlesseyEnabled_Z == IntPtr.Zero)
				id_setMsiPlesseyEnabled_Z = JNIEnv.GetMethodID (class_ref, "setMsiPlesseyEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setMsiPlesseyEnabled_Z, new JValue (p0));
		}

		public unsafe void SetPdf417Enabled (bool p0)
		{
			if (id_setPdf417Enabled_Z == IntPtr.Zero)
				id_setPdf417Enabled_Z = JNIEnv.GetMethodID (class_ref, "setPdf417Enabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setPdf417Enabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The key string is created and freed as in SetDeviceName, while the value is passed as
		/// the reference of an existing Java object, so there is no second local reference to
		/// delete.
		/// </summary>
		public unsafe void SetProperty (string p0, global::Java.Lang.Object p1)
		{
			if (id_setProperty_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
				id_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setProperty_Ljava_lang_String_Ljava_lang_Object_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		public unsafe void SetQrEnabled (bool p0)
		{
			if (id_setQrEnabled_Z == IntPtr.Zero)
				id_setQrEnabled_Z = JNIEnv.GetMethodID (class_ref, "setQrEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setQrEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The two floats go in argument order as separate JValues for the (FF)V signature.
		/// </summary>
		public unsafe void SetScanningHotSpot (float p0, float p1)
		{
			if (id_setScanningHotSpot_FF == IntPtr.Zero)
				id_setScanningHotSpot_FF = JNIEnv.GetMethodID (class_ref, "setScanningHotSpot", "(FF)V");
			JNIEnv.CallVoidMethod (Handle, id_setScanningHotSpot_FF, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// This is a single-float setter with its own id, separate from the two-float
		/// SetScanningHotSpot.
		/// </summary>
		public unsafe void SetScanningHotSpotHeight (float p0)
		{
			if (id_setScanningHotSpotHeight_F == IntPtr.Zero)
				id_setScanningHotSpotHeight_F = JNIEnv.GetMethodID (class_ref, "setScanningHotSpotHeight", "(F)V");
			JNIEnv.CallVoidMethod (Handle, id_setScanningHotSpotHeight_F, new JValue (p0));
		}

		public unsafe void SetTwoDigitAddOnEnabled (bool p0)
		{
			if (id_setTwoDigitAddOnEnabled_Z == IntPtr.Zero)
				id_setTwoDigitAddOnEnabled_Z = JNIEnv.GetMethodID (class_ref, "setTwoDigitAddOnEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setTwoDigitAddOnEnabled_Z, new JValue (p0));
		}

		public unsafe void SetUpceEnabled (bool p0)
		{
			if (id_setUpceEnabled_Z == IntPtr.Zero)
				id_setUpceEnabled_Z = JNIEnv.GetMethodID (class_ref, "setUpceEnabled", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setUpceEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// The $ in the signature names a nested Java class, and the argument is passed as the
		/// reference of the Java object behind the managed value.
		/// </summary>
		public unsafe void SetWorkingRange (global::Evsanix.Interfaces.TorsaNexWorkingRange p0)
		{
			if (id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ == IntPtr.Zero)
				id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ = JNIEnv.GetMethodID (class_ref, "setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V");
			JNIEnv.CallVoidMethod (Handle, id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_, new JValue (p0));
		}

		/// <summary>
		/// The float and int overloads are distinct Java methods told apart by signature, (F)V
		/// versus (I)V, so each keeps its own id. C# picks one by the argument's static type:
		/// SetZoom(2f) reaches this one, SetZoom(2) the int one below.
		/// </summary>
		public unsafe void SetZoom (float p0)
		{
			if (id_setZoom_F == IntPtr.Zero)
				id_setZoom_F = JNIEnv.GetMethodID (class_ref, "setZoom", "(F)V");
			JNIEnv.CallVoidMethod (Handle, id_setZoom_F, new JValue (p0));
		}

		/// <summary>
		/// This is the int overload; its id field is independent of the float one, so calling one
		/// does not resolve the other.
		/// </summary>
		public unsafe void SetZoom (int p0)
		{
			if (id_setZoom_I == IntPtr.Zero)
				id_setZoom_I = JNIEnv.GetMethodID (class_ref, "setZoom", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_setZoom_I, new JValue (p0));
		}

		/// <summary>
		/// The settings object is passed to the Java method by reference.
		/// </summary>
		public unsafe void StartScanning (global::Evsanix.TorsaNexScanSettings p0)
		{
			if (id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ == IntPtr.Zero)
				id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ = JNIEnv.GetMethodID (class_ref, "startScanning", "(Lcom/bridetor/torsanex/TorsaNexScanSettings;)V");
			JNIEnv.CallVoidMethod (Handle, id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_, new JValue (p0));
		}

		/// <summary>
		/// This also uses (I)Z: the int goes in and the Java boolean comes back unchanged.
		/// </summary>
		public unsafe bool SupportsCameraFacing (int p0)
		{
			if (id_supportsCameraFacing_I == IntPtr.Zero)
				id_supportsCameraFacing_I = JNIEnv.GetMethodID (class_ref, "supportsCameraFacing", "(I)Z");
			return JNIEnv.CallBooleanMethod (Handle, id_supportsCameraFacing_I, new JValue (p0));
		}

		/// <summary>
		/// Like each void setter here, it returns once the Java call returns and reports nothing
		/// back.
		/// </summary>
		public unsafe void SwitchTorchOn (bool p0)
		{
			if (id_switchTorchOn_Z == IntPtr.Zero)
				id_switchTorchOn_Z = JNIEnv.GetMethodID (class_ref, "switchTorchOn", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_switchTorchOn_Z, new JValue (p0));
		}

	}
}

/*
 * Lets C# code and Java code call each other through one scanning interface. ITorsaNex declares
 * the members. Each Register attribute names the Java method, its JNI signature and the handler
 * factory in ITorsaNexInvoker that Java-side registration looks up by name. When managed code
 * holds a Java object, ITorsaNexInvoker wraps its handle, checks it against the Java interface and
 * keeps a global reference to the object's class. It then resolves method IDs on first use and
 * calls through JNIEnv. In the other direction, the static GetXHandler factories build cached
 * delegates around the n_ methods, which unwrap JNI arguments, call the managed implementation and
 * convert results back to JNI form.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']"
	[Register ("com/bridetor/torsanex/interfaces/TorsaNex", "", "Evsanix.Interfaces.ITorsaNexInvoker")]
	public partial interface ITorsaNex : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraFacingDirection' and count(parameter)=0]"
		[Register ("getCameraFacingDirection", "()I", "GetGetCameraFacingDirectionHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		int CameraFacingDirection {
			// Read-only on the managed side. The Register attribute ties it to the Java getter
			// getCameraFacingDirection with descriptor ()I, meaning no arguments and an int
			// result. Java-to-managed calls find their delegate through
			// GetGetCameraFacingDirectionHandler on the invoker.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraPreviewImageHeight' and count(parameter)=0]"
		[Register ("getCameraPreviewImageHeight", "()I", "GetGetCameraPreviewImageHeightHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		int CameraPreviewImageHeight {
			// Maps to getCameraPreviewImageHeight, also ()I. Nothing here ties its value to
			// CameraPreviewImageWidth, so the two are read by separate JNI calls and could reflect
			// different moments.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraPreviewImageWidth' and count(parameter)=0]"
		[Register ("getCameraPreviewImageWidth", "()I", "GetGetCameraPreviewImageWidthHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		int CameraPreviewImageWidth {
			// Maps to getCameraPreviewImageWidth with descriptor ()I. Each read crosses into Java
			// again, because the invoker caches the method ID but never the returned number.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='isScanning' and count(parameter)=0]"
		[Register ("isScanning", "()Z", "GetIsScanningHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		bool IsScanning {
			// Maps to isScanning with descriptor ()Z, a no-argument method returning a JNI
			// boolean. The value comes from Java on every read, because nothing on the managed
			// side tracks start, pause or stop calls.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getOverlayView' and count(parameter)=0]"
		[Register ("getOverlayView", "()Lcom/bridetor/torsanex/interfaces/TorsaNexOverlay;", "GetGetOverlayViewHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		global::Evsanix.Interfaces.ITorsaNexOverlay OverlayView {
			// Maps to getOverlayView, whose descriptor returns an object of the Java overlay
			// interface. On the invoker, that object is wrapped as ITorsaNexOverlay before it
			// reaches the caller.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='addOnScanListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexOnScanListener']]"
		[Register ("addOnScanListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexOnScanListener;)V", "GetAddOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void AddOnScanListener (global::Evsanix.Interfaces.ITorsaNexOnScanListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='addProcessingListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexProcessingListener']]"
		[Register ("addProcessingListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexProcessingListener;)V", "GetAddProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void AddProcessingListener (global::Evsanix.Interfaces.ITorsaNexProcessingListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='changeCameraFacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("changeCameraFacing", "(I)Z", "GetChangeCameraFacing_IHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		bool ChangeCameraFacing (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='force2dRecognition' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("force2dRecognition", "(Z)V", "GetForce2dRecognition_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void Force2dRecognition (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraPreviewImageOfFirstBarcodeRecognition' and count(parameter)=0]"
		[Register ("getCameraPreviewImageOfFirstBarcodeRecognition", "()[B", "GetGetCameraPreviewImageOfFirstBarcodeRecognitionHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		byte[] GetCameraPreviewImageOfFirstBarcodeRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getMostRecentCameraPreviewImage' and count(parameter)=0]"
		[Register ("getMostRecentCameraPreviewImage", "()[B", "GetGetMostRecentCameraPreviewImageHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		byte[] GetMostRecentCameraPreviewImage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGetProperty_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		global::Java.Lang.Object GetProperty (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='ignorePreviewAspectRatio' and count(parameter)=0]"
		[Register ("ignorePreviewAspectRatio", "()V", "GetIgnorePreviewAspectRatioHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void IgnorePreviewAspectRatio ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='pauseScanning' and count(parameter)=0]"
		[Register ("pauseScanning", "()V", "GetPauseScanningHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void PauseScanning ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='processImageAsync' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("processImageAsync", "([BII)V", "GetProcessImageAsync_arrayBIIHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void ProcessImageAsync (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='restrictActiveScanningArea' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("restrictActiveScanningArea", "(Z)V", "GetRestrictActiveScanningArea_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void RestrictActiveScanningArea (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='resumeScanning' and count(parameter)=0]"
		[Register ("resumeScanning", "()V", "GetResumeScanningHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void ResumeScanning ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='set1DScanningEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("set1DScanningEnabled", "(Z)V", "GetSet1DScanningEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void Set1DScanningEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='set2DScanningEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("set2DScanningEnabled", "(Z)V", "GetSet2DScanningEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void Set2DScanningEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setActiveScanningArea' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.graphics.RectF']]"
		[Register ("setActiveScanningArea", "(ILandroid/graphics/RectF;)V", "GetSetActiveScanningArea_ILandroid_graphics_RectF_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetActiveScanningArea (int p0, global::Android.Graphics.RectF p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setAztecEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAztecEnabled", "(Z)V", "GetSetAztecEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetAztecEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setCaptureListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexCaptureListener']]"
		[Register ("setCaptureListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexCaptureListener;)V", "GetSetCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetCaptureListener (global::Evsanix.Interfaces.ITorsaNexCaptureListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setCodabarEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCodabarEnabled", "(Z)V", "GetSetCodabarEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetCodabarEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setCode128Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCode128Enabled", "(Z)V", "GetSetCode128Enabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetCode128Enabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setCode39Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCode39Enabled", "(Z)V", "GetSetCode39Enabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetCode39Enabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setCode93Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCode93Enabled", "(Z)V", "GetSetCode93Enabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetCode93Enabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setDataMatrixEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDataMatrixEnabled", "(Z)V", "GetSetDataMatrixEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetDataMatrixEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetDeviceName (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setEan13AndUpc12Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan13AndUpc12Enabled", "(Z)V", "GetSetEan13AndUpc12Enabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetEan13AndUpc12Enabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setEan8Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan8Enabled", "(Z)V", "GetSetEan8Enabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetEan8Enabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setFiveDigitAddOnEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFiveDigitAddOnEnabled", "(Z)V", "GetSetFiveDigitAddOnEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetFiveDigitAddOnEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setGS1DataBarEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setGS1DataBarEnabled", "(Z)V", "GetSetGS1DataBarEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetGS1DataBarEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setGS1DataBarExpandedEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setGS1DataBarExpandedEnabled", "(Z)V", "GetSetGS1DataBarExpandedEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetGS1DataBarExpandedEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setInverseRecognitionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setInverseRecognitionEnabled", "(Z)V", "GetSetInverseRecognitionEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetInverseRecognitionEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setItfEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setItfEnabled", "(Z)V", "GetSetItfEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetItfEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setMaxNumCodesPerFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxNumCodesPerFrame", "(I)V", "GetSetMaxNumCodesPerFrame_IHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetMaxNumCodesPerFrame (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setMicroDataMatrixEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMicroDataMatrixEnabled", "(Z)V", "GetSetMicroDataMatrixEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetMicroDataMatrixEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setMsiPlesseyChecksumType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMsiPlesseyChecksumType", "(I)V", "GetSetMsiPlesseyChecksumType_IHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetMsiPlesseyChecksumType (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setMsiPlesseyEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMsiPlesseyEnabled", "(Z)V", "GetSetMsiPlesseyEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetMsiPlesseyEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setPdf417Enabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPdf417Enabled", "(Z)V", "GetSetPdf417Enabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetPdf417Enabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetProperty (string p0, global::Java.Lang.Object p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setQrEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setQrEnabled", "(Z)V", "GetSetQrEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetQrEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setScanningHotSpot' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("setScanningHotSpot", "(FF)V", "GetSetScanningHotSpot_FFHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetScanningHotSpot (float p0, float p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setScanningHotSpotHeight' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setScanningHotSpotHeight", "(F)V", "GetSetScanningHotSpotHeight_FHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetScanningHotSpotHeight (float p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setTwoDigitAddOnEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTwoDigitAddOnEnabled", "(Z)V", "GetSetTwoDigitAddOnEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetTwoDigitAddOnEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setUpceEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUpceEnabled", "(Z)V", "GetSetUpceEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetUpceEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setWorkingRange' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNex.WorkingRange']]"
		[Register ("setWorkingRange", "(Lcom/bridetor/torsanex/interfaces/TorsaNex$WorkingRange;)V", "GetSetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetWorkingRange (global::Evsanix.Interfaces.TorsaNexWorkingRange p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setZoom", "(F)V", "GetSetZoom_FHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetZoom (float p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setZoom", "(I)V", "GetSetZoom_IHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SetZoom (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='startScanning' and count(parameter)=0]"
		[Register ("startScanning", "()V", "GetStartScanningHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void StartScanning ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='startScanning' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.TorsaNexScanSettings']]"
		[Register ("startScanning", "(Lcom/bridetor/torsanex/TorsaNexScanSettings;)V", "GetStartScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void StartScanning (global::Evsanix.TorsaNexScanSettings p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='stopScanning' and count(parameter)=0]"
		[Register ("stopScanning", "()V", "GetStopScanningHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void StopScanning ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='supportsCameraFacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("supportsCameraFacing", "(I)Z", "GetSupportsCameraFacing_IHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		bool SupportsCameraFacing (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='switchCameraFacing' and count(parameter)=0]"
		[Register ("switchCameraFacing", "()Z", "GetSwitchCameraFacingHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		bool SwitchCameraFacing ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='switchTorchOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("switchTorchOn", "(Z)V", "GetSwitchTorchOn_ZHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void SwitchTorchOn (bool p0);

	}

	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNex", DoNotGenerateAcw=true)]
	internal partial class ITorsaNexInvoker : Java.Lang.Object, ITorsaNex {

		/// <summary>
		/// Static, so it is looked up once when the type is first used and shared by every invoker.
		/// Validate needs it to test handles before any instance exists.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNex");

		/// <summary>
		/// Per-instance reference to the wrapped object's runtime class. Every GetMethodID in this
		/// class resolves against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into an ITorsaNex. The transfer flag decides whether the
		/// resulting wrapper takes over the caller's reference or leaves it with the caller.
		/// </summary>
		public static ITorsaNex GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ITorsaNex> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor argument list, so the check runs before
		/// Java.Lang.Object sees the handle and before class_ref is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any Java object whose class implements the interface. A handle
			// to an unrelated object fails here and produces, for example, "Unable to convert
			// instance of type 'X' to type '...TorsaNex'", with X taken from the handle's own
			// class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.interfaces.TorsaNex"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base class disposes the object handle, so
		/// the class reference does not outlive the wrapper.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The guard and the zeroing below together make a second Dispose skip DeleteGlobalRef
			// instead of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Reports class_ref as the Java class the base class associates with this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by naming this invoker as the managed type that class_ref
		/// corresponds to.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ITorsaNexInvoker); }
		}

		/// <summary>
		/// Accepts only handles that pass Validate. After the base constructor has stored the
		/// handle, the body captures the object's class for later method lookups.
		/// </summary>
		public ITorsaNexInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the concrete class of the wrapped object, which may be an
			// implementing class rather than the interface itself. Method IDs found through it
			// therefore point at that class's methods.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A global reference is needed because a local reference is valid only within the
			// current JNI frame, while class_ref is used for the wrapper's whole lifetime.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference has served its purpose once the global copy exists. Deleting it
			// at once keeps the thread's local reference table from growing with each new wrapper.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache shared by all invokers. It stays null until the runtime first asks
		/// GetGetCameraFacingDirectionHandler for it.
		/// </summary>
		static Delegate cb_getCameraFacingDirection;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the Register string on CameraFacingDirection, not by a direct C#
		/// call. It builds the delegate once and returns the same object afterwards, and the static
		/// field keeps that delegate alive.
		/// </summary>
		static Delegate GetGetCameraFacingDirectionHandler ()
		{
			if (cb_getCameraFacingDirection == null)
				cb_getCameraFacingDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraFacingDirection);
			return cb_getCameraFacingDirection;
		}

		/// <summary>
		/// Java-to-managed entry. jnienv is the calling thread's JNI environment and native__this
		/// is the Java object. DoNotTransfer leaves that reference owned by the Java caller, and
		/// the int result passes back without conversion.
		/// </summary>
		static int n_GetCameraFacingDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CameraFacingDirection;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID. IntPtr.Zero means it has not been looked up yet, so only the
		/// first read of CameraFacingDirection pays for GetMethodID.
		/// </summary>
		IntPtr id_getCameraFacingDirection;
		public unsafe int CameraFacingDirection {
			get {
				if (id_getCameraFacingDirection == IntPtr.Zero)
					id_getCameraFacingDirection = JNIEnv.GetMethodID (class_ref, "getCameraFacingDirection", "()I");
				// A virtual JNI call on Handle, so the Java object's own implementation supplies
				// the number.
				return JNIEnv.CallIntMethod (Handle, id_getCameraFacingDirection);
			}
		}

		/// <summary>
		/// Delegate cache for the height getter, filled the first time its handler factory runs.
		/// </summary>
		static Delegate cb_getCameraPreviewImageHeight;
#pragma warning disable 0169
		static Delegate GetGetCameraPreviewImageHeightHandler ()
		{
			if (cb_getCameraPreviewImageHeight == null)
				cb_getCameraPreviewImageHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraPreviewImageHeight);
			return cb_getCameraPreviewImageHeight;
		}

		/// <summary>
		/// Same unwrapping as the facing-direction callback: the managed implementation is located
		/// from native__this, and its int is returned to Java as is.
		/// </summary>
		static int n_GetCameraPreviewImageHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CameraPreviewImageHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on first use and kept per invoker, because class_ref, and with it the resolved
		/// method, belong to this wrapped object.
		/// </summary>
		IntPtr id_getCameraPreviewImageHeight;
		public unsafe int CameraPreviewImageHeight {
			get {
				if (id_getCameraPreviewImageHeight == IntPtr.Zero)
					id_getCameraPreviewImageHeight = JNIEnv.GetMethodID (class_ref, "getCameraPreviewImageHeight", "()I");
				// Returns whatever int the Java getter reports. Zero or negative values pass
				// through unchanged, since no range check is applied here.
				return JNIEnv.CallIntMethod (Handle, id_getCameraPreviewImageHeight);
			}
		}

		/// <summary>
		/// Delegate cache for the width getter, created at most once per process because the field
		/// is static.
		/// </summary>
		static Delegate cb_getCameraPreviewImageWidth;
#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, int&gt; matches a JNI method taking only the environment and the
		/// receiver and returning an int.
		/// </summary>
		static Delegate GetGetCameraPreviewImageWidthHandler ()
		{
			if (cb_getCameraPreviewImageWidth == null)
				cb_getCameraPreviewImageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraPreviewImageWidth);
			return cb_getCameraPreviewImageWidth;
		}

		/// <summary>
		/// Unwraps native__this without taking ownership and returns the managed
		/// CameraPreviewImageWidth to Java.
		/// </summary>
		static int n_GetCameraPreviewImageWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CameraPreviewImageWidth;
		}
#pragma warning restore 0169

		IntPtr id_getCameraPreviewImageWidth;
		public unsafe int CameraPreviewImageWidth {
			get {
				if (id_getCameraPreviewImageWidth == IntPtr.Zero)
					id_getCameraPreviewImageWidth = JNIEnv.GetMethodID (class_ref, "getCameraPreviewImageWidth", "()I");
				// Width and height each cost their own JNI call. Reading both gives two
				// independent samples, not one consistent pair.
				return JNIEnv.CallIntMethod (Handle, id_getCameraPreviewImageWidth);
			}
		}

		/// <summary>
		/// Delegate cache for isScanning, shared across invokers.
		/// </summary>
		static Delegate cb_isScanning;
#pragma warning disable 0169
		static Delegate GetIsScanningHandler ()
		{
			if (cb_isScanning == null)
				cb_isScanning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScanning);
			return cb_isScanning;
		}

		/// <summary>
		/// Returns the managed IsScanning. The delegate type declares bool, so the value goes back
		/// to Java as a JNI boolean.
		/// </summary>
		static bool n_IsScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsScanning;
		}
#pragma warning restore 0169

		IntPtr id_isScanning;
		public unsafe bool IsScanning {
			get {
				// The descriptor ()Z asks for a no-argument method returning a JNI boolean, and it
				// must match the Java declaration exactly or the lookup fails.
				if (id_isScanning == IntPtr.Zero)
					id_isScanning = JNIEnv.GetMethodID (class_ref, "isScanning", "()Z");
				// CallBooleanMethod converts the JNI boolean into a C# bool for the caller.
				return JNIEnv.CallBooleanMethod (Handle, id_isScanning);
			}
		}

		/// <summary>
		/// Delegate cache for getOverlayView.
		/// </summary>
		static Delegate cb_getOverlayView;
#pragma warning disable 0169
		static Delegate GetGetOverlayViewHandler ()
		{
			if (cb_getOverlayView == null)
				cb_getOverlayView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverlayView);
			return cb_getOverlayView;
		}

		/// <summary>
		/// Object results cannot return as managed references. ToLocalJniHandle creates a new local
		/// reference to the Java object behind the managed overlay, and the Java side receives that
		/// reference.
		/// </summary>
		static IntPtr n_GetOverlayView (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverlayView);
		}
#pragma warning restore 0169

		IntPtr id_getOverlayView;
		public unsafe global::Evsanix.Interfaces.ITorsaNexOverlay OverlayView {
			get {
				if (id_getOverlayView == IntPtr.Zero)
					id_getOverlayView = JNIEnv.GetMethodID (class_ref, "getOverlayView", "()Lcom/bridetor/torsanex/interfaces/TorsaNexOverlay;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands it to
				// GetObject, so the caller never deletes it; the wrapper does.
				return global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOverlay> (JNIEnv.CallObjectMethod  (Handle, id_getOverlayView), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for addOnScanListener.
		/// </summary>
		static Delegate cb_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_;
#pragma warning disable 0169
		/// <summary>
		/// Action&lt;IntPtr, IntPtr, IntPtr&gt; fits a void JNI method whose arguments are the
		/// environment, the receiver and one object reference.
		/// </summary>
		static Delegate GetAddOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_Handler ()
		{
			if (cb_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ == null)
				cb_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_);
			return cb_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_;
		}

		/// <summary>
		/// Both the receiver and the listener are wrapped with DoNotTransfer, because Java owns
		/// these argument references for the duration of the call.
		/// </summary>
		static void n_AddOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.ITorsaNexOnScanListener p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexOnScanListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddOnScanListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is found by name and the descriptor that takes one listener object and
		/// returns void.
		/// </summary>
		IntPtr id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_;
		public unsafe void AddOnScanListener (global::Evsanix.Interfaces.ITorsaNexOnScanListener p0)
		{
			if (id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ == IntPtr.Zero)
				id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_ = JNIEnv.GetMethodID (class_ref, "addOnScanListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexOnScanListener;)V");
			// JValue(p0) passes the listener's JNI handle as the single argument. The Java object,
			// not the managed wrapper, is what the Java side stores.
			JNIEnv.CallVoidMethod (Handle, id_addOnScanListener_Lcom_bridetor_torsanex_interfaces_TorsaNexOnScanListener_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for addProcessingListener.
		/// </summary>
		static Delegate cb_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_;
#pragma warning disable 0169
		static Delegate GetAddProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_Handler ()
		{
			if (cb_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ == null)
				cb_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_);
			return cb_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_;
		}

		/// <summary>
		/// Wraps the incoming processing listener without taking ownership, then forwards it to the
		/// managed AddProcessingListener.
		/// </summary>
		static void n_AddProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.ITorsaNexProcessingListener p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexProcessingListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddProcessingListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved against class_ref on first call and reused for later listener additions on the
		/// same invoker.
		/// </summary>
		IntPtr id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_;
		public unsafe void AddProcessingListener (global::Evsanix.Interfaces.ITorsaNexProcessingListener p0)
		{
			if (id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ == IntPtr.Zero)
				id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_ = JNIEnv.GetMethodID (class_ref, "addProcessingListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexProcessingListener;)V");
			// Passes the listener's handle through one JValue. Each call crosses to Java
			// separately, and this wrapper keeps no list of added listeners.
			JNIEnv.CallVoidMethod (Handle, id_addProcessingListener_Lcom_bridetor_torsanex_interfaces_TorsaNexProcessingListener_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for changeCameraFacing.
		/// </summary>
		static Delegate cb_changeCameraFacing_I;
#pragma warning disable 0169
		static Delegate GetChangeCameraFacing_IHandler ()
		{
			if (cb_changeCameraFacing_I == null)
				cb_changeCameraFacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ChangeCameraFacing_I);
			return cb_changeCameraFacing_I;
		}

		/// <summary>
		/// An int from Java goes straight to ChangeCameraFacing, and its bool result returns as a
		/// JNI boolean. No mapping of the int values is done here.
		/// </summary>
		static bool n_ChangeCameraFacing_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChangeCameraFacing (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance slot for the method ID of changeCameraFacing, whose descriptor (I)Z takes
		/// an int and returns a boolean. IntPtr.Zero means not yet resolved.
		/// </summary>
		IntPtr id_changeCameraFacing_I;

		static Delegate cb_force2dRecognition_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes a bool after the environment and receiver, matching the (Z)V
		/// signature of force2dRecognition.
		/// </summary>
		static Delegate GetForce2dRecognition_ZHandler ()
		{
			if (cb_force2dRecognition_Z == null)
				cb_force2dRecognition_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Force2dRecognition_Z);
			return cb_force2dRecognition_Z;
		}

		/// <summary>
		/// Forwards the flag from Java to the managed Force2dRecognition. The receiver is looked up
		/// without taking its reference.
		/// </summary>
		static void n_Force2dRecognition_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Force2dRecognition (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for force2dRecognition with descriptor (Z)V, one boolean argument and no
		/// result.
		/// </summary>
		IntPtr id_force2dRecognition_Z;

		/// <summary>
		/// Delegate cache for getCameraPreviewImageOfFirstBarcodeRecognition.
		/// </summary>
		static Delegate cb_getCameraPreviewImageOfFirstBarcodeRecognition;
#pragma warning disable 0169
		static Delegate GetGetCameraPreviewImageOfFirstBarcodeRecognitionHandler ()
		{
			if (cb_getCameraPreviewImageOfFirstBarcodeRecognition == null)
				cb_getCameraPreviewImageOfFirstBarcodeRecognition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraPreviewImageOfFirstBarcodeRecognition);
			return cb_getCameraPreviewImageOfFirstBarcodeRecognition;
		}

		/// <summary>
		/// NewArray copies the managed byte[] into a fresh Java byte array, and its handle is
		/// returned. For a 1000-byte result Java gets a separate 1000-element array, and later
		/// changes to either copy do not reach the other.
		/// </summary>
		static IntPtr n_GetCameraPreviewImageOfFirstBarcodeRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetCameraPreviewImageOfFirstBarcodeRecognition ());
		}
#pragma warning restore 0169

		IntPtr id_getCameraPreviewImageOfFirstBarcodeRecognition;
		public unsafe byte[] GetCameraPreviewImageOfFirstBarcodeRecognition ()
		{
			// The descriptor ()[B means no arguments and a Java byte array result.
			if (id_getCameraPreviewImageOfFirstBarcodeRecognition == IntPtr.Zero)
				id_getCameraPreviewImageOfFirstBarcodeRecognition = JNIEnv.GetMethodID (class_ref, "getCameraPreviewImageOfFirstBarcodeRecognition", "()[B");
			// GetArray copies the Java array into a new managed byte[]. TransferLocalRef frees the
			// local reference once the copy is made, so the returned array has no tie to Java
			// memory.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getCameraPreviewImageOfFirstBarcodeRecognition), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for getMostRecentCameraPreviewImage.
		/// </summary>
		static Delegate cb_getMostRecentCameraPreviewImage;
#pragma warning disable 0169
		static Delegate GetGetMostRecentCameraPreviewImageHandler ()
		{
			if (cb_getMostRecentCameraPreviewImage == null)
				cb_getMostRecentCameraPreviewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMostRecentCameraPreviewImage);
			return cb_getMostRecentCameraPreviewImage;
		}

		/// <summary>
		/// Like the first-recognition callback, it returns a new Java array holding a copy of
		/// whatever byte[] the managed implementation produced.
		/// </summary>
		static IntPtr n_GetMostRecentCameraPreviewImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetMostRecentCameraPreviewImage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up once per invoker. Repeated frame fetches then cost only the call and the array
		/// copy.
		/// </summary>
		IntPtr id_getMostRecentCameraPreviewImage;
		public unsafe byte[] GetMostRecentCameraPreviewImage ()
		{
			if (id_getMostRecentCameraPreviewImage == IntPtr.Zero)
				id_getMostRecentCameraPreviewImage = JNIEnv.GetMethodID (class_ref, "getMostRecentCameraPreviewImage", "()[B");
			// Each call yields a fresh managed copy of the current Java array. Editing the
			// returned bytes changes nothing on the Java side.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMostRecentCameraPreviewImage), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for getProperty.
		/// </summary>
		static Delegate cb_getProperty_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetProperty_Ljava_lang_String_Handler ()
		{
			if (cb_getProperty_Ljava_lang_String_ == null)
				cb_getProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetProperty_Ljava_lang_String_);
			return cb_getProperty_Ljava_lang_String_;
		}

		/// <summary>
		/// The key arrives as a Java string reference. GetString with DoNotTransfer builds a
		/// managed string and leaves the reference to Java.
		/// </summary>
		static IntPtr n_GetProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned Java.Lang.Object goes back as a new local reference, which is how an
			// object result crosses into Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetProperty (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for getProperty, descriptor (Ljava/lang/String;)Ljava/lang/Object;: a
		/// string key in and a generic object out.
		/// </summary>
		IntPtr id_getProperty_Ljava_lang_String_;

		static Delegate cb_ignorePreviewAspectRatio;
#pragma warning disable 0169
		/// <summary>
		/// Action&lt;IntPtr, IntPtr&gt; suits a method with no arguments beyond the environment and
		/// receiver and no result.
		/// </summary>
		static Delegate GetIgnorePreviewAspectRatioHandler ()
		{
			if (cb_ignorePreviewAspectRatio == null)
				cb_ignorePreviewAspectRatio = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IgnorePreviewAspectRatio);
			return cb_ignorePreviewAspectRatio;
		}

		/// <summary>
		/// Calls the managed IgnorePreviewAspectRatio. There is nothing to convert in either
		/// direction.
		/// </summary>
		static void n_IgnorePreviewAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IgnorePreviewAspectRatio ();
		}
#pragma warning restore 0169

		IntPtr id_ignorePreviewAspectRatio;
		public unsafe void IgnorePreviewAspectRatio ()
		{
			// The descriptor ()V matches a no-argument void method.
			if (id_ignorePreviewAspectRatio == IntPtr.Zero)
				id_ignorePreviewAspectRatio = JNIEnv.GetMethodID (class_ref, "ignorePreviewAspectRatio", "()V");
			// CallVoidMethod invokes the Java method on the wrapped object. Any state change
			// happens entirely on the Java side.
			JNIEnv.CallVoidMethod (Handle, id_ignorePreviewAspectRatio);
		}

		/// <summary>
		/// Delegate cache for pauseScanning.
		/// </summary>
		static Delegate cb_pauseScanning;
#pragma warning disable 0169
		static Delegate GetPauseScanningHandler ()
		{
			if (cb_pauseScanning == null)
				cb_pauseScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PauseScanning);
			return cb_pauseScanning;
		}

		/// <summary>
		/// Forwards a Java call to the managed PauseScanning without any arguments or result.
		/// </summary>
		static void n_PauseScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PauseScanning ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-invoker method ID, resolved the first time PauseScanning runs.
		/// </summary>
		IntPtr id_pauseScanning;
		public unsafe void PauseScanning ()
		{
			if (id_pauseScanning == IntPtr.Zero)
				id_pauseScanning = JNIEnv.GetMethodID (class_ref, "pauseScanning", "()V");
			// No managed flag is set here, so IsScanning still asks Java for the current state
			// after a pause.
			JNIEnv.CallVoidMethod (Handle, id_pauseScanning);
		}

		/// <summary>
		/// Delegate cache for processImageAsync.
		/// </summary>
		static Delegate cb_processImageAsync_arrayBII;
#pragma warning disable 0169
		/// <summary>
		/// The image arrives as an array handle, while the two ints arrive by value, in the same
		/// order as the ([BII)V descriptor.
		/// </summary>
		static Delegate GetProcessImageAsync_arrayBIIHandler ()
		{
			if (cb_processImageAsync_arrayBII == null)
				cb_processImageAsync_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_ProcessImageAsync_arrayBII);
			return cb_processImageAsync_arrayBII;
		}

		/// <summary>
		/// Java-to-managed path for an image buffer, with the array copied in, processed and copied
		/// back.
		/// </summary>
		static void n_ProcessImageAsync_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed byte[]. The managed implementation
			// therefore works on a copy, not on Java memory.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ProcessImageAsync (p0, p1, p2);
			// Copies the managed bytes back into the caller's Java array, so edits made during
			// ProcessImageAsync become visible to Java. It is skipped when no array was passed.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_processImageAsync_arrayBII;
		public unsafe void ProcessImageAsync (byte[] p0, int p1, int p2)
		{
			// The descriptor ([BII)V means a byte array, two ints and no result.
			if (id_processImageAsync_arrayBII == IntPtr.Zero)
				id_processImageAsync_arrayBII = JNIEnv.GetMethodID (class_ref, "processImageAsync", "([BII)V");
			// Copies p0 into a new Java array before the call. For {1, 2, 3, 4} Java receives its
			// own four-element array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The JValue arguments follow the descriptor order: array handle first, then p1, then
			// p2.
			JNIEnv.CallVoidMethod (Handle, id_processImageAsync_arrayBII, new JValue (native_p0), new JValue (p1), new JValue (p2));
			// Copy-back and cleanup happen only when a managed array was supplied.
			if (p0 != null) {
				// Copies the Java array back into p0 as it stands when the call returns. If Java
				// set element 0 to 9, p0 becomes {9, 2, 3, 4}, and later writes by Java to its own
				// array are not reflected.
				JNIEnv.CopyArray (native_p0, p0);
				// Frees the local reference to the temporary Java array once its contents have
				// been copied back.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for reset.
		/// </summary>
		static Delegate cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		/// <summary>
		/// Calls the managed Reset for the object Java passed in.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for reset, descriptor ()V.
		/// </summary>
		IntPtr id_reset;
		public unsafe void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			// The invoker clears none of its own caches here. Method IDs and class_ref stay valid,
			// and only the Java object's state is affected.
			JNIEnv.CallVoidMethod (Handle, id_reset);
		}

		static Delegate cb_restrictActiveScanningArea_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate carries a bool for the single boolean of restrictActiveScanningArea.
		/// </summary>
		static Delegate GetRestrictActiveScanningArea_ZHandler ()
		{
			if (cb_restrictActiveScanningArea_Z == null)
				cb_restrictActiveScanningArea_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_RestrictActiveScanningArea_Z);
			return cb_restrictActiveScanningArea_Z;
		}

		/// <summary>
		/// Passes the flag to the managed RestrictActiveScanningArea. The receiver is unwrapped
		/// without ownership.
		/// </summary>
		static void n_RestrictActiveScanningArea_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RestrictActiveScanningArea (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for restrictActiveScanningArea, descriptor (Z)V.
		/// </summary>
		IntPtr id_restrictActiveScanningArea_Z;

		/// <summary>
		/// Delegate cache for resumeScanning.
		/// </summary>
		static Delegate cb_resumeScanning;
#pragma warning disable 0169
		static Delegate GetResumeScanningHandler ()
		{
			if (cb_resumeScanning == null)
				cb_resumeScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResumeScanning);
			return cb_resumeScanning;
		}

		/// <summary>
		/// Calls the managed ResumeScanning with no arguments.
		/// </summary>
		static void n_ResumeScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResumeScanning ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved once per invoker against the wrapped object's class.
		/// </summary>
		IntPtr id_resumeScanning;
		public unsafe void ResumeScanning ()
		{
			if (id_resumeScanning == IntPtr.Zero)
				id_resumeScanning = JNIEnv.GetMethodID (class_ref, "resumeScanning", "()V");
			// Pairs with PauseScanning by name only. The wrapper holds no paused or running state,
			// so every call goes straight to Java.
			JNIEnv.CallVoidMethod (Handle, id_resumeScanning);
		}

		/// <summary>
		/// Delegate cache for set1DScanningEnabled. Its JNI name begins with a digit after "set",
		/// which is why the field name carries it as is.
		/// </summary>
		static Delegate cb_set1DScanningEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSet1DScanningEnabled_ZHandler ()
		{
			if (cb_set1DScanningEnabled_Z == null)
				cb_set1DScanningEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Set1DScanningEnabled_Z);
			return cb_set1DScanningEnabled_Z;
		}

		/// <summary>
		/// Passes the boolean from Java to Set1DScanningEnabled.
		/// </summary>
		static void n_Set1DScanningEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set1DScanningEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for set1DScanningEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_set1DScanningEnabled_Z;

		/// <summary>
		/// Delegate cache for set2DScanningEnabled.
		/// </summary>
		static Delegate cb_set2DScanningEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSet2DScanningEnabled_ZHandler ()
		{
			if (cb_set2DScanningEnabled_Z == null)
				cb_set2DScanningEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Set2DScanningEnabled_Z);
			return cb_set2DScanningEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean to Set2DScanningEnabled. Both flags are kept apart, with no link
		/// between the 1D and 2D setters here.
		/// </summary>
		static void n_Set2DScanningEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set2DScanningEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for set2DScanningEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_set2DScanningEnabled_Z;

		/// <summary>
		/// Delegate cache for setActiveScanningArea.
		/// </summary>
		static Delegate cb_setActiveScanningArea_ILandroid_graphics_RectF_;
#pragma warning disable 0169
		static Delegate GetSetActiveScanningArea_ILandroid_graphics_RectF_Handler ()
		{
			// The delegate's int and IntPtr after the receiver match the
			// (ILandroid/graphics/RectF;)V descriptor: an int, then a rectangle object.
			if (cb_setActiveScanningArea_ILandroid_graphics_RectF_ == null)
				cb_setActiveScanningArea_ILandroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetActiveScanningArea_ILandroid_graphics_RectF_);
			return cb_setActiveScanningArea_ILandroid_graphics_RectF_;
		}

		/// <summary>
		/// Takes the int unchanged and wraps the rectangle handle as a managed RectF before calling
		/// SetActiveScanningArea.
		/// </summary>
		static void n_SetActiveScanningArea_ILandroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the RectF reference with Java. The managed wrapper refers to
			// the same Java rectangle rather than a copy of its values.
			global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetActiveScanningArea (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setActiveScanningArea. Its descriptor names the Android RectF class,
		/// so only a method taking exactly that type matches.
		/// </summary>
		IntPtr id_setActiveScanningArea_ILandroid_graphics_RectF_;

		static Delegate cb_setAztecEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes one bool for setAztecEnabled.
		/// </summary>
		static Delegate GetSetAztecEnabled_ZHandler ()
		{
			if (cb_setAztecEnabled_Z == null)
				cb_setAztecEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAztecEnabled_Z);
			return cb_setAztecEnabled_Z;
		}

		/// <summary>
		/// Hands the Java boolean to SetAztecEnabled, unwrapping the receiver without ownership.
		/// </summary>
		static void n_SetAztecEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAztecEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setAztecEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setAztecEnabled_Z;

		/// <summary>
		/// Delegate cache for setCaptureListener.
		/// </summary>
		static Delegate cb_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_;
#pragma warning disable 0169
		static Delegate GetSetCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_Handler ()
		{
			if (cb_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ == null)
				cb_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_);
			return cb_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_;
		}

		/// <summary>
		/// Wraps the capture listener reference without taking it over and passes it to
		/// SetCaptureListener. A null reference from Java is handed to GetObject as is.
		/// </summary>
		static void n_SetCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.ITorsaNexCaptureListener p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNexCaptureListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCaptureListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setCaptureListener, whose descriptor takes one capture-listener
		/// object and returns void.
		/// </summary>
		IntPtr id_setCaptureListener_Lcom_bridetor_torsanex_interfaces_TorsaNexCaptureListener_;

		static Delegate cb_setCodabarEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setCodabarEnabled on first request.
		/// </summary>
		static Delegate GetSetCodabarEnabled_ZHandler ()
		{
			if (cb_setCodabarEnabled_Z == null)
				cb_setCodabarEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCodabarEnabled_Z);
			return cb_setCodabarEnabled_Z;
		}

		/// <summary>
		/// Passes the Codabar flag from Java to the managed setter.
		/// </summary>
		static void n_SetCodabarEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCodabarEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setCodabarEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setCodabarEnabled_Z;

		static Delegate cb_setCode128Enabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setCode128Enabled on first request.
		/// </summary>
		static Delegate GetSetCode128Enabled_ZHandler ()
		{
			if (cb_setCode128Enabled_Z == null)
				cb_setCode128Enabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCode128Enabled_Z);
			return cb_setCode128Enabled_Z;
		}

		/// <summary>
		/// Passes the Code 128 flag to SetCode128Enabled.
		/// </summary>
		static void n_SetCode128Enabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCode128Enabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setCode128Enabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setCode128Enabled_Z;

		static Delegate cb_setCode39Enabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setCode39Enabled on first request.
		/// </summary>
		static Delegate GetSetCode39Enabled_ZHandler ()
		{
			if (cb_setCode39Enabled_Z == null)
				cb_setCode39Enabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCode39Enabled_Z);
			return cb_setCode39Enabled_Z;
		}

		/// <summary>
		/// Passes the Code 39 flag to SetCode39Enabled.
		/// </summary>
		static void n_SetCode39Enabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCode39Enabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setCode39Enabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setCode39Enabled_Z;

		static Delegate cb_setCode93Enabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setCode93Enabled on first request.
		/// </summary>
		static Delegate GetSetCode93Enabled_ZHandler ()
		{
			if (cb_setCode93Enabled_Z == null)
				cb_setCode93Enabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCode93Enabled_Z);
			return cb_setCode93Enabled_Z;
		}

		/// <summary>
		/// Passes the Code 93 flag to SetCode93Enabled.
		/// </summary>
		static void n_SetCode93Enabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCode93Enabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setCode93Enabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setCode93Enabled_Z;

		static Delegate cb_setDataMatrixEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setDataMatrixEnabled on first request.
		/// </summary>
		static Delegate GetSetDataMatrixEnabled_ZHandler ()
		{
			if (cb_setDataMatrixEnabled_Z == null)
				cb_setDataMatrixEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDataMatrixEnabled_Z);
			return cb_setDataMatrixEnabled_Z;
		}

		/// <summary>
		/// Passes the Data Matrix flag to SetDataMatrixEnabled. Micro Data Matrix has its own
		/// separate setter further down.
		/// </summary>
		static void n_SetDataMatrixEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDataMatrixEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setDataMatrixEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setDataMatrixEnabled_Z;

		/// <summary>
		/// Delegate cache for setDeviceName.
		/// </summary>
		static Delegate cb_setDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}

		/// <summary>
		/// The name arrives as a Java string reference and is converted to a managed string, with
		/// the reference left to Java.
		/// </summary>
		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString makes a managed copy of the Java string's characters, so the managed
			// setter never touches the JNI reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceName (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setDeviceName, descriptor (Ljava/lang/String;)V.
		/// </summary>
		IntPtr id_setDeviceName_Ljava_lang_String_;

		static Delegate cb_setEan13AndUpc12Enabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setEan13AndUpc12Enabled, which covers two code types under one
		/// flag.
		/// </summary>
		static Delegate GetSetEan13AndUpc12Enabled_ZHandler ()
		{
			if (cb_setEan13AndUpc12Enabled_Z == null)
				cb_setEan13AndUpc12Enabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan13AndUpc12Enabled_Z);
			return cb_setEan13AndUpc12Enabled_Z;
		}

		/// <summary>
		/// Passes the single boolean that controls both EAN-13 and UPC-A through one call.
		/// </summary>
		static void n_SetEan13AndUpc12Enabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan13AndUpc12Enabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setEan13AndUpc12Enabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setEan13AndUpc12Enabled_Z;

		static Delegate cb_setEan8Enabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setEan8Enabled on first request.
		/// </summary>
		static Delegate GetSetEan8Enabled_ZHandler ()
		{
			if (cb_setEan8Enabled_Z == null)
				cb_setEan8Enabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan8Enabled_Z);
			return cb_setEan8Enabled_Z;
		}

		/// <summary>
		/// Passes the EAN-8 flag to SetEan8Enabled.
		/// </summary>
		static void n_SetEan8Enabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan8Enabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setEan8Enabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setEan8Enabled_Z;

		static Delegate cb_setFiveDigitAddOnEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setFiveDigitAddOnEnabled on first request.
		/// </summary>
		static Delegate GetSetFiveDigitAddOnEnabled_ZHandler ()
		{
			if (cb_setFiveDigitAddOnEnabled_Z == null)
				cb_setFiveDigitAddOnEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFiveDigitAddOnEnabled_Z);
			return cb_setFiveDigitAddOnEnabled_Z;
		}

		/// <summary>
		/// Passes the five-digit add-on flag to the managed setter. The two-digit add-on uses a
		/// different member.
		/// </summary>
		static void n_SetFiveDigitAddOnEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFiveDigitAddOnEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setFiveDigitAddOnEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setFiveDigitAddOnEnabled_Z;

		static Delegate cb_setGS1DataBarEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setGS1DataBarEnabled on first request.
		/// </summary>
		static Delegate GetSetGS1DataBarEnabled_ZHandler ()
		{
			if (cb_setGS1DataBarEnabled_Z == null)
				cb_setGS1DataBarEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetGS1DataBarEnabled_Z);
			return cb_setGS1DataBarEnabled_Z;
		}

		/// <summary>
		/// Passes the GS1 DataBar flag to SetGS1DataBarEnabled.
		/// </summary>
		static void n_SetGS1DataBarEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGS1DataBarEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setGS1DataBarEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setGS1DataBarEnabled_Z;

		static Delegate cb_setGS1DataBarExpandedEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setGS1DataBarExpandedEnabled, kept apart from the plain DataBar
		/// setter.
		/// </summary>
		static Delegate GetSetGS1DataBarExpandedEnabled_ZHandler ()
		{
			if (cb_setGS1DataBarExpandedEnabled_Z == null)
				cb_setGS1DataBarExpandedEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetGS1DataBarExpandedEnabled_Z);
			return cb_setGS1DataBarExpandedEnabled_Z;
		}

		/// <summary>
		/// Passes the Expanded flag to its own managed setter. Nothing here links it to the plain
		/// DataBar setting.
		/// </summary>
		static void n_SetGS1DataBarExpandedEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGS1DataBarExpandedEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setGS1DataBarExpandedEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setGS1DataBarExpandedEnabled_Z;

		static Delegate cb_setInverseRecognitionEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setInverseRecognitionEnabled on first request.
		/// </summary>
		static Delegate GetSetInverseRecognitionEnabled_ZHandler ()
		{
			if (cb_setInverseRecognitionEnabled_Z == null)
				cb_setInverseRecognitionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInverseRecognitionEnabled_Z);
			return cb_setInverseRecognitionEnabled_Z;
		}

		/// <summary>
		/// Passes the inverse-recognition flag to SetInverseRecognitionEnabled.
		/// </summary>
		static void n_SetInverseRecognitionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInverseRecognitionEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setInverseRecognitionEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setInverseRecognitionEnabled_Z;

		static Delegate cb_setItfEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setItfEnabled on first request.
		/// </summary>
		static Delegate GetSetItfEnabled_ZHandler ()
		{
			if (cb_setItfEnabled_Z == null)
				cb_setItfEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetItfEnabled_Z);
			return cb_setItfEnabled_Z;
		}

		/// <summary>
		/// Passes the ITF flag to SetItfEnabled.
		/// </summary>
		static void n_SetItfEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetItfEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setItfEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setItfEnabled_Z;

		static Delegate cb_setMaxNumCodesPerFrame_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate carries an int, matching the (I)V descriptor of setMaxNumCodesPerFrame.
		/// </summary>
		static Delegate GetSetMaxNumCodesPerFrame_IHandler ()
		{
			if (cb_setMaxNumCodesPerFrame_I == null)
				cb_setMaxNumCodesPerFrame_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxNumCodesPerFrame_I);
			return cb_setMaxNumCodesPerFrame_I;
		}

		/// <summary>
		/// Forwards the count unchanged. Zero, negative or very large values reach the managed
		/// setter as given, since no bounds check is applied here.
		/// </summary>
		static void n_SetMaxNumCodesPerFrame_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxNumCodesPerFrame (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setMaxNumCodesPerFrame, descriptor (I)V.
		/// </summary>
		IntPtr id_setMaxNumCodesPerFrame_I;

		static Delegate cb_setMicroDataMatrixEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setMicroDataMatrixEnabled on first request.
		/// </summary>
		static Delegate GetSetMicroDataMatrixEnabled_ZHandler ()
		{
			if (cb_setMicroDataMatrixEnabled_Z == null)
				cb_setMicroDataMatrixEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMicroDataMatrixEnabled_Z);
			return cb_setMicroDataMatrixEnabled_Z;
		}

		/// <summary>
		/// Passes the Micro Data Matrix flag to its own setter, separate from SetDataMatrixEnabled.
		/// </summary>
		static void n_SetMicroDataMatrixEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMicroDataMatrixEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setMicroDataMatrixEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setMicroDataMatrixEnabled_Z;

		static Delegate cb_setMsiPlesseyChecksumType_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes an int, since setMsiPlesseyChecksumType is declared with an int
		/// argument.
		/// </summary>
		static Delegate GetSetMsiPlesseyChecksumType_IHandler ()
		{
			if (cb_setMsiPlesseyChecksumType_I == null)
				cb_setMsiPlesseyChecksumType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMsiPlesseyChecksumType_I);
			return cb_setMsiPlesseyChecksumType_I;
		}

		/// <summary>
		/// Forwards the checksum type number as is. The meaning of each value is left to the
		/// implementation.
		/// </summary>
		static void n_SetMsiPlesseyChecksumType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMsiPlesseyChecksumType (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setMsiPlesseyChecksumType, descriptor (I)V.
		/// </summary>
		IntPtr id_setMsiPlesseyChecksumType_I;

		static Delegate cb_setMsiPlesseyEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setMsiPlesseyEnabled, which has its own flag apart from the
		/// checksum type.
		/// </summary>
		static Delegate GetSetMsiPlesseyEnabled_ZHandler ()
		{
			if (cb_setMsiPlesseyEnabled_Z == null)
				cb_setMsiPlesseyEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMsiPlesseyEnabled_Z);
			return cb_setMsiPlesseyEnabled_Z;
		}

		/// <summary>
		/// Passes the MSI Plessey flag to SetMsiPlesseyEnabled.
		/// </summary>
		static void n_SetMsiPlesseyEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMsiPlesseyEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setMsiPlesseyEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setMsiPlesseyEnabled_Z;

		static Delegate cb_setPdf417Enabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setPdf417Enabled on first request.
		/// </summary>
		static Delegate GetSetPdf417Enabled_ZHandler ()
		{
			if (cb_setPdf417Enabled_Z == null)
				cb_setPdf417Enabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPdf417Enabled_Z);
			return cb_setPdf417Enabled_Z;
		}

		/// <summary>
		/// Passes the PDF417 flag to SetPdf417Enabled.
		/// </summary>
		static void n_SetPdf417Enabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPdf417Enabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setPdf417Enabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setPdf417Enabled_Z;

		/// <summary>
		/// Delegate cache for setProperty, the write counterpart of getProperty.
		/// </summary>
		static Delegate cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr, IntPtr> covers the environment, the receiver, the key
			// string and the value object.
			if (cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProperty_Ljava_lang_String_Ljava_lang_Object_);
			return cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
		}

		/// <summary>
		/// Converts the key to a managed string and wraps the value as a generic Java.Lang.Object,
		/// both without taking ownership.
		/// </summary>
		static void n_SetProperty_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The value stays typed as Java.Lang.Object. Any narrowing to a concrete type is up to
			// the managed implementation.
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetProperty (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setProperty, descriptor (Ljava/lang/String;Ljava/lang/Object;)V.
		/// </summary>
		IntPtr id_setProperty_Ljava_lang_String_Ljava_lang_Object_;

		static Delegate cb_setQrEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setQrEnabled on first request.
		/// </summary>
		static Delegate GetSetQrEnabled_ZHandler ()
		{
			if (cb_setQrEnabled_Z == null)
				cb_setQrEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetQrEnabled_Z);
			return cb_setQrEnabled_Z;
		}

		/// <summary>
		/// Passes the QR flag to SetQrEnabled.
		/// </summary>
		static void n_SetQrEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetQrEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setQrEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setQrEnabled_Z;

		static Delegate cb_setScanningHotSpot_FF;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes two floats, in the order of the (FF)V descriptor of
		/// setScanningHotSpot.
		/// </summary>
		static Delegate GetSetScanningHotSpot_FFHandler ()
		{
			if (cb_setScanningHotSpot_FF == null)
				cb_setScanningHotSpot_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetScanningHotSpot_FF);
			return cb_setScanningHotSpot_FF;
		}

		/// <summary>
		/// Forwards both floats in their original order, p0 first. Swapping them here would
		/// silently swap the two coordinates seen by the managed implementation.
		/// </summary>
		static void n_SetScanningHotSpot_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScanningHotSpot (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setScanningHotSpot, descriptor (FF)V.
		/// </summary>
		IntPtr id_setScanningHotSpot_FF;

		static Delegate cb_setScanningHotSpotHeight_F;
#pragma warning disable 0169
		/// <summary>
		/// One float argument, matching setScanningHotSpotHeight's (F)V descriptor.
		/// </summary>
		static Delegate GetSetScanningHotSpotHeight_FHandler ()
		{
			if (cb_setScanningHotSpotHeight_F == null)
				cb_setScanningHotSpotHeight_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetScanningHotSpotHeight_F);
			return cb_setScanningHotSpotHeight_F;
		}

		/// <summary>
		/// Passes the height unchanged to SetScanningHotSpotHeight. Values outside any expected
		/// range are not clamped here.
		/// </summary>
		static void n_SetScanningHotSpotHeight_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScanningHotSpotHeight (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setScanningHotSpotHeight, descriptor (F)V.
		/// </summary>
		IntPtr id_setScanningHotSpotHeight_F;

		static Delegate cb_setTwoDigitAddOnEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setTwoDigitAddOnEnabled on first request.
		/// </summary>
		static Delegate GetSetTwoDigitAddOnEnabled_ZHandler ()
		{
			if (cb_setTwoDigitAddOnEnabled_Z == null)
				cb_setTwoDigitAddOnEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTwoDigitAddOnEnabled_Z);
			return cb_setTwoDigitAddOnEnabled_Z;
		}

		/// <summary>
		/// Passes the two-digit add-on flag to its managed setter.
		/// </summary>
		static void n_SetTwoDigitAddOnEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTwoDigitAddOnEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setTwoDigitAddOnEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setTwoDigitAddOnEnabled_Z;

		static Delegate cb_setUpceEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for setUpceEnabled on first request.
		/// </summary>
		static Delegate GetSetUpceEnabled_ZHandler ()
		{
			if (cb_setUpceEnabled_Z == null)
				cb_setUpceEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUpceEnabled_Z);
			return cb_setUpceEnabled_Z;
		}

		/// <summary>
		/// Passes the UPC-E flag to SetUpceEnabled.
		/// </summary>
		static void n_SetUpceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUpceEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setUpceEnabled, descriptor (Z)V.
		/// </summary>
		IntPtr id_setUpceEnabled_Z;

		/// <summary>
		/// Delegate cache for setWorkingRange.
		/// </summary>
		static Delegate cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
#pragma warning disable 0169
		static Delegate GetSetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_Handler ()
		{
			if (cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ == null)
				cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_);
			return cb_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;
		}

		/// <summary>
		/// Wraps the working-range reference as TorsaNexWorkingRange without ownership and passes
		/// it to SetWorkingRange.
		/// </summary>
		static void n_SetWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.Interfaces.TorsaNexWorkingRange p0 = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.TorsaNexWorkingRange> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWorkingRange (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setWorkingRange. The $ in its descriptor marks the working-range type
		/// as nested inside the Java interface.
		/// </summary>
		IntPtr id_setWorkingRange_Lcom_bridetor_torsanex_interfaces_TorsaNex_WorkingRange_;

		/// <summary>
		/// Delegate cache for the float overload of setZoom. The int overload needs its own cache
		/// because its JNI signature differs.
		/// </summary>
		static Delegate cb_setZoom_F;
#pragma warning disable 0169
		static Delegate GetSetZoom_FHandler ()
		{
			if (cb_setZoom_F == null)
				cb_setZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetZoom_F);
			return cb_setZoom_F;
		}

		/// <summary>
		/// Forwards the float and selects the SetZoom(float) overload on the managed side by its
		/// static type.
		/// </summary>
		static void n_SetZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetZoom (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setZoom with descriptor (F)V, distinct from the (I)V ID even though
		/// the name is shared.
		/// </summary>
		IntPtr id_setZoom_F;

		/// <summary>
		/// Delegate cache for the int overload of setZoom.
		/// </summary>
		static Delegate cb_setZoom_I;
#pragma warning disable 0169
		static Delegate GetSetZoom_IHandler ()
		{
			if (cb_setZoom_I == null)
				cb_setZoom_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetZoom_I);
			return cb_setZoom_I;
		}

		/// <summary>
		/// Forwards the int, so C# overload resolution picks SetZoom(int) and never the float
		/// version.
		/// </summary>
		static void n_SetZoom_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetZoom (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setZoom with descriptor (I)V. Resolving it with the float descriptor
		/// would find the other overload.
		/// </summary>
		IntPtr id_setZoom_I;

		/// <summary>
		/// Delegate cache for the no-argument startScanning.
		/// </summary>
		static Delegate cb_startScanning;
#pragma warning disable 0169
		static Delegate GetStartScanningHandler ()
		{
			if (cb_startScanning == null)
				cb_startScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartScanning);
			return cb_startScanning;
		}

		/// <summary>
		/// Calls the managed StartScanning with no settings object.
		/// </summary>
		static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScanning ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved once per invoker. Kept separate from the settings overload's ID because the
		/// descriptors differ.
		/// </summary>
		IntPtr id_startScanning;
		public unsafe void StartScanning ()
		{
			if (id_startScanning == IntPtr.Zero)
				id_startScanning = JNIEnv.GetMethodID (class_ref, "startScanning", "()V");
			// Starts scanning on the Java object without settings. Whether earlier setters still
			// apply is decided on the Java side.
			JNIEnv.CallVoidMethod (Handle, id_startScanning);
		}

		/// <summary>
		/// Delegate cache for the startScanning overload that takes a settings object.
		/// </summary>
		static Delegate cb_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_;
#pragma warning disable 0169
		static Delegate GetStartScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_Handler ()
		{
			if (cb_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ == null)
				cb_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_);
			return cb_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_;
		}

		/// <summary>
		/// Wraps the incoming settings reference as TorsaNexScanSettings without ownership and
		/// starts scanning with it.
		/// </summary>
		static void n_StartScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.TorsaNexScanSettings p0 = global::Java.Lang.Object.GetObject<global::Evsanix.TorsaNexScanSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartScanning (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for startScanning taking a scan-settings object, descriptor
		/// (L...TorsaNexScanSettings;)V.
		/// </summary>
		IntPtr id_startScanning_Lcom_bridetor_torsanex_TorsaNexScanSettings_;

		/// <summary>
		/// Delegate cache for stopScanning.
		/// </summary>
		static Delegate cb_stopScanning;
#pragma warning disable 0169
		static Delegate GetStopScanningHandler ()
		{
			if (cb_stopScanning == null)
				cb_stopScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScanning);
			return cb_stopScanning;
		}

		/// <summary>
		/// Calls the managed StopScanning for the Java object passed in.
		/// </summary>
		static void n_StopScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScanning ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for stopScanning, resolved on its first use.
		/// </summary>
		IntPtr id_stopScanning;
		public unsafe void StopScanning ()
		{
			if (id_stopScanning == IntPtr.Zero)
				id_stopScanning = JNIEnv.GetMethodID (class_ref, "stopScanning", "()V");
			// Goes straight to Java with no local bookkeeping, so stopping an already stopped
			// scanner is decided entirely by the implementation.
			JNIEnv.CallVoidMethod (Handle, id_stopScanning);
		}

		/// <summary>
		/// Delegate cache for supportsCameraFacing.
		/// </summary>
		static Delegate cb_supportsCameraFacing_I;
#pragma warning disable 0169
		static Delegate GetSupportsCameraFacing_IHandler ()
		{
			if (cb_supportsCameraFacing_I == null)
				cb_supportsCameraFacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SupportsCameraFacing_I);
			return cb_supportsCameraFacing_I;
		}

		/// <summary>
		/// Takes an int facing value and returns the managed answer as a JNI boolean. No mapping of
		/// the int is done here.
		/// </summary>
		static bool n_SupportsCameraFacing_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SupportsCameraFacing (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for supportsCameraFacing, descriptor (I)Z.
		/// </summary>
		IntPtr id_supportsCameraFacing_I;

		/// <summary>
		/// Delegate cache for switchCameraFacing.
		/// </summary>
		static Delegate cb_switchCameraFacing;
#pragma warning disable 0169
		static Delegate GetSwitchCameraFacingHandler ()
		{
			if (cb_switchCameraFacing == null)
				cb_switchCameraFacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SwitchCameraFacing);
			return cb_switchCameraFacing;
		}

		/// <summary>
		/// Returns the managed SwitchCameraFacing result to Java as a boolean.
		/// </summary>
		static bool n_SwitchCameraFacing (IntPtr jnienv, IntPtr native__this)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwitchCameraFacing ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for switchCameraFacing, descriptor ()Z.
		/// </summary>
		IntPtr id_switchCameraFacing;
		public unsafe bool SwitchCameraFacing ()
		{
			if (id_switchCameraFacing == IntPtr.Zero)
				id_switchCameraFacing = JNIEnv.GetMethodID (class_ref, "switchCameraFacing", "()Z");
			// Returns Java's boolean as is. CameraFacingDirection is not refreshed or cached here,
			// so the next read asks Java again.
			return JNIEnv.CallBooleanMethod (Handle, id_switchCameraFacing);
		}

		static Delegate cb_switchTorchOn_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes one bool, matching the (Z)V descriptor of switchTorchOn.
		/// </summary>
		static Delegate GetSwitchTorchOn_ZHandler ()
		{
			if (cb_switchTorchOn_Z == null)
				cb_switchTorchOn_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SwitchTorchOn_Z);
			return cb_switchTorchOn_Z;
		}

		/// <summary>
		/// Forwards the torch flag to SwitchTorchOn, unwrapping the receiver without taking its
		/// reference.
		/// </summary>
		static void n_SwitchTorchOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Evsanix.Interfaces.ITorsaNex __this = global::Java.Lang.Object.GetObject<global::Evsanix.Interfaces.ITorsaNex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchTorchOn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for switchTorchOn, descriptor (Z)V; IntPtr.Zero means not yet resolved.
		/// </summary>
		IntPtr id_switchTorchOn_Z;

	}
}

using System;
using Android.Runtime;
using Android.Graphics;
using Java.Lang;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNex", "", "Evsanix.Interfaces.ITorsaNexInvoker")]
	public interface ITorsaNex : IJavaObject, IDisposable {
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraFacingDirection' and count(parameter)=0]"
		int CameraFacingDirection {
			[Register ("getCameraFacingDirection", "()I", "GetGetCameraFacingDirectionHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraPreviewImageHeight' and count(parameter)=0]"
		int CameraPreviewImageHeight {
			[Register ("getCameraPreviewImageHeight", "()I", "GetGetCameraPreviewImageHeightHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraPreviewImageOfFirstBarcodeRecognition' and count(parameter)=0]"
		[Register ("getCameraPreviewImageOfFirstBarcodeRecognition", "()[B", "GetGetCameraPreviewImageOfFirstBarcodeRecognitionHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		byte[] GetCameraPreviewImageOfFirstBarcodeRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getCameraPreviewImageWidth' and count(parameter)=0]"
		int CameraPreviewImageWidth {
			[Register ("getCameraPreviewImageWidth", "()I", "GetGetCameraPreviewImageWidthHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getMostRecentCameraPreviewImage' and count(parameter)=0]"
		[Register ("getMostRecentCameraPreviewImage", "()[B", "GetGetMostRecentCameraPreviewImageHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		byte[] GetMostRecentCameraPreviewImage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getOverlayView' and count(parameter)=0]"
		global::Evsanix.Interfaces.ITorsaNexOverlay OverlayView {
			[Register ("getOverlayView", "()Lcom/bridetor/torsanex/interfaces/TorsaNexOverlay;", "GetGetOverlayViewHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='getProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGetProperty_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		global::Java.Lang.Object GetProperty (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='ignorePreviewAspectRatio' and count(parameter)=0]"
		[Register ("ignorePreviewAspectRatio", "()V", "GetIgnorePreviewAspectRatioHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")]
		void IgnorePreviewAspectRatio ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNex']/method[@name='isScanning' and count(parameter)=0]"
		bool IsScanning {
			[Register ("isScanning", "()Z", "GetIsScanningHandler:Evsanix.Interfaces.ITorsaNexInvoker, TorsaNex")] get;
		}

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
}

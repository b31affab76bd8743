using System;
using System.Collections.Generic;
using Android.Runtime;


namespace Evsanix.Interfaces
{
	/// <summary>
	/// This interface containing informations about the scanning session.
	/// </summary>
	[Register ("com/bridetor/torsanex/interfaces/TorsaNexScanSession", "", "Evsanix.Interfaces.ITorsaNexScanSessionInvoker")]
	public interface ITorsaNexScanSession :  IJavaObject, IDisposable
	{
		

		/// <summary>
		/// Returns a list of all the codes that were detected so far upon the start of the scanner.
		/// </summary>
		/// <value>The list of all codes.</value>
		IList<Evsanix.Interfaces.ITorsaNexCode> AllCodes {
			// The Java getter returns an untyped java.util.List, while this side declares
			// ITorsaNexCode items. The name, signature and handler string must match the Java
			// class exactly, or binding fails at runtime.
			[Register ("getAllCodes", "()Ljava/util/List;", "GetGetAllCodesHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")] get;
		}

		/// <summary>
		/// Whether codes were newly localized in the last frame.
		/// </summary>
		bool HasNewlyLocalizedCodes {
			// The Java method has no "get" prefix, and "()Z" is a Java boolean.
			[Register ("hasNewlyLocalizedCodes", "()Z", "GetHasNewlyLocalizedCodesHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")] get;
		}

		/// <summary>
		/// The time of the last processed frame.
		/// </summary>
		float LastFrameTime {
			// "()F" is a Java float, so the time arrives as single precision.
			[Register ("getLastFrameTime", "()F", "GetGetLastFrameTimeHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")] get;
		}

		/// <summary>
		/// Returns the list of codes that were newly decoded.
		/// </summary>
		IList<Evsanix.Interfaces.ITorsaNexCode> NewlyDecodedCodes {
			// As with AllCodes, the untyped Java list is exposed here as ITorsaNexCode items.
			[Register ("getNewlyDecodedCodes", "()Ljava/util/List;", "GetGetNewlyDecodedCodesHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")] get;
		}

		/// <summary>
		/// Clear all scanned codes so far.
		/// </summary>
		[Register ("clear", "()V", "GetClearHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
		void Clear ();

		/// <summary>
		/// This method allows to communicate the immediate pause of the scanning to the scanner
		/// </summary>
		[Register ("pauseScanning", "()V", "GetPauseScanningHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
		void PauseScanning ();

		/// <summary>
		/// This method allows to communicate the immediate stop of the scanning to the scanner
		/// </summary>
		[Register ("stopScanning", "()V", "GetStopScanningHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
		void StopScanning ();
	}
}

using System;
using Android.Runtime;


namespace Evsanix.Interfaces
{
	/// <summary>
	/// This interfaces firing when a frame is processed by backend using processFrame.
	/// </summary>
	[Register ("com/bridetor/torsanex/interfaces/TorsaNexProcessingListener", "", "Evsanix.Interfaces.ITorsaNexProcessingListenerInvoker")]
	public interface ITorsaNexProcessingListener :  IJavaObject, IDisposable
	{
		/// <summary>
		/// Method called when a frame is processed using TorsaNexCameraView.processFrame API.
		/// </summary>
		/// <param name='p0'>
		/// data  is the byte array for the frame to process in the chosen format.
		/// </param>
		/// <param name='p1'>
		/// width of the frame.
		/// </param>
		/// <param name='p2'>
		/// height of the frame.
		/// </param>
		/// <param name='p3'>
		/// the scan session object, that is updated before this method is called. This object is only valid during the execution of this method.
		/// </param>
		[Register ("didProcess", "([BIILcom/bridetor/torsanex/interfaces/TorsaNexScanSession;)V", "GetDidProcess_arrayBIILcom_bridetor_torsanex_interfaces_TorsaNexScanSession_Handler:Evsanix.Interfaces.ITorsaNexProcessingListenerInvoker, TorsaNex")]
		void DidProcess (byte[] p0, int p1, int p2, Evsanix.Interfaces.ITorsaNexScanSession p3);
	}
}

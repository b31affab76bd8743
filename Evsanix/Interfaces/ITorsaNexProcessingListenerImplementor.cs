/*
 * Turns a Java processing-listener callback into a .NET event. The constructor creates the
 * registered Java peer through JNI. Each DidProcess call wraps its four arguments in
 * TorsaNexProcessingEventArgs and raises Handler, using the sender captured at construction.
 */
namespace Evsanix.Interfaces
{
	using System;
	using Android.Runtime;

	[global::Android.Runtime.Register ("mono/com/bridetor/torsanex/interfaces/TorsaNexProcessingListenerImplementor")]
	internal sealed class ITorsaNexProcessingListenerImplementor : global::Java.Lang.Object, ITorsaNexProcessingListener {

		object sender;

		public EventHandler<TorsaNexProcessingEventArgs> Handler;

		public ITorsaNexProcessingListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/bridetor/torsanex/interfaces/TorsaNexProcessingListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (this.Handle, "()V");
			this.sender = sender;
		}

		public void DidProcess (global::System.Byte[] p0, global::System.Int32 p1, global::System.Int32 p2, ITorsaNexScanSession p3)
		{
			// Reading Handler once into a local means a handler removed between the null check and
			// the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new TorsaNexProcessingEventArgs (p0, p1, p2, p3));
		}

		/// <summary>
		/// This returns true once every subscriber has been removed and Handler is null.
		/// </summary>
		internal static bool __IsEmpty (ITorsaNexProcessingListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

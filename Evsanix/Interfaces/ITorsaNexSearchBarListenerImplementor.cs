/*
 * Turns a Java search-bar listener callback into a .NET event. The Java peer is created through
 * JNI. Each DidEnter call raises Handler with the entered string, wrapped in
 * TorsaNexSearchBarEventArgs, and the sender passed to the constructor.
 */
namespace Evsanix.Interfaces
{
	using System;
	using Android.Runtime;


	[global::Android.Runtime.Register ("mono/com/bridetor/torsanex/interfaces/TorsaNexSearchBarListenerImplementor")]
	internal sealed class ITorsaNexSearchBarListenerImplementor : global::Java.Lang.Object, ITorsaNexSearchBarListener {

		object sender;

		public EventHandler<TorsaNexSearchBarEventArgs> Handler;

		public ITorsaNexSearchBarListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/bridetor/torsanex/interfaces/TorsaNexSearchBarListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			// This completes the Java object that StartCreateInstance began in the base call; only
			// then is the sender stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (this.Handle, "()V");
			this.sender = sender;
		}

		public void DidEnter (global::System.String p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new TorsaNexSearchBarEventArgs (p0));
		}

		/// <summary>
		/// Reports whether no subscriber remains.
		/// </summary>
		internal static bool __IsEmpty (ITorsaNexSearchBarListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

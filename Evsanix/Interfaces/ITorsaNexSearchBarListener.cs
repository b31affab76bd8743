using System;
using Android.Runtime;


namespace Evsanix.Interfaces
{
	/// <summary>
	/// This interface is implemented by any listener who requires to be added to the search bar of the barcode picker.
	/// </summary>
	[Register ("com/bridetor/torsanex/interfaces/TorsaNexSearchBarListener", "", "Evsanix.Interfaces.ITorsaNexSearchBarListenerInvoker")]
	public interface ITorsaNexSearchBarListener :  IJavaObject, IDisposable
	{
		/// <summary>
		/// Method called when the return key on the soft keyboard is pressed.
		/// </summary>
		/// <param name='p0'>
		/// the text of the search bar.
		/// </param>
		[Register ("didEnter", "(Ljava/lang/String;)V", "GetDidEnter_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexSearchBarListenerInvoker, TorsaNex")]
		void DidEnter (string p0);
	}
}

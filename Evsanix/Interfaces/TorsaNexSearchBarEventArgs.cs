/*
 * Holds the string passed to DidEnter so subscribers can read it through P0.
 */
namespace Evsanix.Interfaces
{
	using System;
	using Android.Runtime;

	public class TorsaNexSearchBarEventArgs : EventArgs
	{
		private global::System.String p0;

		public TorsaNexSearchBarEventArgs (global::System.String p0)
		{
			this.p0 = p0;
		}

		public global::System.String P0 {
			get { return this.p0; }
		}
	}
}

/*
 * Carries the four DidProcess arguments unchanged to .NET subscribers, in the order they were
 * received, through read-only properties.
 */
namespace Evsanix.Interfaces
{
	using System;
	using Android.Runtime;

	public class TorsaNexProcessingEventArgs : EventArgs
	{
		private global::System.Byte[] p0;
		private global::System.Int32 p1;
		private global::System.Int32 p2;
		private ITorsaNexScanSession p3;

		public TorsaNexProcessingEventArgs (global::System.Byte[] p0, global::System.Int32 p1, global::System.Int32 p2, ITorsaNexScanSession p3)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
		}

		/// <summary>
		/// The array is stored by reference, so P0 returns the caller's own buffer, and changes
		/// made through either one are seen by both.
		/// </summary>
		public global::System.Byte[] P0 {
			get { return this.p0; }
		}

		public global::System.Int32 P1 {
			get { return this.p1; }
		}

		public global::System.Int32 P2 {
			get { return this.p2; }
		}

		public ITorsaNexScanSession P3 {
			get { return this.p3; }
		}
	}
}

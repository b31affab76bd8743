/*
 * Event data telling listeners whether a scan has started.
 */
using System;

namespace ALBEVAN.Common.Core.Events
{
	public class ScanStatusEventArgs : EventArgs
	{
		public ScanStatusEventArgs(bool scanStarted)
		{
			ScanStarted = scanStarted;
		}

		public bool ScanStarted { get; set; }
	}
}

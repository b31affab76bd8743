/*
 * Event handler shape for scan status updates, taking a sender and ScanStatusEventArgs.
 */
using ALBEVAN.Common.Core.Events;
using ALBEVAN.Common.Core.Models;

namespace ALBEVAN.Common.Core.ViewModels
{
	public delegate void ScanStatusEventHandler (object sender, ScanStatusEventArgs e );
}

/*
 * Dialog kinds valued 0 to 7; the trailing comma after VoiceTimedIntervalSelect is legal C#.
 */
namespace ALBEVAN.Common.Core.Models
{
	public enum BaseDialogType
	{
		HrMonitor,
        PairingUnsuccesful,
        BTDisabled,
        ActivitySelect,
        WorkoutSessionActive,
        IncompleteSession,
        GPSDisabled,
        VoiceTimedIntervalSelect,
	}
}

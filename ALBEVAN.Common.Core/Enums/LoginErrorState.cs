/*
 * Login outcomes; Success is 0, so a default-valued state reads as Success rather than as an
 * error.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum LoginErrorState
	{
		Success,
		NetworkIsNotAvailable,
		LoginError,
		NotExistsSavedUser,
		NetworkPasswordNeeded
	}
}

/*
 * Location screen modes; None (0) is the value of an unset LocationScreen.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum LocationScreen
	{
		None,
		ViewAllClubs,
		ViewClubsNearby
	}
}

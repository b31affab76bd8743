/*
 * Membership tiers valued 0 to 6; Bronze is the default value and NonAccess is the last.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum MembershipLevel
	{
		Bronze,
		Gold,
		Platinum,
		Onyx,
		Diamond,
		DiamondExecutive,
		NonAccess
	}
}

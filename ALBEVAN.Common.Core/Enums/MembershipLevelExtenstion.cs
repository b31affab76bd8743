/*
 * Gives a MembershipLevel display text, spelling out the two multi-word members; any other value
 * shows its enum name unchanged.
 */
namespace ALBEVAN.Common.Core.Enums
{
    public static class MembershipLevelExtenstion
    {
        public static string Display(this MembershipLevel membershipLevel)
        {
            switch (membershipLevel)
            {
                case MembershipLevel.DiamondExecutive:
                    return "Diamond Executive";
                case MembershipLevel.NonAccess:
                    return "Non-Access";
                default:
                    return membershipLevel.ToString();
            }
        }
    }
}

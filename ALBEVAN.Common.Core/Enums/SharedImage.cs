/*
 * Image keys shared across screens, valued 0 to 15 in declaration order; NavigationBar and
 * NavigationBarLogo each also have 750w and 1242w members.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum SharedImage
	{
		Location,
		CallClub,
	    CallClubSmall,
		IconError,
		IconWarningLarge,
		IconPlusCircle,
		IconMinusCircle,
		IconBackButton,
		NavigationBarLogo,
		NavigationBarLogo750w,
		NavigationBarLogo1242w,
		NavigationBar,
		NavigationBar750w,
		NavigationBar1242w,
		SocialShare,
		Logo
	}
}

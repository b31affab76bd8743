/*
 * Font keys valued 0 to 14 in declaration order; Swiss (0) is the default of an unset FontType.
 */
namespace ALBEVAN.Common.Core.Resources
{
	public enum FontType
	{
		Swiss,
		SwissBold,
		SwissRoman,
		SwissLight,
		SwissGreekLight,
		VitesseBook,
		VitesseBold,
		VitesseMedium,
		VitesseLight,
		TungstenBlack,
		TungstenBold,
		TungstenMedium,
		TungstenSemibold,
		NeueHelveticaMedium,
		SecondaryBold
	}
}

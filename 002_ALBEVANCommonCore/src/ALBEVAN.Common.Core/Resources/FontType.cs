namespace ALBEVAN.Common.Core.Resources
{
	public enum FontType
	{
		Swiss,
		Swiss_Bold,
		Swiss_Roman,
		Swiss_Light,
		Swiss_Greek_Light,
		Vitesse_Book,
		Vitesse_Bold,
		Vitesse_Medium,
		Vitesse_Light,
		Tungsten_Black,
		Tungsten_Bold,
		Tungsten_Medium,
		Tungsten_Semibold,
		HelveticaNeue_Medium
	}
}

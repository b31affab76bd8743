/*
 * Platforms; Unknown (0) is the default, and ANDROID aliases Anroid with value 2.
 */
namespace ALBEVAN.Common.Core.Resources
{
	public enum PlatformType
	{
		Unknown,
		iOS,
		Anroid,
		ANDROID = Anroid
	}
}

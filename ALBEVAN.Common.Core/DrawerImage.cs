/*
 * Identifiers for drawer menu images, one per entry from Home to SignOut.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core
{
    public enum DrawerImage
	{
        Home,
        Create,
        Card,
        Info,
        Setting,
        Feedback,
        SignOut
	}
}

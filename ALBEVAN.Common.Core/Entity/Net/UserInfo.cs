/*
 * Holds nothing; the type declares only a public parameterless constructor.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class UserInfo
    {
        public UserInfo() { }
    }
}

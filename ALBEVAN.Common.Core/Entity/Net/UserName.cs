/*
 * Declares no data members, only a public parameterless constructor.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class UserName
    {
        public UserName() { }
    }
}

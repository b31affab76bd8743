/*
 * Carries no data; its only member is a public parameterless constructor.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class RequestField
    {
        public RequestField() { }
    }
}

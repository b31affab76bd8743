/*
 * Creates an IPlatformWebRequest for the given URL string.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IPlatformWebRequestFactory
    {
        IPlatformWebRequest Create (string url);
    }
}

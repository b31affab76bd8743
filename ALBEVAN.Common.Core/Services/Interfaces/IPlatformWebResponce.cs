/*
 * Response abstraction carrying only an integer status code, which can be both read and set.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IPlatformWebResponce
    {
        int StatusCode { get; set; }
    }
}

/*
 * Turns a URL string into its encoded form.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IUrlEncoder
    {
        string Encode (string url);
    }
}

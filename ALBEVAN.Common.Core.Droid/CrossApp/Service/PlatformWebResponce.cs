using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core.CrossApp.Service
{
    /// <summary>
    /// Carries only the numeric HTTP status, e.g. 200 or 404.
    /// </summary>
    public class PlatformWebResponce : IPlatformWebResponce
    {
        public PlatformWebResponce(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; set; }
    }
}

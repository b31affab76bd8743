using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core.CrossApp.Service
{
    public class PlatformWebRequestFactory : IPlatformWebRequestFactory
    {
        /// <summary>
        /// A fresh request per call, since an HttpWebRequest yields a single response.
        /// </summary>
        public IPlatformWebRequest Create(string url)
        {
            return new PlatformWebRequest(url);
        }
    }
}

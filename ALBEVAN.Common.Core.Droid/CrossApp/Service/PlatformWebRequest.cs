using ALBEVAN.Common.Core.Services.Interfaces;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.CrossApp.Service
{
    public class PlatformWebRequest : IPlatformWebRequest
    {
        private HttpWebRequest _httpWebRequest;

        /// <summary>
        /// Throws UriFormatException unless hostName is an absolute URI.
        /// </summary>
        public PlatformWebRequest(string hostName)
        {
            _httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(hostName));
        }

        public async Task<IPlatformWebResponce> GetResponseAsync()
        {
            // Error statuses surface as a WebException rather than a response; the response is
            // disposed once its status is read.
            using (var response = await _httpWebRequest.GetResponseAsync())
            {
                return new PlatformWebResponce(Convert.ToInt32(((HttpWebResponse)response).StatusCode));
            }
        }

        /// <summary>
        /// Milliseconds.
        /// </summary>
        public int Timeout
        {
            get { return _httpWebRequest.Timeout; }
            set { _httpWebRequest.Timeout = value; }
        }
    }
}

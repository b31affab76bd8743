// Part of the phone stand-in: its network's name for the clubs' media host. The app reads its class-video feed
// from a fixed https://media.example/ address; on this device that host is the clubs' API stand-in (as a hosts
// entry would make it), so requests to it go to the same path on the API's address.
using System;
using System.Net;

namespace Device
{
    public class MediaHost : IWebRequestCreate
    {
        public const string Prefix = "https://media.example/";

        private readonly string _api;

        public MediaHost(string api)
        {
            _api = api;
        }

        public WebRequest Create(Uri uri)
        {
            return WebRequest.Create(_api + uri.PathAndQuery);
        }
    }
}

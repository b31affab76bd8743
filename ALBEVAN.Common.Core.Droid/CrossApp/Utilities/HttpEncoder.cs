using ALBEVAN.Common.Core.Services.Interfaces;
using System.Net;

namespace ALBEVAN.Common.Core.CrossApp.Utilities
{
	public class HttpEncoder : IUrlEncoder
	{
		public HttpEncoder ()
		{
		}

		/// <summary>
		/// Spaces become '+': "a b&amp;c" encodes to "a+b%26c".
		/// </summary>
		public string Encode(string url)
		{
			return WebUtility.UrlEncode(url);
		}
	}
}

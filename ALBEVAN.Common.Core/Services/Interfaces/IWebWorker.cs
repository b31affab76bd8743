/*
 * HTTP worker contract with settable Headers and async get, post, download and multipart upload
 * calls. It is IDisposable, so callers should dispose it after use.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IWebWorker :IDisposable
    { 
        Dictionary<string, string> Headers { get; set; }
        Task<string> DownloadStringAsync(string url, int timeout);
        Task<string> GetAsync(string url, int timeout);
        Task<string> GetWithSSOAsync(string url, string ssoid, int timeout);
        Task<string> PostAsync(string url, string body, int timeout);
        Task<byte[]> DownloadDataAsync(string url);
        /// <summary>
        /// Takes the file name, bytes, form field name, accept type, SSO id, and a version header
        /// name and value.
        /// </summary>
        Task<string> UploadFileAsync(string filename, byte[] contentBytes, string url, string formName, string acceptContentType, string ssoid, string versionHeaderName, string versionName );
    }

}

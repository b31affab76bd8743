/*
 * Reports whether the backend can be reached and carries request results together with that
 * status. Reachability sends one request to AppSettings.Baselturl through the platform web request
 * factory and turns the HTTP status code, or the failure, into a NetworkStatus. ResponceWrapper
 * pairs a NetworkStatus with a typed Result and a DatabaseStatus flag.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core
{
    /// <summary>  Статус доступности сети </summary>
    public enum NetworkStatus
    {
        /// <summary> Не определен </summary>
        Undefined,

        /// <summary> Успешно </summary>
        Success,

        /// <summary> Недоступно </summary>
        NotReachable,

        /// <summary> Перенаправление </summary>
        Redirect,

        /// <summary> Сервер недоступен </summary>
        ServiceUnavailable,

        /// <summary> В сети (то же, что Success) </summary>
        OnLine = Success

    }

    /// <summary> Результат запроса вместе со статусом сети </summary>
    public class ResponceWrapper<T>
    {
        public ResponceWrapper(NetworkStatus status)
        {
            Status = status;
            // For IList types, Result starts as a new instance from the parameterless constructor,
            // e.g. an empty List, rather than null; other types keep their default value.
            if (typeof(System.Collections.IList).IsAssignableFrom(typeof(T)))
            {
                Result = Activator.CreateInstance<T>();
            }
        }

        public NetworkStatus Status { get; set; }

        public T Result { get; set; }

        public bool DatabaseStatus { get; set; }
    }

    /// <summary> Проверка доступности сети </summary>
    public static class Reachability
    {
        public static async Task<NetworkStatus> CheckInternetConnectionStatusAsync()
        {
            try
            {
                var request = Mvx.Resolve<IPlatformWebRequestFactory>().Create(AppSettings.Baselturl);
                request.Timeout = 15000;
                var response = await request.GetResponseAsync().ConfigureAwait(false);
                return GetStatus(response.StatusCode);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                return GetStatus((int)((HttpWebResponse)ex.Response).StatusCode);
            }
            catch (Exception)
            {
                // Any other failure, including getting no response at all, counts as NotReachable.
                return NetworkStatus.NotReachable;
            }
        }

        /// <summary>
        /// Maps 2xx to Success, 3xx to Redirect and 500 or above to ServiceUnavailable; everything
        /// else, including 4xx and codes below 200, becomes NotReachable.
        /// </summary>
        static NetworkStatus GetStatus(int statusCode)
        {
            if (statusCode >= 200 && statusCode < 300)
            {
                return NetworkStatus.Success;
            }
            if (statusCode >= 300 && statusCode < 400)
            {
                return NetworkStatus.Redirect;
            }
            if (statusCode >= 500)
            {
                return NetworkStatus.ServiceUnavailable;
            }
            return NetworkStatus.NotReachable;
        }
    }
}

/*
 * Wraps the app's HTTP back ends behind one service: each public method builds a request URL from
 * one of four shared base addresses, fetches text through GetJsonAsync, and returns a
 * ResponceWrapper whose status tells success apart from kinds of failure. GetJsonAsync picks POST,
 * plain GET or SSO GET, and GetObjectAsync or GetListObjectAsync turn the text into objects.
 * Failures are logged and tracked, not thrown. When the text arrives but cannot be parsed, a
 * reachability check decides between Redirect and ServiceUnavailable. The base addresses are
 * static, so every instance reads the same values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Entity.Net.Class;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Helpers;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Utilities;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Net;
using System.Globalization;

namespace ALBEVAN.Common.Core.Services
{
    public class ApiService : IApiService
    {
        static string _versionHeaderName = "X-LTCONNECT-APP";

        /// <summary>
        /// Each new instance copies the base addresses from AppSettings into the shared static
        /// properties, overwriting whatever an earlier instance or caller set.
        /// </summary>
        public ApiService()
        {
            Baselturl = AppSettings.Baselturl;
            Baseplanurl = AppSettings.Baseplanurl;
            Baseworkouturl = AppSettings.Baseworkouturl;
            Basenewleafurl = AppSettings.Basenewleafurl;
            Mvx.TryResolve<IAnalyticsService>(out _analytics);
        }

        public static string Baselturl { get; set; }

        public static string Baseplanurl { get; set; }

        public static string Baseworkouturl { get; set; }

        public static string Basenewleafurl { get; set; }

        IAnalyticsService _analytics;

        void LogException(string url, Exception ex)
        {
        }

        /// <summary>
        /// Only this path separates failures by kind: a WebException with ConnectFailure or a
        /// name-resolution message gives NotReachable, other web or transport errors give
        /// ServiceUnavailable, and a parse failure falls through to the reachability check below.
        /// </summary>
        async Task<ResponceWrapper<T>> GetObjectAsync<T>(string url, int timeout = 15000, string body = null) where T : new()
        {
            string json = null;
            try
            {
                // A null ssoid means this path only issues a POST when body is given, and a plain
                // GET otherwise; SSO tokens reach the server through the query string instead.
                json = await GetJsonAsync(url, null, timeout, body);
                try
                {
                    T result = JsonConvert.DeserializeObject<T>(json);
                    return new ResponceWrapper<T>(NetworkStatus.Success)
                    {
                        Result = result
                    };
                }
                catch (Exception innerEx)
                {
                    Logger.Instance.Debug(string.Format("url {0}, exception: {1}", url, innerEx.Message));
                    _analytics.TrackException(innerEx.Message, false);
                }

                // Reached only when parsing threw; a Redirect status from the reachability check
                // is passed through, and any other status becomes ServiceUnavailable.
                var status = await Reachability.CheckInternetConnectionStatusAsync();
                return new ResponceWrapper<T>((status == NetworkStatus.Redirect) ? NetworkStatus.Redirect : NetworkStatus.ServiceUnavailable);
            }
            catch (WebException ex)
            {
                Logger.Instance.Debug(string.Format("url {0}, exception: {1}, status {2}", url, ex.Message, ex.Status));
                _analytics.TrackException(ex.Message, false);
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Message.ToLower().Contains("nameresolutionfailure"))
                {
                    return new ResponceWrapper<T>(NetworkStatus.NotReachable);
                }
                return new ResponceWrapper<T>(NetworkStatus.ServiceUnavailable);
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug(string.Format("url {0}, exception: {1}", url, ex.Message));
                _analytics.TrackException(ex.Message, false);
                return new ResponceWrapper<T>(NetworkStatus.ServiceUnavailable);
            }
        }

        /// <summary>
        /// Unlike GetObjectAsync, any request exception here, whatever its kind, is reported as
        /// NotReachable; only a parse failure triggers the reachability check.
        /// </summary>
        async Task<ResponceWrapper<List<T>>> GetListObjectAsync<T>(string url, ApiType type, string ssoid, int timeout = 15000)
        {
            try
            {
                string json = await GetJsonAsync(url, ssoid, timeout);
                try
                {
                    List<T> result = JsonConvert.DeserializeObject<List<T>>(json);
                    return new ResponceWrapper<List<T>>(NetworkStatus.Success)
                    {
                        Result = result
                    };
                }
                catch (Exception innerEx)
                {
                    Logger.Instance.Debug(string.Format("url {0}, exception: {1}", url, innerEx.Message));
                    _analytics.TrackException(innerEx.Message, false);
                }
                var status = await Reachability.CheckInternetConnectionStatusAsync();
                return new ResponceWrapper<List<T>>((status == NetworkStatus.Redirect) ? NetworkStatus.Redirect : NetworkStatus.ServiceUnavailable);
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug(string.Format("url {0}, exception: {1}", url, ex.Message));
                _analytics.TrackException(ex.Message, false);
                return new ResponceWrapper<List<T>>(NetworkStatus.NotReachable);
            }
        }

        async Task<string> GetJsonAsync(string url, string ssoid, int timeout = 15000, string body = null)
        {
            try
            {
                var webWorker = Mvx.Resolve<IWebWorker>();
                // Choice order: a non-null body always wins and sends a POST; otherwise an empty
                // or null ssoid gives a plain GET, and anything else sends the SSO GET.
                Task<string> request = body != null
                    ? webWorker.PostAsync(url, body, timeout)
                    : string.IsNullOrEmpty(ssoid)
                        ? webWorker.GetAsync(url, timeout)
                        : webWorker.GetWithSSOAsync(url, ssoid, timeout);
                return await request.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogException(url, ex);
                throw ex;
            }
        }

        public async Task<ResponceWrapper<LoginStatus>> LoginAsync(string username, string password)
        {
            var encoder = Mvx.Resolve<IUrlEncoder>();
            string url = @"{0}/api/mms/login.json?activity=true";
            string requestUrl = String.Format(url, Baselturl);
            // The credentials are URL-encoded into a form-style body, and that non-null body is
            // what makes GetJsonAsync send a POST.
            string body = String.Format("username={0}&password={1}", encoder.Encode(username), encoder.Encode(password));
            return await GetObjectAsync<LoginStatus>(requestUrl, 15000, body);
        }

        public async Task<ResponceWrapper<Member>> LoginAsync(string memberId)
        {
            // The member ID is inserted into the query as given, with no encoding.
            string url = @"{0}/ss/mms/memberlookup?MemberID={1}&format=json";
            string requestUrl = String.Format(url, Baseplanurl, memberId);
            return await GetObjectAsync<Member>(requestUrl);
        }

        public async Task<ResponceWrapper<User>> GetUserAsync(string ssotoken)
        {
            // Format indexes are swapped in this template: {1} is the base address and {0} is the
            // token, so the result reads base, then path, then token.
            string url = string.Format("{1}/ss/user?ssoid={0}&format=json", ssotoken, Baseplanurl);
            StopWatch.Start("GetUserAsync");
            // The timeout here is 30 * 1000, double the 15000 default used by most other calls.
            return await GetObjectAsync<User>(url, 30 * 1000);
        }

        public async Task<ResponceWrapper<UserInfo>> GetUserInfoAsync(string ssotoken)
        {
            string url = string.Format("{1}/api/user/info?ssoid={0}", ssotoken, Baselturl);
            StopWatch.Start("GetUserInfoAsync");
            return await GetObjectAsync<UserInfo>(url, 30000);
        }

        public async Task<ResponceWrapper<List<Club>>> GetAllClubsAsync()
        {
            string url = string.Format("{0}/ss/clubs?format=json", Baseplanurl);
            // The list is rebuilt into a new wrapper that carries over both the status and the
            // result.
            var response = await GetListObjectAsync<Club>(url, ApiType.GetAllClubs, null, 15000).ConfigureAwait(false);
            return new ResponceWrapper<List<Club>>(response.Status)
            {
                Result = response.Result
            };
        }

        /// <summary>
        /// parses classes json into the flex model.
        /// </summary>
        public async Task<ResponceWrapper<ClassResult>> GetClassesAsync(List<int> clubs, DateTime start, DateTime end)
        {
            List<int> interestIds = null;
            // When AppSettings holds predefined class filters, their ids narrow the search; with
            // none, interestIds stays null and no interest_id parameter is added.
            if (AppSettings.PredifinedFilterValues.ContainsKey(FilterType.Classes))
            {
                var interestsParam = AppSettings.PredifinedFilterValues[FilterType.Classes];
                interestIds = interestsParam.Select(x => x.Id).ToList();
            }
            // Invariant culture keeps the slashes and month-first order whatever the device
            // culture, producing a range shaped like MM/dd/yyyy-MM/dd/yyyy.
            string datefilter = string.Format("{0}-{1}", start.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), end.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
            string url = @"{0}/api/search.json?type=Reservation&format_id={1}&club_id={2}&date_range={3}&includes=instructors,cancellations&per_page=600&count{4}";
            // Example: clubs [3, 5] and interest ids [10, 12] give club_id=3,5 and append
            // &interest_id=10,12 directly after the count parameter; without filters the {4} slot
            // is empty.
            string requestUrl = String.Format(url, Baselturl, (int)Format.GroupX, string.Join(",", clubs), datefilter, interestIds != null ? string.Format("&interest_id={0}", string.Join(",", interestIds)) : string.Empty);
            var result = await GetObjectAsync<ClassResult>(requestUrl);
            // A parsed result with an empty results list is marked Undefined while keeping the
            // empty Result, letting callers tell "no classes" from a network failure.
            if (result.Result != null && !(result.Result.results.Any()))
            {
                result.Status = NetworkStatus.Undefined;
            }
            return result;
        }

        /// <summary>
        /// parses classes for a given instructor.
        /// </summary>
        public async Task<ResponceWrapper<ClassResult>> GetInstructorClassesAsync(List<int> instructors, DateTime start, DateTime end)
        {
            string datefilter = string.Format("{0}-{1}", start.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), end.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
            string url = @"{0}/api/search.json?type=Reservation&format_id={1}&instructor_id={2}&date_range={3}";
            // Instructor ids are comma-joined the same way as club ids; this search sends no
            // interest filter and no per_page limit.
            string requestUrl = String.Format(url, Baselturl, (int)Format.GroupX, string.Join(",", instructors), datefilter);
            return await GetObjectAsync<ClassResult>(requestUrl);
        }

        public async Task<ResponceWrapper<List<InterestHeader>>> GetInterests()
        {
            string url = string.Format("{0}/api/interests/by_format.json?format_id=7", Baselturl);
            // An empty ssoid sends a plain GET.
            return await GetListObjectAsync<InterestHeader>(url, ApiType.GetClassType, string.Empty);
        }

        #region FlexToGo

        public async Task<ResponceWrapper<List<DBMedia>>> GetMediaData()
        {
            string mediaServiceUrl = string.Format("https://media.example/content/dam/web/mobile/GroupFitnessVideos.xml");
            try
            {
                // The payload is XML but is fetched through the same text path; an empty ssoid and
                // no body give a plain GET with the default timeout.
                string xmldata = await GetJsonAsync(mediaServiceUrl, string.Empty);
                var medias = XmlDataParser.ParseMediaData(xmldata);
                // An empty parsed list counts as failure, so it is logged and tracked, then run
                // through the same reachability check as a parse error.
                if (medias.Any())
                {
                    return new ResponceWrapper<List<DBMedia>>(NetworkStatus.Success)
                    {
                        Result = medias
                    };
                }

                Logger.Instance.Debug(string.Format("url {0}, exception: {1}", mediaServiceUrl, "Can't read any media data from service"));
                _analytics.TrackException("Can't read any media data from service", false);

                var status = await Reachability.CheckInternetConnectionStatusAsync();
                return new ResponceWrapper<List<DBMedia>>((status == NetworkStatus.Redirect) ? NetworkStatus.Redirect : NetworkStatus.ServiceUnavailable);
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug(string.Format("url {0}, exception: {1}", mediaServiceUrl, ex.Message));
                _analytics.TrackException(ex.Message, false);
                // Any exception here, from the fetch or from XML parsing, is reported as
                // NotReachable.
                return new ResponceWrapper<List<DBMedia>>(NetworkStatus.NotReachable);
            }
        }

        #endregion

        public async Task<ResponceWrapper<ClassDescription>> GetClassDescription(int interestId, string upcCode)
        {
            // This query goes to the workout base address rather than the one used by the other
            // search calls, and the UPC code is inserted without encoding.
            string url = string.Format("{0}/api/search.json?type=Product&interest_id={1}&format_id=7&upccode={2}", Baseworkouturl, interestId, upcCode);
            return await GetObjectAsync<ClassDescription>(url);
        }
    }
}

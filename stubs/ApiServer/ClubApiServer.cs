// Stands in for the clubs' web API (not served here): an HTTP server on 127.0.0.1 that answers every URL the app's
// ApiService builds (login, with the username and password in the posted form; member lookup, user, user info, clubs,
// reservation and product searches, interests, the media feed) and the feedback form page, each answer computed from
// the data file (ClubData) beside it; the feed's still images are a blank placeholder (VideoStill.jpg).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace ApiServer
{
    public class ClubApiServer : IDisposable
    {
        #region Fields

        private static readonly DateTime IdEpoch = new DateTime(2000, 1, 1);

        private readonly ClubData _data;
        private readonly ConcurrentDictionary<string, MemberRecord> _sessions = new ConcurrentDictionary<string, MemberRecord>();
        private HttpListener _listener;
        private int _requestsInFlight;

        #endregion

        public ClubApiServer(string dataPath = null)
        {
            _data = ClubData.Load(dataPath ?? Path.Combine(Path.GetDirectoryName(typeof(ClubApiServer).Assembly.Location), "data.json"));
        }

        /// <summary>The server's address, "http://127.0.0.1:PORT" (no trailing slash, as the app's base URLs).</summary>
        public string BaseUrl { get; private set; }

        public int Port { get; private set; }

        /// <summary>How many requests are being answered now (the device waits for none before it shows the screen).</summary>
        public int RequestsInFlight
        {
            get { return Volatile.Read(ref _requestsInFlight); }
        }

        /// <summary>Starts listening on the port given, or on a free one when 0.</summary>
        public void Start(int port = 0)
        {
            Port = port != 0 ? port : FreePort();
            BaseUrl = "http://127.0.0.1:" + Port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            Task.Run(ListenAsync);
        }

        public void Stop()
        {
            if (_listener != null)
            {
                _listener.Close();
                _listener = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task ListenAsync()
        {
            var listener = _listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                Interlocked.Increment(ref _requestsInFlight);
                _ = Task.Run(() =>
                {
                    try
                    {
                        Serve(context);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref _requestsInFlight);
                    }
                });
            }
        }

        private void Serve(HttpListenerContext context)
        {
            int status = 200;
            string contentType = "application/json; charset=utf-8";
            object body;
            try
            {
                body = Answer(context.Request, ref status, ref contentType);
            }
            catch (Exception ex)
            {
                status = 500;
                body = JsonConvert.SerializeObject(new { status = 500, message = ex.Message });
            }

            try
            {
                var bytes = body as byte[] ?? Encoding.UTF8.GetBytes((string)body);
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        #region Routes

        private object Answer(HttpListenerRequest request, ref int status, ref string contentType)
        {
            var query = request.QueryString;
            string ssoid = query["ssoid"] ?? request.Headers["X-ALBEVAN-SSOID"];
            switch (request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant())
            {
                case "":
                    contentType = "text/plain; charset=utf-8";
                    return "Clubs' web API";
                case "/api/mms/login.json":
                    var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
                    return Json(Login(form["username"], form["password"]));
                case "/ss/mms/memberlookup":
                    return Json(MemberLookup(query["MemberID"]));
                case "/ss/user":
                    return SessionAnswer(ssoid, User, ref status);
                case "/api/user/info":
                    return SessionAnswer(ssoid, UserInfo, ref status);
                case "/ss/clubs":
                    return Json(_data.clubs.Select(ClubJson));
                case "/api/interests/by_format.json":
                    return Json(Interests(Ids(query["format_id"])));
                case "/api/search.json":
                    if (string.Equals(query["type"], "Product", StringComparison.OrdinalIgnoreCase))
                    {
                        return Json(Products(query));
                    }

                    if (string.Equals(query["type"], "Reservation", StringComparison.OrdinalIgnoreCase))
                    {
                        return Json(Reservations(query));
                    }

                    status = 400;
                    return Json(new { status = 400, message = "Unknown search type " + query["type"] });
                case "/content/dam/web/mobile/groupfitnessvideos.xml":
                    contentType = "text/xml; charset=utf-8";
                    return MediaFeed();
                case "/forms/mobile_app_feedback":
                    contentType = "text/html; charset=utf-8";
                    return FeedbackForm(query);
                default:
                    if (_data.media.Any(m => new Uri(m.image_url).AbsolutePath == request.Url.AbsolutePath))
                    {
                        contentType = "image/jpeg";
                        return File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(ClubApiServer).Assembly.Location), "VideoStill.jpg"));
                    }

                    status = 404;
                    return Json(new { status = 404, message = "Not found: " + request.Url.AbsolutePath });
            }
        }

        /// <summary>The media feed: one video element per class video (upc and interest id, name, still image, video).</summary>
        private string MediaFeed()
        {
            var feed = new XElement("videos", _data.media.Select(m => new XElement("video",
                new XAttribute("upc", m.upccode),
                new XAttribute("interestid", m.interest_id),
                new XElement("name", m.name),
                new XElement("imageurl", m.image_url),
                new XElement("videourl", m.video_url))));
            return feed.ToString();
        }

        private string SessionAnswer(string ssoid, Func<MemberRecord, object> answer, ref int status)
        {
            MemberRecord member;
            if (ssoid == null || !_sessions.TryGetValue(ssoid, out member))
            {
                status = 401;
                return Json(new { status = 401, message = "Invalid or expired ssoid" });
            }

            return Json(answer(member));
        }

        private object Login(string username, string password)
        {
            var member = _data.members.FirstOrDefault(m => string.Equals(m.username, username, StringComparison.OrdinalIgnoreCase));
            if (member == null || member.password != password)
            {
                return new { status = -201, message = "Invalid username or password.", username = username };
            }

            string ssoid = Guid.NewGuid().ToString("N");
            _sessions[ssoid] = member;
            return new { status = 0, message = "Success", username = member.username, ssoid = ssoid, extended = false, active = "true" };
        }

        private object MemberLookup(string memberId)
        {
            var member = _data.members.FirstOrDefault(m => m.member_id == memberId);
            if (member == null)
            {
                return new
                {
                    FirstName = string.Empty, JoinDate = string.Empty, MemberNumber = "0", ClubID = "0",
                    MembershipTypeID = "0", MembershipType = string.Empty, MembershipTypeGroup = string.Empty,
                    MemberUsageCount = 0, MemberUsageDayCount = 0
                };
            }

            return new
            {
                FirstName = member.first_name,
                JoinDate = member.join_date,
                MemberNumber = member.member_id,
                ClubID = member.club_id.ToString(CultureInfo.InvariantCulture),
                MembershipTypeID = member.membership_type_id,
                MembershipType = member.membership_type,
                MembershipTypeGroup = member.membership_type_group,
                MemberUsageCount = member.visits,
                MemberUsageDayCount = member.visit_days
            };
        }

        private object User(MemberRecord member)
        {
            return new
            {
                id = member.user_id,
                member_id = member.member_id,
                party_id = member.party_id.ToString(CultureInfo.InvariantCulture),
                first_name = member.first_name,
                last_name = member.last_name,
                club = ClubJson(_data.clubs.FirstOrDefault(c => c.id == member.club_id))
            };
        }

        private object UserInfo(MemberRecord member)
        {
            return new
            {
                id = member.user_id,
                username = member.username,
                first_name = member.first_name,
                last_name = member.last_name,
                email = member.email,
                member_id = member.member_id,
                home_club_id = member.club_id
            };
        }

        private IEnumerable<object> Interests(List<int> formatIds)
        {
            return _data.interests
                .Where(i => formatIds == null || formatIds.Contains(i.format_id))
                .Select(i => new { interest = new { id = i.id, short_desc = i.short_desc, long_desc = i.long_desc } });
        }

        private object Products(NameValueCollection query)
        {
            var interestIds = Ids(query["interest_id"]);
            var formatIds = Ids(query["format_id"]);
            var upcs = query["upccode"] != null ? query["upccode"].Split(',') : null;
            var products = _data.products
                .Where(p => interestIds == null || interestIds.Contains(p.interest_id))
                .Where(p => formatIds == null || formatIds.Contains(p.format_id))
                .Where(p => upcs == null || upcs.Contains(p.upccode))
                .Select(p => new
                {
                    product = new
                    {
                        upccode = p.upccode,
                        name = p.name,
                        description = p.description,
                        product_type = p.product_type,
                        format_id = p.format_id.ToString(CultureInfo.InvariantCulture),
                        interest_id = p.interest_id.ToString(CultureInfo.InvariantCulture)
                    }
                })
                .ToList();
            return SearchResult(products, products.Count);
        }

        /// <summary>
        /// Expands the weekly timetable into one dated reservation per class and day of the date range
        /// ("MM/dd/yyyy-MM/dd/yyyy"), filtered by club, instructor, interest and format ids.
        /// </summary>
        private object Reservations(NameValueCollection query)
        {
            var clubIds = Ids(query["club_id"]);
            var instructorIds = Ids(query["instructor_id"]);
            var interestIds = Ids(query["interest_id"]);
            var formatIds = Ids(query["format_id"]);
            DateTime first, last;
            ParseDateRange(query["date_range"], out first, out last);

            var reservations = new List<object>();
            for (var date = first; date <= last; date = date.AddDays(1))
            {
                foreach (var entry in _data.timetable.Where(t => ParseDay(t.day) == date.DayOfWeek).OrderBy(t => t.start).ThenBy(t => t.club_id))
                {
                    var product = _data.products.First(p => p.upccode == entry.upccode);
                    if ((clubIds != null && !clubIds.Contains(entry.club_id))
                        || (instructorIds != null && !instructorIds.Contains(entry.instructor_id))
                        || (interestIds != null && !interestIds.Contains(product.interest_id))
                        || (formatIds != null && !formatIds.Contains(product.format_id)))
                    {
                        continue;
                    }

                    reservations.Add(new { reservation = Reservation(entry, product, date) });
                }
            }

            int total = reservations.Count;
            int perPage;
            if (int.TryParse(query["per_page"], out perPage) && perPage > 0)
            {
                reservations = reservations.Take(perPage).ToList();
            }

            return SearchResult(reservations, total);
        }

        private object Reservation(TimetableRecord entry, ProductRecord product, DateTime date)
        {
            var club = _data.clubs.First(c => c.id == entry.club_id);
            var instructor = _data.instructors.First(i => i.id == entry.instructor_id);
            var start = date + TimeSpan.ParseExact(entry.start, @"hh\:mm", CultureInfo.InvariantCulture);
            var end = start.AddMinutes(entry.duration);
            bool cancelled = entry.cancelled_every_weeks > 0 && ISOWeek.GetWeekOfYear(date) % entry.cancelled_every_weeks == 0;
            string day = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

            return new
            {
                id = entry.id * 100000 + (int)(date - IdEpoch).TotalDays,
                description = product.name,
                details = product.details,
                upccode = product.upccode,
                format_id = product.format_id,
                interest_id = product.interest_id,
                duration = entry.duration,
                instructor = instructor.name,
                resource_id = entry.resource.id,
                resource = new { id = entry.resource.id, name = entry.resource.name },
                display_price = entry.display_price,
                local_start_date = LocalDate(start, club),
                local_end_date = LocalDate(end, club),
                status = cancelled ? "Cancelled" : "Active",
                club = ClubJson(club),
                day_plan = new[] { date.DayOfWeek.ToString() },
                instructors = new[]
                {
                    new
                    {
                        id = entry.id,
                        name = instructor.name,
                        employee_id = instructor.employee_id,
                        substitute = string.Empty,
                        instructor_id = instructor.id,
                        startdate = day,
                        enddate = day,
                        nickname = instructor.nickname
                    }
                },
                cancellations = cancelled ? new[] { new { date = day + "T00:00:00Z" } } : new object[0]
            };
        }

        private string FeedbackForm(NameValueCollection query)
        {
            return "<html><head><title>Mobile app feedback</title></head><body><h1>Mobile app feedback</h1>"
                + "<form method=\"post\"><input type=\"hidden\" name=\"member_id\" value=\"" + WebUtility.HtmlEncode(query["member_id"]) + "\"/>"
                + "<p>" + WebUtility.HtmlEncode(query["mobile_app"]) + " " + WebUtility.HtmlEncode(query["mobile_app_version"]) + "</p>"
                + "<textarea name=\"comments\"></textarea><input type=\"submit\" value=\"Send\"/></form></body></html>";
        }

        #endregion

        #region Helpers

        private static object SearchResult(IEnumerable<object> results, int total)
        {
            return new { request = new object[0], results = results, facets = new object[0], stats = new { total = total } };
        }

        private static object ClubJson(ClubRecord club)
        {
            if (club == null)
            {
                return null;
            }

            return new
            {
                id = club.id,
                brandname = club.brandname,
                marketingname = club.marketingname,
                name = club.name,
                address = club.address,
                city = club.city,
                state = club.state,
                zip = club.zip,
                phone = club.phone,
                latitude = club.latitude,
                longitude = club.longitude
            };
        }

        private static string LocalDate(DateTime local, ClubRecord club)
        {
            return local.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + (club.utc_offset ?? "+00:00");
        }

        private static DayOfWeek ParseDay(string day)
        {
            return (DayOfWeek)Enum.Parse(typeof(DayOfWeek), day, true);
        }

        private static void ParseDateRange(string range, out DateTime first, out DateTime last)
        {
            if (string.IsNullOrEmpty(range))
            {
                first = DateTime.Today;
                last = first.AddDays(6);
                return;
            }

            var parts = range.Split('-');
            first = DateTime.ParseExact(parts[0].Trim(), "MM/dd/yyyy", CultureInfo.InvariantCulture);
            last = parts.Length > 1 ? DateTime.ParseExact(parts[1].Trim(), "MM/dd/yyyy", CultureInfo.InvariantCulture) : first;
        }

        private static List<int> Ids(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            return value.Split(',').Where(x => x.Trim().Length > 0).Select(x => int.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToList();
        }

        private static string Json(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        #endregion
    }
}

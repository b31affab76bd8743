/*
 * Coordinates member login, club and class schedule data, saved searches and app settings by
 * combining a remote API service with a local database service. Both login paths call the API,
 * write a DBMember through the database service, and when the member's RefreshDate is more than
 * seven days old they refetch class types, media, user details and the default club. Club and
 * class reads use cached rows and go to the API only when a stored timestamp or the cache reports
 * them stale, falling back to cached data when a download fails. One pending club download is held
 * in _clubsDownloadTask, so StartClubsDownloadIfStale and GetAllClubsAsync can end up awaiting the
 * same request. Searches, logo choice and consent flags are kept as database rows and settings,
 * and analytics calls go through only when an analytics service is set.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Entity.Net.Class;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Utilities;

using Cirrious.CrossCore;


#endregion

namespace ALBEVAN.Common.Core.Services
{
  public class DataManager
    {
        #region Fields

        /// <summary>
        /// Remote API used for login, user, member, club, class, media and interest calls; the same
        /// instance is also handed to the DownloadManager built in the constructor.
        /// </summary>
        private IApiService _apisrv;
        private IDBService _dbsrv;
        /// <summary>
        /// Downloads class schedules for GetClasses when the cache reports clubs that need
        /// downloading or when a download is forced.
        /// </summary>
        private DownloadManager _downloadManager;

        /// <summary>
        /// Holds the in-flight user fetch started by GetUserAndSaveAsync; it is reset to null once
        /// the fetched wrapper has been passed to AddUserInfo.
        /// </summary>
        private Task<ResponceWrapper<User>> _userTask;

        /// <summary>
        /// Pending club download shared between StartClubsDownloadIfStale and GetAllClubsAsync;
        /// while non-null, GetAllClubsAsync awaits this task instead of issuing a second request,
        /// and it is cleared after being awaited so a later stale check can start a fresh download.
        /// </summary>
        private Task<ResponceWrapper<List<DBClub>>> _clubsDownloadTask;
        #endregion

        /// <summary>
        /// The analytics service may be null; each Track method and both login paths check it
        /// before use.
        /// </summary>
        public DataManager(IApiService apiService, IDBService dbService, IAnalyticsService analytics)
        {
            this._apisrv = apiService;
            this._dbsrv = dbService;
            // Kept as a public settable property, so the analytics service can be swapped or
            // removed after construction.
            Analytics = analytics;
            // The download manager shares the same API and database services, so classes it
            // downloads are read later through the same database service.
            _downloadManager = new DownloadManager(apiService, dbService);
        }

        /// <summary>
        /// Raised by SaveSearch after a search is added or updated, including the default-club
        /// search written by SaveDefaultClub during login.
        /// </summary>
        public event ScheduleSavedDelegate ScheduleSaved;
        /// <summary>
        /// Raised by DeleteSavedSearch with the first deleted row when a delete removes anything.
        /// </summary>
        public event ScheduleSavedDelegate ScheduleDeleted;

        /// <summary>
        /// Occurs when member login.
        /// </summary>
        public event MemberLoginDelegate MemberLogin;

        /// <summary>
        /// Gets or sets the analytics service.
        /// </summary>
        /// <value>The analytics service.</value>
        public IAnalyticsService Analytics { get; set; }

        /// <summary>
        /// Tracks the state.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="action">The action.</param>
        /// <param name="label">The label.</param>
        public void TrackState(string category, string action, string label)
        {
          // Each Track method forwards to Analytics only when it is set, so calls made while no
          // analytics service is assigned are dropped without error.
          if (Analytics != null)
          {
            Analytics.TrackState(category, action, label);
          }
        }

        /// <summary>
        /// Tracks the exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="isFatal">if set to <c>true</c> [is fatal].</param>
        public void TrackException(string message, bool isFatal)
        {
          if (Analytics != null)
          {
            Analytics.TrackException(message, isFatal);
          }
        }

        /// <summary>
        /// Tracks the screen view.
        /// </summary>
        /// <param name="title">The title.</param>
        public void TrackScreenView(string title)
        {
          if (Analytics != null)
          {
            Analytics.TrackScreenView(title);
          }
        }

        /// <summary>
        /// Tracks the session.
        /// </summary>
        /// <param name="isStart">if set to <c>true</c> [is start].</param>
        public void TrackSession(bool isStart)
        {
          if (Analytics != null)
          {
            Analytics.TrackSession(isStart);
          }
        }

        /// <summary>
        /// Tracks the social.
        /// </summary>
        /// <param name="socialSource">The social source.</param>
        /// <param name="message">The message.</param>
        public void TrackSocial(string socialSource, string message)
        {
          if (Analytics != null)
          {
            Analytics.TrackSocial(socialSource, message);
          }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is offline mode.
        /// </summary>
        /// <value><c>true</c> if this instance is offline mode; otherwise, <c>false</c>.</value>
        public bool IsOfflineMode { get; private set; }

        /// <summary>
        /// Determines whether [is network available].
        /// </summary>
        /// <returns>Task{NetworkStatus}</returns>
        public async Task<NetworkStatus> IsNetworkAvailable()
        {
          // Only reports reachability; IsOfflineMode and other state of this class are left as
          // they are.
          return await Reachability.CheckInternetConnectionStatusAsync();
        }

        /// <summary>
        /// Gets the member.
        /// </summary>
        /// <param name="memberShipId">The member ship id.</param>
        /// <param name="userName">Name of the user.</param>
        /// <returns>DBMember.</returns>
        private DBMember GetMember(string memberShipId, string userName)
        {
          // Returns null when userName is empty and memberShipId is null, or when no row matches.
          DBMember result = null;
          // User name takes priority over membership id: when a name is given, the id is ignored.
          // The match lowercases both sides and skips rows with a null UserName, so "Bob" finds a
          // stored "bob".
          if (!(string.IsNullOrEmpty(userName)))
          {
            result = _dbsrv.Get<DBMember>()
                          .Where(r => r.UserName != null && r.UserName.ToLower() == userName.ToLower())
                          .FirstOrDefault();
          }
          else if (memberShipId != null)
          {
            // Membership id lookup is an exact string match, used only when no user name was
            // given.
            result = _dbsrv.Get<DBMember>()
                          .Where(r => r.MembershipId == memberShipId)
                          .FirstOrDefault();
          }

          return result;
        }

        /// <summary>
        /// Logins the asynchronous.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <returns>Task{LoginState}.</returns>
        public async Task<LoginState> LoginAsync(string username, string password)
        {
          LoginState result;
          // Credential login; the member-id overload of LoginAsync further down is a separate path
          // that checks reachability first.
          var loginStatusWrapper = await _apisrv.LoginAsync(username, password);
          // Maps the API's network status to a LoginState; only Success goes on to inspect the
          // server's own status code.
          switch (loginStatusWrapper.Status)
          {
            case NetworkStatus.ServiceUnavailable:
              result = new LoginState { State = LoginErrorState.LoginError, Message = "Services are not available. Please try to login later." };
              break;
            case NetworkStatus.Redirect:
              result = new LoginState { State = LoginErrorState.NetworkPasswordNeeded, Message = "Network password is needed." };
              break;
            case NetworkStatus.Undefined:
            // Undefined and NotReachable both report an unavailable network with the same message.
            case NetworkStatus.NotReachable:
              result = new LoginState { State = LoginErrorState.NetworkIsNotAvailable, Message = "Network is not available." };
              break;
            case NetworkStatus.Success:
              // Within this class IsOfflineMode is only ever written here, and only to false.
              IsOfflineMode = false;
              if (Analytics != null)
              {
                Analytics.UserName = loginStatusWrapper.Result.username;
              }

              // Server status 0 and 203 both count as a successful login; -201 gets a fixed
              // credentials message, and any other code passes the server's message through to the
              // caller.
              if (loginStatusWrapper.Result.status == 0 || loginStatusWrapper.Result.status == 203)
              {
                // Starts the club download without awaiting it; the task is kept in
                // _clubsDownloadTask so a later GetAllClubsAsync, such as the one in
                // SaveDefaultClub, reuses it.
                StartClubsDownloadIfStale();

                // Looks up by user name only, since the membership id passed is empty.
                var user = GetMember(string.Empty, loginStatusWrapper.Result.username);
                if (user == null)
                {
                  // A name not yet stored gets a new DBMember carrying just the user name, which
                  // is then passed to LoginUser.
                  user = new DBMember { UserName = loginStatusWrapper.Result.username };
                }

                if (Analytics != null)
                {
                  Analytics.MemberID = user != null ? user.MemberId : 0;
                }

                // Update login date
                _dbsrv.LoginUser(user);

                // Compares the stored RefreshDate with local time minus seven days: a date eight
                // days ago triggers the refresh block, one six days ago skips it. Here the
                // RefreshDate itself is written later inside AddUserInfo, not in this block.
                if (user.RefreshDate < DateTime.Now.AddDays(-7))
                {
                  _dbsrv.LoginUser(user);

                  // SaveClassTypes, SaveMedia and GetUserAndSaveAsync start without being awaited,
                  // so this method returns its LoginState before they finish.
                  SaveClassTypes();
                  SaveMedia();
                 
                  //NOTE: THis code gets called in the background and should get the user details once logged in
                  GetUserAndSaveAsync(loginStatusWrapper.Result.ssoid, user);
                }

                // Save event after login
                if (MemberLogin != null)
                {
                  // Raised after the local member row is written, possibly while the background
                  // refresh started above is still running.
                  MemberLogin(user);
                }

                // Success carries no message; the failure branches below each set one.
                result = new LoginState { State = LoginErrorState.Success };
              }
              else if (loginStatusWrapper.Result.status == -201)
              {
                result = new LoginState { State = LoginErrorState.LoginError, Message = "Unable to login with Userid/Password. Please try again." };
              }
              else
              {
                result = new LoginState { State = LoginErrorState.LoginError, Message = loginStatusWrapper.Result.message };
              }

              break;
            default:
              // Any other NetworkStatus value falls through here as a generic login error.
              result = new LoginState { State = LoginErrorState.LoginError, Message = "Unknown error" };
              break;
          }

          return result;
        }

        /// <summary>
        /// Starts from NetworkIsNotAvailable with no message; only NotReachable and Redirect set
        /// one. Any other status, such as ServiceUnavailable or Undefined, comes back as
        /// NetworkIsNotAvailable with the message left unset.
        /// </summary>
        private LoginState GetLoginState(NetworkStatus networkStatus)
        {
          LoginState result = new LoginState { State = LoginErrorState.NetworkIsNotAvailable };
          switch (networkStatus)
          {
            case NetworkStatus.NotReachable:
              result.Message = "Network is not available.";
              break;
            case NetworkStatus.Redirect:
              result.State = LoginErrorState.NetworkPasswordNeeded;
              result.Message = "Network password is needed.";
              break;
          }

          return result;
        }

        /// <summary>
        /// Gets the user from net and saves asynchronous.
        /// </summary>
        /// <param name="ssoId">The sso id.</param>
        /// <param name="localDbUser">The local database user.</param>
        public async void GetUserAndSaveAsync(string ssoId, DBMember localDbUser)
        {
          // create a task to start async method
          _userTask = _apisrv.GetUserAsync(ssoId);

          // Storing the task before awaiting it exposes the in-flight request through _userTask
          // while it runs.
          var userWrapper = await _userTask;
          AddUserInfo(userWrapper, localDbUser.UserName, ssoId);
          // AddUserInfo is async void, so control can return here, and the field be cleared,
          // before AddUserInfo has finished its own awaits.
          _userTask = null;
        }

        /// <summary>
        /// Retries the user fetch once when the passed wrapper did not succeed and gives up quietly
        /// if the retry also fails. On success it fetches the member record by member id, merges
        /// both into the local member row, saves it and then sets the default club search.
        /// Exceptions are sent to analytics as non-fatal and logged with the latest wrapper status.
        /// </summary>
        private async void AddUserInfo(ResponceWrapper<User> userWrapper, string userName, string ssoId)
        {
          try
          {
            if (userWrapper.Status != NetworkStatus.Success)
            {
              // Retries with the same ssoId; the retried wrapper replaces the original, so the
              // catch block logs the retry's status.
              userWrapper = await _apisrv.GetUserAsync(ssoId).ConfigureAwait(false);
              if (userWrapper.Status != NetworkStatus.Success)
              {
                return;
              }
            }

            User user = userWrapper.Result;
            // Uses the one-argument API login keyed by the user's member_id as a string; its
            // result only fills visit count and membership type, so if it fails those two fields
            // keep their stored values.
            ResponceWrapper<Member> memberWrqpper = await _apisrv.LoginAsync(user.member_id.ToString());

            // Name lookup wins here too, so the row found is the one matched by user name whenever
            // a name was passed.
            var localDbUser = GetMember(user.member_id.ToString(), userName);

            if (Analytics != null)
            {
              // Analytics name becomes first and last name joined by a space; "Ann" and "Lee" give
              // "Ann Lee".
              Analytics.UserName = string.Format(
                "{0} {1}",
                new object[] { user.first_name, user.last_name });

              Analytics.MemberID = localDbUser != null ? localDbUser.MemberId : 0;
            }

            if (memberWrqpper.Status == NetworkStatus.Success)
            {
              localDbUser.NumberOfVisits = memberWrqpper.Result.MemberUsageCount;
              localDbUser.MembershipType = memberWrqpper.Result.MembershipTypeGroup;
            }

            // The user's club id becomes MemberClubId, which SaveDefaultClub reads right after the
            // save.
            localDbUser.MemberClubId = user.Club.id;

            localDbUser.ExternalMemberId = user.id;
            localDbUser.MembershipId = user.member_id.ToString();
            localDbUser.MemberFirstName = user.first_name;
            if (!string.IsNullOrEmpty(localDbUser.MembershipId))
            {
              // RefreshDate is stamped with local time marked as Utc, the same form the member-id
              // login path writes and compares against.
              localDbUser.RefreshDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
            }

            // Saved before SaveDefaultClub, which works from this same object's MemberClubId.
            _dbsrv.LoginUser(localDbUser);

            await SaveDefaultClub(localDbUser);
          }
          catch (Exception ex)
          {
            this.TrackException(ex.Message, false);
            Logger.Instance.Debug(string.Format("{0}, status {1}", ex.Message, userWrapper.Status));
          }
        }

        /// <summary>
        /// Saves a search named after the member's club with that club as its only location. When
        /// the club is not cached, it refreshes the club list and, if the club then appears, also
        /// downloads this week's classes for it. A MemberClubId of 0 skips the cache lookup and
        /// goes straight to the refresh branch.
        /// </summary>
        private async Task SaveDefaultClub(DBMember localDbUser)
        {
          Action<DBClub> setClub = cl =>
            {
              // The search takes the club's MarketingName; SaveSearch overwrites an existing
              // search of the same name for the member instead of adding a duplicate.
              var cs = new FilterOptions { Name = cl.MarketingName };
              cs.AddLocations(
                new System.Collections.Generic.List<LocationFilterParameter> {
                                            new LocationFilterParameter(cl)
                                        });
              SaveSearch(cs);
            };

          DBClub club = localDbUser.MemberClubId != 0 ? _dbsrv.GetClub(localDbUser.MemberClubId) : null;
          if (club == null)
          {
            // A null filter asks for every club; the call downloads only when ShouldUpdateClubs
            // reports the stored list as stale or empty.
            await this.GetAllClubsAsync(null);
            // Looked up again from the database after the refresh; a club id still absent leaves
            // no search saved and no classes downloaded.
            club = _dbsrv.GetClub(localDbUser.MemberClubId);
            if (club != null)
            {
              setClub(club);
              var nowDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
              // Week bounds come from the WeekStartDate and WeekEndDate extensions;
              // forceFromService true makes GetClasses download this club even if cached classes
              // exist.
              await GetClasses(new List<int> { club.ClubId }, nowDate.WeekStartDate(), nowDate.WeekEndDate(), true);
            }
          }
          else
          {
            setClub(club);
          }

          return;
        }

        private async void SaveMedia()
        {
          // Media is written only on a successful response; any other status leaves stored media
          // as it was.
          ResponceWrapper<List<DBMedia>> mediaWrapper = await _apisrv.GetMediaData();
          if (mediaWrapper.Status == NetworkStatus.Success)
          {
            _dbsrv.CreateClassMedia(mediaWrapper.Result);
          }
        }

        private async void SaveClassTypes()
        {
          var interestsWrapper = await _apisrv.GetInterests();
          if (interestsWrapper.Status == NetworkStatus.Success)
          {
            // Each interest from the response becomes one DBClassType, and the whole list is added
            // or updated in a single call.
            var classTypes = interestsWrapper.Result.Select(x => new DBClassType(x.interest)).ToList();
            _dbsrv.AddOrUpdateClassTypes(classTypes);
          }
        }

        /// <summary>
        /// Logs out.
        /// </summary>
        public void LogOut()
        {
          // Classes are marked stale even when no member is currently logged in.
          SetAllClassesStale();
          DBMember member = GetCurrentMember();
          if (member != null)
          {
            // The member row is flagged rather than deleted, so GetCurrentMember stops returning
            // it while the row stays available for a later lookup by name or membership id.
            member.IsLoggedOut = true;
            _dbsrv.Update(member);
          }
        }

        /// <summary>
        /// Networks the login asynchronous.
        /// </summary>
        /// <param name="memberId">The member id.</param>
        /// <returns>Task{LoginState}.</returns>
        public async Task<LoginState> LoginAsync(string memberId)
        {
          // Checks reachability before any API call; a failing status returns early through
          // GetLoginState without touching the database.
          var networkStatus = await Reachability.CheckInternetConnectionStatusAsync();
          if (networkStatus != NetworkStatus.Success)
          {
            return GetLoginState(networkStatus);
          }

          // Starts as Success; only the switch branches below change it.
          LoginState result = new LoginState();
          result.State = LoginErrorState.Success;

          var loginResult = await _apisrv.LoginAsync(memberId).ConfigureAwait(false);
          switch (loginResult.Status)
          {
            case NetworkStatus.Success:
              // A blank MemberNumber or ClubID, or a MemberNumber of "0", means no saved user:
              // nothing is written and MemberLogin is not raised.
              if (string.IsNullOrWhiteSpace(loginResult.Result.MemberNumber)
                  || string.IsNullOrWhiteSpace(loginResult.Result.ClubID)
                  || loginResult.Result.MemberNumber == "0")
              {
                result.State = LoginErrorState.NotExistsSavedUser;
              }
              else
              {
                // Save user by MemberNumber and Refresh date
                var localUser = GetMember(memberId, string.Empty);
                // An existing member is merged with the response through Update and its return
                // value is used; otherwise a new DBMember is built from the response.
                var dbMember = localUser != null ? localUser.Update(loginResult.Result) : new DBMember(loginResult.Result);
                if (Analytics != null)
                {
                  Analytics.UserName = dbMember.MemberFirstName;
                  // MemberID stays 0 for a member not yet in the database.
                  Analytics.MemberID = localUser != null ? localUser.MemberId : 0;
                }

                _dbsrv.LoginUser(dbMember);

                // Same seven-day rule as the credential login, but here the default club is
                // awaited and RefreshDate is stamped only after it completes, so a login within
                // the next seven days skips this block.
                if (dbMember.RefreshDate < DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).AddDays(-7))
                {
                  SaveClassTypes();
                  SaveMedia();
                  await SaveDefaultClub(dbMember);

                  dbMember.RefreshDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
                  // Saved a second time so the new RefreshDate is stored.
                  _dbsrv.LoginUser(dbMember);
                }

                // Save event after login
                if (MemberLogin != null)
                {
                  MemberLogin(dbMember);
                }
              }

              break;
            case NetworkStatus.ServiceUnavailable:
              result.State = LoginErrorState.LoginError;
              result.Message = "Services are not available. Please try to login later.";
              break;

            default:
              // Covers every status other than Success and ServiceUnavailable, such as Redirect or
              // NotReachable.
              result.State = LoginErrorState.NetworkIsNotAvailable;
              result.Message = "Network is not available.";
              break;
          }

          return result;
        }

        private DBMember GetCurrentMember()
        {
          // The current member is the first row not flagged IsLoggedOut; if several rows are not
          // logged out, the first one returned by Get is used.
          return _dbsrv.Get<DBMember>().Where(r => !r.IsLoggedOut).FirstOrDefault();
        }

        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <returns>MemberModel.</returns>
        public MemberModel GetCurrentUser()
        {
          var dbMember = GetCurrentMember();
          if (dbMember != null)
          {
            // Converts to the model type, so callers receive a MemberModel rather than the
            // database row.
            return MemberModel.FromDbModel(dbMember);
          }

          return null;
        }

        /// <summary>
        /// Updates the welcome settings for current user.
        /// </summary>
        /// <param name="isShowWelcomeOverlay">if set to <c>true</c> [is show welcome overlay].</param>
        /// <param name="welcomeOverlayState">State of the welcome overlay.</param>
        public void UpdateWelcomeSettingsForCurrentUser(bool isShowWelcomeOverlay, int welcomeOverlayState)
        {
          DBMember user = GetCurrentMember();
          if (user != null)
          {
            // Stored as the inverse flag: showing the overlay means IsHideWelcomeOverlay is false.
            user.IsHideWelcomeOverlay = !isShowWelcomeOverlay;
            user.WelcomeOverlayState = welcomeOverlayState;
            _dbsrv.Update(user);
          }
        }

        /// <summary>
        /// Creates the new logo index.
        /// </summary>
        /// <param name="imageArray">The image array.</param>
        /// <returns>System.String.</returns>
        public string CreateNewLogoIndex(string[] imageArray)
        {
          // Picks a random entry from imageArray, redrawing until it differs from the stored
          // CurrentLogo unless the array has only one entry. With ["a","b"] and stored "a", the
          // result is "b". An empty array makes the index lookup throw IndexOutOfRangeException.
          string oldLogo = string.Empty;

          var logo = _dbsrv.GetSetting("CurrentLogo");
          if (logo != null)
          {
            oldLogo = logo.Value;
          }

          // Seeded from the current millisecond, a value from 0 to 999.
          Random r = new Random(DateTime.UtcNow.Millisecond);
          string result;
          do
          {
            int index = r.Next(imageArray.Length);
            result = imageArray[index];
          }
          while (imageArray.Length > 1 && string.Compare(result, oldLogo) == 0);

          // The pick replaces the stored CurrentLogo, so the next call avoids it.
          logo = new DBSetting { Name = "CurrentLogo", Value = result };
          _dbsrv.SaveOrUpdateSetting(logo);

          return result;
        }

        /// <summary>
        /// Gets the current logo.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetCurrentLogo()
        {
          var logo = _dbsrv.GetSetting("CurrentLogo");
          // Empty until CreateNewLogoIndex has stored a logo.
          return logo != null ? logo.Value : string.Empty;
        }

        /// <summary>
        /// Determines whether [is no internet connection dialog showed].
        /// </summary>
        /// <returns><c>true</c> if [is no internet connection dialog showed]; otherwise, <c>false</c>.</returns>
        public bool IsNoInternetConnectionDialogShowed()
        {
          // A missing setting reads as false; false is also the fallback passed to GetBoolean.
          var setting = _dbsrv.GetSetting(DBSetting.Setting.DialogShowed.ToString());
          if (setting != null)
          {
            return setting.GetBoolean(false);
          }

          return false;
        }

        /// <summary>
        /// Sets the no internet connection dialog showed.
        /// </summary>
        /// <param name="isShowed">if set to <c>true</c> [is showed].</param>
        public void SetNoInternetConnectionDialogShowed(bool isShowed)
        {
          _dbsrv.SaveOrUpdateSetting(new DBSetting(DBSetting.Setting.DialogShowed, isShowed));
        }

        /// <summary>
        /// Gets the schedule for week asynchronous.
        /// </summary>
        /// <param name="currentSearch">The current search.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="forceFromService">if set to <c>true</c> [force from service].</param>
        /// <returns>Task{ResponceWrapper{List{ScheduleDateModel}}}.</returns>
        public async Task<ResponceWrapper<List<ScheduleDateModel>>> GetScheduleForWeek(FilterOptions currentSearch, DateTime startDate, DateTime endDate, bool forceFromService = false)
        {
          // Uses the search's club ids; forceFromService is passed through so a forced refresh
          // downloads every club in the search.
          var classesResult = await GetClasses(currentSearch.ClubIds, startDate, endDate, forceFromService).ConfigureAwait(false);

          // The result carries the class fetch status, so callers can see a network failure even
          // though the days are built from whatever classes were found.
          var result = new ResponceWrapper<List<ScheduleDateModel>>(classesResult.Status);

          // The search's own GetClasses narrows the fetched classes to its criteria for the date
          // range.
          var tmpSchedule = currentSearch.GetClasses(classesResult.Result, startDate, endDate);
          // Builds one ScheduleDateModel per day from startDate to endDate inclusive, so Monday to
          // Sunday gives seven entries. startDate is the loop variable and keeps its time of day
          // on every step.
          while (startDate <= endDate)
          {
            // A class appears on a day when that weekday is in its WeekDays and the day lies
            // within its StartDate to EndDate range.
            var dailyEvents = tmpSchedule
                                  .Where(x => x.WeekDays.Contains(startDate.DayOfWeek) &&
                                              x.StartDate <= startDate &&
                                              x.EndDate >= startDate)
                                  .ToList();

            ScheduleDateModel model = new ScheduleDateModel
            {
              Events = dailyEvents.Select(x => new ScheduleEventModel(x, startDate)).ToList(),
              Date = startDate
            };

            startDate = startDate.AddDays(1);

            result.Result.Add(model);
          }

          return result;
        }

        /// <summary>
        /// Gets the instructors.
        /// </summary>
        /// <returns>List{DBInstructor}.</returns>
        public List<DBInstructor> GetInstructors()
        {
          return _dbsrv.Get<DBInstructor>();
        }

        /// <summary>
        /// Gets the instructor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>DBInstructor.</returns>
        public DBInstructor GetInstructor(int id)
        {
          return _dbsrv.GetInstructor(id);
        }

        /// <summary>
        /// Gets the instructor classes.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>List{DBClass}.</returns>
        public List<DBClass> GetInstructorClasses(int id)
        {
          return _dbsrv.GetInstructorInfo(id);
        }

        /// <summary>
        /// Gets the class types.
        /// </summary>
        /// <returns>List{DBClassType}.</returns>
        public List<DBClassType> GetClassTypes()
        {
          return _dbsrv.Get<DBClassType>();
        }

        /// <summary>
        /// Gets the type of the class.
        /// </summary>
        /// <param name="interestId">The interest identifier.</param>
        /// <returns>DBClassType.</returns>
        public DBClassType GetClassType(int interestId)
        {
          // Returns null when no class type has the given id.
          return _dbsrv.Get<DBClassType>().FirstOrDefault(x => x.Id == interestId);
        }

        /// <summary>
        /// Gets the time periods.
        /// </summary>
        /// <returns>List{DBClassTime}.</returns>
        public List<DBClassTimes> GetTimePeriods()
        {
          return _dbsrv.Get<DBClassTimes>();
        }

        /// <summary>
        /// Gets the clubs for instructors.
        /// </summary>
        /// <param name="instructorIds">The instructor ids.</param>
        /// <returns>Task{ResponceWrapper{List{DBClub}}}.</returns>
        public async Task<ResponceWrapper<List<DBClub>>> GetClubsForInstructors(List<int> instructorIds)
        {
          // Current week bounds are taken from the date part of local time marked as Utc.
          DateTime now = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
          DateTime firstDayOfWeek = now.Date.WeekStartDate();
          DateTime lastDayOfWeek = now.Date.WeekEndDate();

          var classes = await _apisrv.GetInstructorClassesAsync(instructorIds, firstDayOfWeek, lastDayOfWeek);

          var result = new ResponceWrapper<List<DBClub>>(classes.Status);

          if (classes.Status == NetworkStatus.Success)
          {
            // Clubs are taken from each class reservation and deduplicated by id, keeping the
            // first club object seen per id; three classes at club 5 and one at club 7 give two
            // clubs. On failure Result is left as the wrapper constructor set it.
            result.Result = classes.Result.results.Select(x => x.reservation.club).GroupBy(x => x.id).Select(x => new DBClub(x.First())).ToList();
          }

          return result;
        }

        /// <summary>
        /// Gets the clubs.
        /// </summary>
        /// <param name="clubIds">The club ids.</param>
        /// <returns>List{DBClub}.</returns>
        public List<DBClub> GetClubs(List<int> clubIds)
        {
          return _dbsrv.GetClubs(clubIds);
        }

      /// <summary>
      /// Gets the club.
      /// </summary>
      /// <param name="clubId">The club identifier.</param>
      /// <returns>DBClub - the club.</returns>
        public DBClub GetClub(int clubId) 
        { 
          return _dbsrv.GetClub(clubId); 
        }

      /// <summary>
      /// Gets the current club.
      /// </summary>
      /// <returns>DBClub - the current club.</returns>
        public DBClub GetCurrentClub()
        {
          DBClub currentClub = null;
          MemberModel user = GetCurrentUser();

          // A MemberClubId of 0 or less means no current club and returns null without a lookup.
          if (user != null && user.MemberClubId > 0)
          {
            currentClub = this.GetClub(user.MemberClubId);
          }
          
          return currentClub;
        }
      

        /// <summary>
        /// Gets the saved searches.
        /// </summary>
        /// <returns>Task{List{DBSavedSearch}}.</returns>
        public async Task<List<DBSavedSearch>> GetSavedSearches()
        {
          List<DBSavedSearch> result;
          var user = GetCurrentUser();
          // With no current member the result is an empty list; the method does no asynchronous
          // work.
          if (user != null)
          {
            result = _dbsrv.GetSearches(user.MemberId);
          }
          else
          {
            result = new List<DBSavedSearch>();
          }

          return result;
        }

        /// <summary>
        /// Deletes the saved search.
        /// </summary>
        /// <param name="searchId">The search identifier.</param>
        public void DeleteSavedSearch(int searchId)
        {
          // Delete returns the removed rows; only the first is passed to ScheduleDeleted.
          var deleteSearchResult = _dbsrv.Delete<DBSavedSearch>(x => x.SearchId == searchId);

          if (deleteSearchResult != null && deleteSearchResult.Any() && ScheduleDeleted != null)
          {
            ScheduleDeleted(deleteSearchResult[0]);
          }
        }

        /// <summary>
        /// Gets the filter options.
        /// </summary>
        /// <param name="searchId">The search identifier.</param>
        /// <returns>FilterOptions.</returns>
        public FilterOptions GetFilterOptions(int searchId)
        {
          var user = GetCurrentUser();
          var search = _dbsrv.GetSearch(user.MemberId, searchId);
          // Wraps the stored search in FilterOptions for editing or display.
          return new FilterOptions(search);
        }

        /// <summary>
        /// Saves the search.
        /// </summary>
        /// <param name="filterOptions">The filter options.</param>
        /// <returns>System.Int32.</returns>
        public int SaveSearch(FilterOptions filterOptions)
        {
          // Upsert keyed by member and search name: an existing search with the same name is
          // overwritten and keeps its SearchId. Returns 0 when there is no current member or
          // filterOptions is null.
          var user = GetCurrentUser();
          if (user != null && filterOptions != null)
          {
            var search = filterOptions.GetSaveSearch();
            search.SearchMemberId = user.MemberId;
            var existed = _dbsrv.GetSearch(user.MemberId, search.SearchName);
            if (existed != null)
            {
              search.SearchId = existed.SearchId;
              _dbsrv.Update(search);
            }
            else
            {
              _dbsrv.Add(search);
            }

            if (ScheduleSaved != null)
            {
              // Raised for both the update and the add case.
              ScheduleSaved(search);
            }

            return search.SearchId;
          }

          return 0;
        }

        /// <summary>
        /// Converts each API club to a DBClub; only a successful, non-empty list is written and
        /// timestamped, so an empty download leaves the timestamp as it was and ShouldUpdateClubs
        /// keeps reporting stale.
        /// </summary>
        private async Task<ResponceWrapper<List<DBClub>>> DownloadClubsAsync()
        {
          ResponceWrapper<List<DBClub>> result = null;
          var resultWrapper = await _apisrv.GetAllClubsAsync().ConfigureAwait(false);
          result = new ResponceWrapper<List<DBClub>>(resultWrapper.Status);
          if (result.Status == NetworkStatus.Success)
          {
            result.Result = resultWrapper.Result.Select(x => new DBClub(x)).ToList();
            if (result.Result.Any())
            {
              _dbsrv.AddClubs(result.Result);
              // The timestamp is local time marked as Utc, stored as a string and read back
              // through GetDateTime in ShouldUpdateClubs.
              _dbsrv.SaveOrUpdateSetting(new DBSetting { Name = DBSetting.Setting.ClubsUpdateTimeStamp.ToString(), Value = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).ToString() });
            }
          }

          return result;
        }

        /// <summary>
        /// True when no timestamp is stored, when the timestamp is more than one day old, or when
        /// the club table is empty. A timestamp 25 hours old gives true; one 2 hours old with clubs
        /// stored gives false.
        /// </summary>
        private bool ShouldUpdateClubs()
        {
          bool result = false;

          var setting = _dbsrv.GetSetting(DBSetting.Setting.ClubsUpdateTimeStamp.ToString());
          if (setting == null)
          {
            result = true;
          }
          else if (setting.GetDateTime().AddDays(1) < DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc))
          {
            result = true;
          }
          else if (!_dbsrv.GetAllClubs().Any())
          {
            return true;
          }

          return result;
        }

        /// <summary>
        /// Gets all clubs asynchronous.
        /// </summary>
        /// <param name="clubIds">The club ids.</param>
        /// <returns>Task{ResponceWrapper{List{DBClub}}}.</returns>
        public async Task<ResponceWrapper<List<DBClub>>> GetAllClubsAsync(List<int> clubIds = null)
        {
          ResponceWrapper<List<DBClub>> result = null;
          // Downloads only when stale; otherwise the wrapper is built from the app-wide
          // InternetStatus and filled from the database by the fallback below when it holds no
          // successful result.
          bool update = this.ShouldUpdateClubs();
          if (update)
          {
            Task<ResponceWrapper<List<DBClub>>> task = null;

            if (_clubsDownloadTask != null)
            {
              // Reuses a download already started by StartClubsDownloadIfStale, so a
              // login-triggered request is not repeated.
              task = _clubsDownloadTask;
            }
            else
            {
              task = this.DownloadClubsAsync();

              _clubsDownloadTask = task;
            }

            result = await task;
            // Cleared after awaiting so the next stale check starts a new download rather than
            // reusing a finished task.
            _clubsDownloadTask = null;
          }
          else
          {
            result = new ResponceWrapper<List<DBClub>>(AppSettings.InternetStatus);
          }

          //  if network is down
          if (result.Status != NetworkStatus.Success || !result.Result.Any())
          {
            // On a failed or empty download the stored clubs are returned, while the wrapper keeps
            // its failed status.
            result.Result = _dbsrv.GetAllClubs();
            _clubsDownloadTask = null;
          }

          if (clubIds != null && clubIds.Any())
          {
            // Narrows to the requested ids; ids with no matching club are simply missing from the
            // result, and a null or empty list returns all clubs.
            result.Result = result.Result.Where(c => clubIds.Any(id => id == c.ClubId)).ToList();
          }

          return result;
        }

        /// <summary>
        /// Starts a download only when the stored clubs are stale and none is already pending; it
        /// is not awaited here, and GetAllClubsAsync picks up the task.
        /// </summary>
        public void StartClubsDownloadIfStale()
        {
          if (this.ShouldUpdateClubs())
          {
            if (_clubsDownloadTask == null)
            {
              _clubsDownloadTask = this.DownloadClubsAsync();
            }
          }
        }

        /// <summary>
        /// Gets the default filter options asynchronous.
        /// </summary>
        /// <returns>Task{FilterOptions}.</returns>
        public async Task<FilterOptions> GetDefaultFilterOptionsAsync()
        {
          var user = GetCurrentUser();

          // Looks up the current member's club; when it is not found the options are returned with
          // no location.
          var club = this.GetClub(user.MemberClubId);
          FilterOptions cs = new FilterOptions();

          if (club != null)
          {
            cs.AddLocations(new List<LocationFilterParameter> { new LocationFilterParameter(club) });
          }

          return cs;
        }

        /// <summary>
        /// Gets the classes.
        /// </summary>
        /// <param name="clubIds">The club ids.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="forceFromService">if set to <c>true</c> [force from service].</param>
        /// <returns>Task{ResponceWrapper{List{DBClass}}}.</returns>
        public async Task<ResponceWrapper<List<DBClass>>> GetClasses(List<int> clubIds, DateTime startDate, DateTime endDate, bool forceFromService = false)
        {
          // Starts with the app-wide InternetStatus, DatabaseStatus true and an empty list; an
          // empty clubIds list returns that wrapper straight away.
          var classes = new ResponceWrapper<List<DBClass>>(AppSettings.InternetStatus) { DatabaseStatus = true };
          classes.Result = new List<DBClass>();
          if (!clubIds.Any())
          {
            return classes;
          }

          var cacheClasses = await _dbsrv.GetCachedClasses(clubIds, startDate, endDate).ConfigureAwait(false);
          // A forced call downloads every requested club; otherwise only the clubs the cache
          // reports as needing download are fetched.
          var clubIdsToDownload = forceFromService ? clubIds : cacheClasses.ClubIdsToDownload;

          if (clubIdsToDownload.Any())
          {
            classes = await _downloadManager.DownloadClasses(clubIdsToDownload, startDate, endDate).ConfigureAwait(false);
            // Keeps downloaded classes that overlap the range: starting on or before endDate and
            // ending on or after startDate.
            classes.Result = classes.Result.Where(c => c.StartDate <= endDate && c.EndDate >= startDate).ToList();
          }

          // Cached classes are merged when the call is not forced, or when a forced download
          // failed, so a failed refresh still shows cached data.
          if (cacheClasses.Classes != null && (!forceFromService || classes.Status != NetworkStatus.Success))
          {
            // Cached classes whose ClassId already came from the download are skipped, so
            // downloaded rows take precedence; downloaded 1 and 2 with cached 2 and 3 give 1, 2
            // and cached 3.
            var cachedClasses = cacheClasses.Classes.Where(x => !classes.Result.Any(cr => cr.ClassId == x.ClassId)).ToList();
            classes.Result.AddRange(cachedClasses);
          }

          return classes;
        }

        /// <summary>
        /// Gets the class.
        /// </summary>
        /// <param name="classId">The class identifier.</param>
        /// <returns>DBClass.</returns>
        public DBClass GetClass(int classId)
        {
          return this._dbsrv.GetCachedClass(classId);
        }

        /// <summary>
        /// Sets all classes stale.
        /// </summary>
        public void SetAllClassesStale()
        {
          _dbsrv.SetClassesStale();
        }

        /// <summary>
        /// Gets the class media.
        /// </summary>
        /// <param name="interestId">The interest identifier.</param>
        /// <param name="upcCode">The upc code.</param>
        /// <returns>DBMedia.</returns>
        public DBMedia GetClassMedia(int interestId, string upcCode)
        {
          var media = _dbsrv.GetClassMedia(interestId, upcCode);
          // Returns a blank DBMedia rather than null when nothing is stored for the interest and
          // code.
          return media ?? new DBMedia();
        }

        /// <summary>
        /// Gets the class description.
        /// </summary>
        /// <param name="interestId">The interest identifier.</param>
        /// <param name="upcCode">The upc code.</param>
        /// <returns>Task{System.String}.</returns>
        public async Task<string> GetClassDescription(int interestId, string upcCode)
        {
          var classResult = await this._apisrv.GetClassDescription(interestId, upcCode);
          if (classResult.Status == NetworkStatus.Success)
          {
            // Only the first product's description is used; a failed call or no results gives an
            // empty string.
            ClassProductHeader product = classResult.Result.results.FirstOrDefault();
            if (product != null)
            {
              return product.product.description;
            }
          }

          return string.Empty;
        }

        /// <summary>
        /// Saves the current search.
        /// </summary>
        /// <param name="filterOptions">The filter options.</param>
        public void SaveCurrentSearch(FilterOptions filterOptions)
        {
          var search = filterOptions.GetCurrentSearch();

          // Only one current search is kept: every existing row is deleted before the new one is
          // added.
          this._dbsrv.Delete<DBCurrentSearch>(x => true);
          this._dbsrv.Add(search);
        }

        /// <summary>
        /// Gets the current search.
        /// </summary>
        /// <returns>FilterOptions.</returns>
        public FilterOptions GetCurrentSearch()
        {
          var search = _dbsrv.Get<DBCurrentSearch>().FirstOrDefault();

          if (search != null)
          {
            return new FilterOptions(search);
          }
          else
          {
            // Without a stored current search, the defaults use the first club in the database as
            // the only location, or no location when no clubs are stored.
            FilterOptions filterOptions = new FilterOptions();
            var clubs = _dbsrv.GetAllClubs();

            if (clubs != null && clubs.Any())
            {
              filterOptions.Clubs = new List<LocationFilterParameter> { new LocationFilterParameter(clubs.FirstOrDefault()) };
            }

            return filterOptions;
          }
        }

        /// <summary>
        /// Gets the name of the search.
        /// </summary>
        /// <param name="searchId">The search identifier.</param>
        /// <returns>System.String.</returns>
        public string GetSearchName(int searchId)
        {
          var user = GetCurrentUser();
          var search = _dbsrv.GetSearch(user.MemberId, searchId);
          // An unknown search id gives an empty name.
          return search != null ? search.SearchName : string.Empty;
        }

        /// <summary>
        /// Legals the consent approved.
        /// </summary>
        public void LegalConsentApproved()
        {
          // Written as true and never cleared by this class.
          var setting = new DBSetting(DBSetting.Setting.LegalConsentApproved, true);
          this._dbsrv.SaveOrUpdateSetting(setting);
        }

        /// <summary>
        /// Determines whether [is legal consent approved].
        /// </summary>
        /// <returns>Boolean.</returns>
        public bool IsLegalConsentApproved()
        {
          return this._dbsrv.GetSetting(DBSetting.Setting.LegalConsentApproved.ToString()).GetBoolean(false);
        }

        /// <summary>
        /// Usings the location approved.
        /// </summary>
        /// <param name="useLocation">if set to <c>true</c> [use location].</param>
        public void UsingLocationApproved(bool useLocation)
        {
          var setting = new DBSetting(DBSetting.Setting.UsingLocationApproved, useLocation);
          this._dbsrv.SaveOrUpdateSetting(setting);
        }

        /// <summary>
        /// Determines whether [is using location approved].
        /// </summary>
        /// <returns>Boolean.</returns>
        public bool IsUsingLocationApproved()
        {
          return this._dbsrv.GetSetting(DBSetting.Setting.UsingLocationApproved.ToString()).GetBoolean(false);
        }

        /// <summary>
        /// Recents the location filter screen.
        /// </summary>
        /// <param name="locationScreen">The location screen.</param>
        public void RecentLocationFilterScreen(LocationScreen locationScreen)
        {
          // Stored as the enum's integer value and read back by GetRecentLocationFilterScreen.
          var setting = new DBSetting(DBSetting.Setting.RecentLocationScreen, (int)locationScreen);
          this._dbsrv.SaveOrUpdateSetting(setting);
        }

        /// <summary>
        /// Gets the recent location filter screen.
        /// </summary>
        /// <returns>LocationScreen.</returns>
        public LocationScreen GetRecentLocationFilterScreen()
        {
          var setting = _dbsrv.GetSetting(DBSetting.Setting.RecentLocationScreen.ToString());
          // A missing or empty setting gives None; otherwise the stored integer is cast back, with
          // 0 as the GetInt fallback.
          if (setting == null || string.IsNullOrEmpty(setting.Value))
          {
            return LocationScreen.None;
          }

          return (LocationScreen)setting.GetInt(0);
        }
    }
}

// Google Analytics (the tracker this service fed, with the id in AppSettings.TrackingId) is not available here:
// this is a plain stand-in that writes each tracked event to the application's Logger.
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Utilities;

namespace ALBEVAN.Common.Droid.Service
{
    /// <summary>
    /// Each Track method formats a one-line text and hands it to Write, which adds the tracking id
    /// and the last user name and member id set.
    /// </summary>
    public class AnalyticsService : IAnalyticsService
    {
        /// <summary>
        /// Set only through the write-only properties. Until then, the log shows an empty user name
        /// and member 0.
        /// </summary>
        private string _userName;
        private int _memberId;

        public string UserName
        {
            set { _userName = value; }
        }

        public int MemberID
        {
            set { _memberId = value; }
        }

        public void TrackState(string category, string action, string message)
        {
            Write(string.Format("event {0} / {1}: {2}", category, action, message));
        }

        public void TrackException(string message, bool isFatal)
        {
            // Example: TrackException("timeout", true) writes "exception (fatal): timeout".
            Write(string.Format("exception{0}: {1}", isFatal ? " (fatal)" : string.Empty, message));
        }

        public void TrackScreenView(string title)
        {
            Write(string.Format("screen {0}", title));
        }

        public void TrackSession(bool isStart)
        {
            Write(isStart ? "session start" : "session end");
        }

        public void TrackSocial(string socialSource, string message)
        {
            Write(string.Format("social {0}: {1}", socialSource, message));
        }

        private void Write(string text)
        {
            // Everything goes to Logger.Instance at debug level, so replacing Logger.Instance
            // redirects this output.
            Logger.Instance.Debug(string.Format("Analytics [{0}] user {1} member {2}: {3}", AppSettings.TrackingId, _userName, _memberId, text));
        }
    }
}

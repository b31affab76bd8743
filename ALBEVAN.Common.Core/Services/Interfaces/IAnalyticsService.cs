/*
 * Contract for recording analytics events; UserName and MemberID are write-only, so callers can
 * set them but cannot read them back through this interface.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IAnalyticsService
    {
        string UserName { set; }
        int MemberID { set; }

        void TrackState (string category, string action, string message);
        void TrackException (string message, bool isFatal);
        void TrackScreenView (string title);
        /// <summary>
        /// isStart tells whether a session begins (true) or ends (false).
        /// </summary>
        void TrackSession (bool isStart);
        void TrackSocial (string socialSource, string message);
    }
}

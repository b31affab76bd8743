/*
 * Server shape of a member; DBMember.Update reads FirstName, JoinDate, MemberNumber, ClubID,
 * MembershipTypeGroup and MemberUsageCount from it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Member
    {
        public Member() { }

        public string FirstName { get; set; }

        public string JoinDate { get; set; }

        public string MemberNumber { get; set; }

        /// <summary>
        /// DBMember.Update converts this text to an int, so it must be numeric or null.
        /// </summary>
        public string ClubID { get; set; }

        public string MembershipTypeID { get; set; }

        public string MembershipType { get; set; }

        public string MembershipTypeGroup { get; set; }

        public int MemberUsageCount { get; set; }

        public int MemberUsageDayCount { get; set; }
    }
}

/*
 * SQLite row for a member's profile, filled from a server Member by Update and copied onto another
 * instance by CopyTo. Update overwrites only the fields that come from the server, so local state
 * such as the logout flag and the welcome-overlay settings survives a refresh. SavedSearches are
 * the DBSavedSearch rows whose SearchMemberId matches MemberId.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBMember
    {
        public DBMember() { }

        public DBMember(global::ALBEVAN.Common.Core.Entity.Net.Member netMember)
        {
            Update(netMember);
        }

        /// <summary>
        /// Returns this so a fetched row can be refreshed and used in one expression; UserName,
        /// IsLoggedOut, ExternalMemberId, RefreshDate and the overlay fields are left untouched.
        /// </summary>
        public DBMember Update(global::ALBEVAN.Common.Core.Entity.Net.Member netMember)
        {
            MembershipId = netMember.MemberNumber;
            MemberFirstName = netMember.FirstName;
            MembershipType = netMember.MembershipTypeGroup;
            // Convert.ToInt32 turns a null ClubID into 0 but throws FormatException on non-numeric
            // text and OverflowException beyond the int range.
            MemberClubId = Convert.ToInt32(netMember.ClubID);

            MemberJoinDate = netMember.JoinDate;
            // Both counters are filled from MemberUsageCount.
            MyLTBucksBalance = netMember.MemberUsageCount;
            NumberOfVisits = netMember.MemberUsageCount;

            return this;
        }

        /// <summary>
        /// Copies every data field except MemberId, UserName, IsHideWelcomeOverlay,
        /// WelcomeOverlayState and SavedSearches, so the target keeps its own key and those values.
        /// </summary>
        public void CopyTo(DBMember dbMember)
        {
            dbMember.MembershipId = MembershipId;
            dbMember.MemberFirstName = MemberFirstName;
            dbMember.MembershipType = MembershipType;
            dbMember.MemberClubId = MemberClubId;

            dbMember.MemberJoinDate = MemberJoinDate;
            dbMember.MyLTBucksBalance = MyLTBucksBalance;
            dbMember.NumberOfVisits = NumberOfVisits;
            dbMember.RefreshDate = RefreshDate;
            dbMember.ExternalMemberId = ExternalMemberId;
            dbMember.IsLoggedOut = IsLoggedOut;
        }

        /// <summary>
        /// Generated by SQLite on insert; a new instance holds 0 until then.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [Column("member_id")]
        public int MemberId { get; set; }

        [Column("membership_id")]
        public string MembershipId { get; set; }

        [Column("first_name")]
        public string MemberFirstName { get; set; }

        [Column("membership_type")]
        public string MembershipType { get; set; }

        [Column("clubid")]
        [ForeignKey(typeof(DBClub))]
        public int MemberClubId { get; set; }

        [Column("member_join_date")]
        public string MemberJoinDate { get; set; }

        [Column("mycysazo_balance")]
        public int MyLTBucksBalance { get; set; }

        [Column("number_of_visits")]
        public int NumberOfVisits { get; set; }

        [Column("is_logged_out")]
        public bool IsLoggedOut { get; set; }

        [Column("user_name")]
        public string UserName { get; set; }

        [Column("external_member_id")]
        public int ExternalMemberId { get; set; }

        [Column("is_hide_welcome_overlay")]
        public bool IsHideWelcomeOverlay { get; set; }

        [Column("welcome_overlay_state")]
        public int WelcomeOverlayState { get; set; }

        [Column("refresh_date")]
        public DateTime RefreshDate { get; set; }

        [OneToMany]
        public List<DBSavedSearch> SavedSearches { get; set; }

    }
}

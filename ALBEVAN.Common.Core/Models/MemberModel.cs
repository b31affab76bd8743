/*
 * Builds a MemberModel from a DBMember, copying the plain fields and parsing the join date and
 * membership type from their stored strings.
 */
using System;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Helpers;

namespace ALBEVAN.Common.Core.Models
{
    using ALBEVAN.Common.Core.Enums;

    public class MemberModel
    {
        public MemberModel()
        {
            
        }

        public int MemberId { get; set; }
        public string MembershipId { get; set; }
        public string MemberFirstName { get; set; }
        public MembershipLevel MembershipType { get; set; }
        public int MemberClubId { get; set; }
        public DateTime MemberJoinDate { get; set; }
        public int MyLTBucksBalance { get; set; }
        public int NumberOfVisits { get; set; }
        public bool AcceptedLegal { get; set; }

        public bool IsHideWelcomeOverlay { get; set; }
        public int WelcomeOverlayState { get; set; }

        public static MemberModel FromDbModel(DBMember dbMember)
        {
            MemberModel result = new MemberModel
                                     {
                                         MemberId = dbMember.MemberId,
                                         MembershipId = dbMember.MembershipId,
                                         MemberFirstName = dbMember.MemberFirstName,
                                         MemberClubId = dbMember.MemberClubId,
                                         MyLTBucksBalance = dbMember.MyLTBucksBalance,
                                         NumberOfVisits = dbMember.NumberOfVisits,
                                         IsHideWelcomeOverlay = dbMember.IsHideWelcomeOverlay,
                                         WelcomeOverlayState = dbMember.WelcomeOverlayState
                                     };

            DateTime joinDate;
            // If the stored date does not parse, MemberJoinDate stays DateTime.MinValue instead of
            // an exception being thrown.
            if (DateTime.TryParse(dbMember.MemberJoinDate, out joinDate))
            {
                result.MemberJoinDate = joinDate;
            }

            MembershipLevel membershipLevel;
            // Enum.TryParse is case-sensitive here and also accepts numeric strings. On failure
            // MembershipType keeps its default value, the member equal to zero.
            if (Enum.TryParse(dbMember.MembershipType, out membershipLevel))
            {
                result.MembershipType = membershipLevel;
            }

            return result;
        }
    }
}

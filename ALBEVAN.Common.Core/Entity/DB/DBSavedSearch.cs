/*
 * SQLite row for a named search saved for a member, built by copying the four list strings from
 * DBCurrentSearch.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBSavedSearch
    {
        public DBSavedSearch() { }

        /// <summary>
        /// SearchName and SearchMemberId are not copied and must be set by the caller; SearchId
        /// stays 0 until SQLite assigns it on insert.
        /// </summary>
        public DBSavedSearch(DBCurrentSearch search)
        {
            ClubList = search.ClubList;
            InstructorList = search.InstructorList;
            ClassTypeList = search.ClassTypeList;
            ClassTimeList = search.ClassTimeList;
        }

        [PrimaryKey,Column("id"), AutoIncrement]
        public int SearchId { get; set; }

        [Column("search_name")]
        public string SearchName { get; set; }

        /// <summary>
        /// Points at DBMember.MemberId, which places this row in that member's SavedSearches.
        /// </summary>
        [Column("search_member_id")]
        [ForeignKey(typeof(DBMember))]
        public int SearchMemberId { get; set; }

        [Column("club_list")]
        public string ClubList { get; set; }

        [Column("instructor_list")]
        public string InstructorList { get; set; }

        [Column("class_type_list")]
        public string ClassTypeList { get; set; }

        [Column("class_time_list")]
        public string ClassTimeList { get; set; }
    }
}

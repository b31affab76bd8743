/*
 * SQLite row holding the current filter choices as four list strings, which DBSavedSearch copies
 * when a search is saved.
 */
using SQLite.Net.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBCurrentSearch
    {
        public DBCurrentSearch() { }

        /// <summary>
        /// Not auto-incremented, so the caller chooses the id.
        /// </summary>
        [PrimaryKey]
        [Column("id")]
        public int SearchId { get; set; }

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

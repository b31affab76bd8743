/*
 * SQLite row for an instructor built from a server Instructor and keyed by its instructor_id.
 */
using SQLite.Net.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBInstructor
    {
        public DBInstructor() { }

        /// <summary>
        /// EmployeeId is not filled from the server's nullable employee_id, so it stays 0 here.
        /// </summary>
        public DBInstructor(global::ALBEVAN.Common.Core.Entity.Net.Instructor instructor)
        {
            InstructorId = instructor.instructor_id;
            DisplayName = instructor.name;
            ShortName = instructor.nickname;
        }

        [PrimaryKey]
        [Column("instructor_id")]
        public int InstructorId { get; set; }

        [Column("display_name")]
        public string DisplayName { get; set; }

        [Column("short_name")]
        public string ShortName { get; set; }

        [Column("employee_id")]
        public int EmployeeId { get; set; }
    }
}

/*
 * Join row linking one DBClass to one DBInstructor, with the assignment's substitute flag and date
 * range. DBClass.Instructors loads these rows by ClassId, and Instructor is read along with each
 * row through CascadeRead.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;
using System;
using System.Globalization;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class InstructorClass
    {
        public InstructorClass() { }
        public InstructorClass(global::ALBEVAN.Common.Core.Entity.Net.Instructor instructor, int classId)
        {
            Instructor = new DBInstructor(instructor);
            InstructorId = instructor.instructor_id;
            // Only an exact, case-sensitive "S" marks a substitute; null or any other text gives
            // false.
            Substitute = instructor.substitute == "S";
            // The text is parsed as a bare local date and then relabelled Utc without shifting, so
            // the stored value is midnight of the written day; text not in yyyy-MM-dd form throws
            // FormatException.
            StartDate = DateTime.SpecifyKind(DateTime.ParseExact(instructor.startdate, @"yyyy-MM-dd",
                                                                    CultureInfo.InvariantCulture,
                                                                    DateTimeStyles.AssumeLocal), DateTimeKind.Utc);
            EndDate = DateTime.SpecifyKind(DateTime.ParseExact(instructor.enddate, @"yyyy-MM-dd",
                                                                    CultureInfo.InvariantCulture,
                                                                    DateTimeStyles.AssumeLocal), DateTimeKind.Utc);
            ClassId = classId;
        }
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        [ForeignKey(typeof(DBInstructor))]
        public int InstructorId { get; set; }

        [ManyToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public DBInstructor Instructor { get; set; }

        [ForeignKey(typeof(DBClass))]
        public int ClassId { get; set; }

        [Column("substitute")]
        public bool Substitute { get; set; }

        [Column("start_date")]
        public DateTime StartDate { get; set; }

        [Column("end_date")]
        public DateTime EndDate { get; set; }
    }
}

/*
 * SQLite row holding the description of a class-time choice, with an id that SQLite assigns on
 * insert.
 */
using SQLite.Net.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBClassTimes
    {
        public DBClassTimes() { }

        [AutoIncrement, PrimaryKey]
        [Column("class_time_id")]
        public int ClassTimeId { get; set; }

        [Column("class_time_description")]
        public string ClassTimeDescription { get; set; }
    }
}

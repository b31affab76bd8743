/*
 * SQLite row for a class type built from a server Interest, keeping its id and its short and long
 * descriptions.
 */
using SQLite.Net.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBClassType
    {
        public DBClassType() { }

        public DBClassType(global::ALBEVAN.Common.Core.Entity.Net.Interest interest)
        {
            Id = interest.id;
            ShortDescription = interest.short_desc;
            LongDescription = interest.long_desc;
        }

        /// <summary>
        /// Taken from the server's interest id rather than generated, so each interest maps to one
        /// row.
        /// </summary>
        [Column("id")]
        [PrimaryKey]
        public int Id { get; set; }

        [Column("short_desc")]
        public string ShortDescription { get; set; }

        [Column("long_desc")]
        public string LongDescription { get; set; }
    }
}

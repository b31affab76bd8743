/*
 * Plain holder of a Guid id, a name and a section, with no SQLite mapping attributes.
 */
using System;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBFilterParameter
    {
        public DBFilterParameter() { }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Section { get; set; }
    }
}

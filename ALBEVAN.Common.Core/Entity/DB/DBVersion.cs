/*
 * Plain holder for a version string, with no SQLite mapping attributes.
 */
using System;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBVersion
    {
        public DBVersion() { }

        public string Version { get; set; }
    }
}

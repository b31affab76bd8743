// Working replacement for SQLite.Net-PCL (not served here): SQLite.Net.Interop.ISQLitePlatform, the platform
// that gives the connection its native SQLite (here through SQLitePCLRaw).
using SQLitePCL;

namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform
    {
        /// <summary>
        /// Opens (creating it if needed) the database file for reading and writing.
        /// </summary>
        sqlite3 Open(string databasePath);
    }
}

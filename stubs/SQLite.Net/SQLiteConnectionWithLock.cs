// Working replacement for SQLite.Net-PCL (not served here): SQLite.Net.SQLiteConnectionWithLock, a connection made
// from a SQLiteConnectionString.
using SQLite.Net.Interop;

namespace SQLite.Net
{
    public class SQLiteConnectionWithLock : SQLiteConnection
    {
        public SQLiteConnectionWithLock(ISQLitePlatform sqlitePlatform, SQLiteConnectionString connectionString)
            : base(sqlitePlatform, connectionString.DatabasePath, connectionString.StoreDateTimeAsTicks)
        {
        }
    }
}

// Working replacement for SQLite.Net.Platform.XamarinAndroid (not served here): the Android platform of SQLite.Net,
// opening databases with the SQLite that SQLitePCLRaw's bundle brings.
using SQLite.Net.Interop;
using SQLitePCL;

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : ISQLitePlatform
    {
        public SQLitePlatformAndroid()
        {
            Batteries_V2.Init();
        }

        public sqlite3 Open(string databasePath)
        {
            sqlite3 handle;
            var result = raw.sqlite3_open_v2(databasePath, out handle, raw.SQLITE_OPEN_READWRITE | raw.SQLITE_OPEN_CREATE, null);
            if (result != raw.SQLITE_OK)
            {
                var message = handle != null ? raw.sqlite3_errmsg(handle).utf8_to_string() : "unable to open " + databasePath;
                handle?.Dispose();
                throw new SQLiteException((Result)result, message);
            }
            return handle;
        }
    }
}

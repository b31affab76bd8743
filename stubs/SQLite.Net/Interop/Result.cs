// Working replacement for SQLite.Net-PCL (not served here): SQLite.Net.Interop.Result, SQLite's primary result codes.

namespace SQLite.Net.Interop
{
    public enum Result
    {
        Busy = 5,
        Locked = 6
    }
}

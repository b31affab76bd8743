// Working replacement for SQLite.Net-PCL (not served here): SQLite.Net.SQLiteException, an error SQLite reported.
using System;
using SQLite.Net.Interop;

namespace SQLite.Net
{
    public class SQLiteException : Exception
    {
        public SQLiteException(Result result, string message)
            : base(message)
        {
            Result = result;
        }

        public Result Result { get; private set; }
    }
}

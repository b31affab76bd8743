// Working replacement for SQLite.Net-PCL (not served here): SQLite.Net.TableQuery<T>, the rows of a table,
// read from the database when enumerated (LINQ over it runs in memory).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SQLite.Net
{
    public class TableQuery<T> : IEnumerable<T>
    {
        private readonly SQLiteConnection _connection;

        internal TableQuery(SQLiteConnection connection)
        {
            _connection = connection;
        }

        public IEnumerator<T> GetEnumerator()
        {
            var map = TableMapping.Get(typeof(T));
            return _connection.Query(map, "SELECT * FROM [" + map.TableName + "]").Cast<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

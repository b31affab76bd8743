// Working replacement for SQLite.Net-PCL (not served here): SQLite.Net.SQLiteConnection, an open connection to a
// SQLite database file that maps entity types to tables (see TableMapping) and stores and reads their rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite.Net.Interop;
using SQLitePCL;

namespace SQLite.Net
{
    /// <summary>
    /// Every read and write goes through Run, which prepares, binds and steps one statement;
    /// TableMapping supplies table names, columns and storage conversions, and RunInTransaction
    /// nests savepoints by a depth counter.
    /// </summary>
    public class SQLiteConnection : IDisposable
    {
        private const int BusyTimeoutMilliseconds = 5000;

        private sqlite3 _handle;
        private readonly bool _storeDateTimeAsTicks;
        private bool _inTransaction;
        private int _savepointDepth;

        public SQLiteConnection(ISQLitePlatform sqlitePlatform, string databasePath, bool storeDateTimeAsTicks = true)
        {
            _storeDateTimeAsTicks = storeDateTimeAsTicks;
            _handle = sqlitePlatform.Open(databasePath);
            // Busy statements wait up to five seconds here, while SQLite.Net's default busy
            // timeout is a tenth of a second.
            raw.sqlite3_busy_timeout(_handle, BusyTimeoutMilliseconds);
        }

        #region Tables

        /// <summary>
        /// Creates the table of T if it does not exist, or adds the columns it misses.
        /// </summary>
        public int CreateTable<T>()
        {
            var map = TableMapping.Get(typeof(T));
            var existing = new List<string>();
            Run("PRAGMA table_info([" + map.TableName + "])", null,
                stmt => existing.Add(raw.sqlite3_column_text(stmt, 1).utf8_to_string()));

            // No indexes are created for indexed columns, unlike SQLite.Net, whose CreateTable
            // also creates them.
            if (!existing.Any())
            {
                var columns = string.Join(", ", map.Columns.Select(c => c.Declaration(_storeDateTimeAsTicks)));
                return Execute("CREATE TABLE IF NOT EXISTS [" + map.TableName + "] (" + columns + ")");
            }

            var count = 0;
            foreach (var column in map.Columns.Where(c => !existing.Contains(c.Name, StringComparer.OrdinalIgnoreCase)))
            {
                count += Execute("ALTER TABLE [" + map.TableName + "] ADD COLUMN " + column.Declaration(_storeDateTimeAsTicks));
            }
            return count;
        }

        public int DropTable<T>()
        {
            return Execute("DROP TABLE IF EXISTS [" + TableMapping.Get(typeof(T)).TableName + "]");
        }

        public TableQuery<T> Table<T>() where T : class
        {
            return new TableQuery<T>(this);
        }

        #endregion

        #region Reading

        /// <summary>
        /// The predicate is compiled and tested in memory against the table's rows, where
        /// SQLite.Net turns it into a WHERE clause; Find below works the same way.
        /// </summary>
        public T Get<T>(Expression<Func<T, bool>> predicate) where T : class
        {
            return Table<T>().First(predicate.Compile());
        }

        public T Find<T>(Expression<Func<T, bool>> predicate) where T : class
        {
            return Table<T>().FirstOrDefault(predicate.Compile());
        }

        internal List<object> Query(TableMapping map, string query, params object[] args)
        {
            var result = new List<object>();
            TableMapping.Column[] columns = null;
            Run(query, args, stmt =>
            {
                if (columns == null)
                {
                    columns = new TableMapping.Column[raw.sqlite3_column_count(stmt)];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        columns[i] = map.FindColumn(raw.sqlite3_column_name(stmt, i).utf8_to_string());
                    }
                }
                var obj = Activator.CreateInstance(map.MappedType);
                for (int i = 0; i < columns.Length; i++)
                {
                    if (columns[i] != null)
                    {
                        columns[i].SetValue(obj, TableMapping.FromStorage(ReadColumn(stmt, i), columns[i].Property.PropertyType));
                    }
                }
                result.Add(obj);
            });
            return result;
        }

        internal object FindByPrimaryKey(TableMapping map, object primaryKey)
        {
            return Query(map, "SELECT * FROM [" + map.TableName + "] WHERE [" + map.PK.Name + "] = ?", primaryKey).FirstOrDefault();
        }

        #endregion

        #region Writing

        public int Insert(object obj)
        {
            return Insert(obj, false);
        }

        public int InsertAll(IEnumerable objects, bool runInTransaction = true)
        {
            var count = 0;
            Action insertAll = () =>
            {
                foreach (var obj in objects)
                {
                    count += Insert(obj, false);
                }
            };
            if (runInTransaction)
            {
                RunInTransaction(insertAll);
            }
            else
            {
                insertAll();
            }
            return count;
        }

        public int InsertOrReplaceAll(IEnumerable objects)
        {
            var count = 0;
            RunInTransaction(() =>
            {
                foreach (var obj in objects)
                {
                    count += Insert(obj, true);
                }
            });
            return count;
        }

        public int Update(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            var map = MapWithPrimaryKey(obj);
            var columns = map.Columns.Where(c => !c.IsPK).ToList();
            var sql = "UPDATE [" + map.TableName + "] SET " + string.Join(", ", columns.Select(c => "[" + c.Name + "] = ?"))
                      + " WHERE [" + map.PK.Name + "] = ?";
            var args = columns.Select(c => c.GetValue(obj)).Concat(new[] { map.PK.GetValue(obj) }).ToArray();
            return Execute(sql, args);
        }

        public int Delete(object objectToDelete)
        {
            var map = MapWithPrimaryKey(objectToDelete);
            return Execute("DELETE FROM [" + map.TableName + "] WHERE [" + map.PK.Name + "] = ?", map.PK.GetValue(objectToDelete));
        }

        public int DeleteAll<T>()
        {
            return Execute("DELETE FROM [" + TableMapping.Get(typeof(T)).TableName + "]");
        }

        public int Execute(string query, params object[] args)
        {
            Run(query, args, null);
            return raw.sqlite3_changes(_handle);
        }

        private int Insert(object obj, bool orReplace)
        {
            if (obj == null)
            {
                return 0;
            }
            var map = TableMapping.Get(obj.GetType());
            var autoIncKey = map.PK != null && map.PK.IsAutoInc ? map.PK : null;
            var columns = map.Columns.Where(c => c != autoIncKey
                                                 || (orReplace && Convert.ToInt64(c.GetValue(obj)) != 0)).ToList();
            var sql = (orReplace ? "INSERT OR REPLACE INTO [" : "INSERT INTO [") + map.TableName + "] ("
                      + string.Join(", ", columns.Select(c => "[" + c.Name + "]")) + ") VALUES ("
                      + string.Join(", ", columns.Select(c => "?")) + ")";
            var count = Execute(sql, columns.Select(c => c.GetValue(obj)).ToArray());
            if (autoIncKey != null && !columns.Contains(autoIncKey))
            {
                autoIncKey.SetValue(obj, TableMapping.FromStorage(raw.sqlite3_last_insert_rowid(_handle), autoIncKey.Property.PropertyType));
            }
            return count;
        }

        private static TableMapping MapWithPrimaryKey(object obj)
        {
            var map = TableMapping.Get(obj.GetType());
            if (map.PK == null)
            {
                throw new NotSupportedException("Cannot change " + map.TableName + ": it has no PK");
            }
            return map;
        }

        #endregion

        #region Transactions

        public void BeginTransaction()
        {
            if (_inTransaction)
            {
                throw new InvalidOperationException("Cannot begin a transaction while already in a transaction.");
            }
            Execute("BEGIN TRANSACTION");
            _inTransaction = true;
        }

        public void Commit()
        {
            if (_inTransaction)
            {
                _inTransaction = false;
                Execute("COMMIT");
            }
        }

        /// <summary>
        /// Runs the action in a savepoint (nested in an open transaction, or as its own transaction):
        /// released when the action ends, rolled back when it throws.
        /// </summary>
        public void RunInTransaction(Action action)
        {
            var savepoint = "S" + _savepointDepth++;
            try
            {
                Execute("SAVEPOINT " + savepoint);
                try
                {
                    action();
                }
                catch
                {
                    Execute("ROLLBACK TO " + savepoint);
                    Execute("RELEASE " + savepoint);
                    throw;
                }
                Execute("RELEASE " + savepoint);
            }
            finally
            {
                _savepointDepth--;
            }
        }

        #endregion

        #region Statements

        /// <summary>
        /// Prepares the statement, binds the arguments to its '?' in order, steps it to the end and calls onRow on each row.
        /// </summary>
        private void Run(string query, object[] args, Action<sqlite3_stmt> onRow)
        {
            sqlite3_stmt stmt;
            Check(raw.sqlite3_prepare_v2(_handle, query, out stmt));
            using (stmt)
            {
                for (int i = 0; args != null && i < args.Length; i++)
                {
                    Bind(stmt, i + 1, TableMapping.ToStorage(args[i], _storeDateTimeAsTicks));
                }
                int result;
                while ((result = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                    if (onRow != null)
                    {
                        onRow(stmt);
                    }
                }
                if (result != raw.SQLITE_DONE)
                {
                    Check(result);
                }
            }
        }

        private static void Bind(sqlite3_stmt stmt, int index, object value)
        {
            if (value == null)
            {
                raw.sqlite3_bind_null(stmt, index);
            }
            else if (value is long)
            {
                raw.sqlite3_bind_int64(stmt, index, (long)value);
            }
            else if (value is double)
            {
                raw.sqlite3_bind_double(stmt, index, (double)value);
            }
            else if (value is byte[])
            {
                raw.sqlite3_bind_blob(stmt, index, (byte[])value);
            }
            else
            {
                raw.sqlite3_bind_text(stmt, index, (string)value);
            }
        }

        private static object ReadColumn(sqlite3_stmt stmt, int index)
        {
            switch (raw.sqlite3_column_type(stmt, index))
            {
                case raw.SQLITE_INTEGER:
                    return raw.sqlite3_column_int64(stmt, index);
                case raw.SQLITE_FLOAT:
                    return raw.sqlite3_column_double(stmt, index);
                case raw.SQLITE_TEXT:
                    return raw.sqlite3_column_text(stmt, index).utf8_to_string();
                case raw.SQLITE_BLOB:
                    return raw.sqlite3_column_blob(stmt, index).ToArray();
                default:
                    return null;
            }
        }

        private void Check(int result)
        {
            if (result != raw.SQLITE_OK)
            {
                throw new SQLiteException((Result)(result & 0xff), raw.sqlite3_errmsg(_handle).utf8_to_string());
            }
        }

        #endregion

        public void Dispose()
        {
            if (_handle != null)
            {
                _handle.Dispose();
                _handle = null;
            }
        }
    }
}

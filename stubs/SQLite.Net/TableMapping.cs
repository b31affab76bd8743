// Working replacement for SQLite.Net-PCL (not served here): how an entity type maps to a table (its name, the
// columns made from its public read/write properties, the primary key) and how values are stored and read.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SQLite.Net.Attributes;

namespace SQLite.Net
{
    /// <summary>
    /// Maps an entity type to a table and converts values to and from what SQLite stores. Columns
    /// come from public readable and writable non-indexer properties without an Ignore attribute.
    /// The table name is always the bare type name, so a Table attribute is never read, unlike
    /// SQLite.Net, which takes the name from that attribute when present.
    /// </summary>
    internal class TableMapping
    {
        private static readonly ConcurrentDictionary<Type, TableMapping> _mappings = new ConcurrentDictionary<Type, TableMapping>();

        private TableMapping(Type type)
        {
            MappedType = type;
            TableName = type.Name;
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                          .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                                      && p.GetCustomAttribute<IgnoreAttribute>(true) == null)
                          .Select(p => new Column(p))
                          .ToList();
            PK = Columns.FirstOrDefault(c => c.IsPK);
        }

        public static TableMapping Get(Type type)
        {
            return _mappings.GetOrAdd(type, t => new TableMapping(t));
        }

        public Type MappedType { get; private set; }

        public string TableName { get; private set; }

        public List<Column> Columns { get; private set; }

        public Column PK { get; private set; }

        public Column FindColumn(string name)
        {
            return Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal class Column
        {
            public Column(PropertyInfo property)
            {
                Property = property;
                var column = property.GetCustomAttribute<ColumnAttribute>(true);
                Name = column != null ? column.Name : property.Name;
                IsPK = property.GetCustomAttribute<PrimaryKeyAttribute>(true) != null;
                IsAutoInc = property.GetCustomAttribute<AutoIncrementAttribute>(true) != null;
                StorageType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            }

            public PropertyInfo Property { get; private set; }

            public string Name { get; private set; }

            public bool IsPK { get; private set; }

            public bool IsAutoInc { get; private set; }

            public Type StorageType { get; private set; }

            public object GetValue(object obj)
            {
                return Property.GetValue(obj);
            }

            public void SetValue(object obj, object value)
            {
                Property.SetValue(obj, value);
            }

            public string Declaration(bool storeDateTimeAsTicks)
            {
                var declaration = "[" + Name + "] " + SqlType(StorageType, storeDateTimeAsTicks);
                if (IsPK)
                {
                    declaration += " primary key";
                }
                if (IsAutoInc)
                {
                    declaration += " autoincrement";
                }
                return declaration;
            }
        }

        private static string SqlType(Type type, bool storeDateTimeAsTicks)
        {
            if (type == typeof(bool) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(short)
                || type == typeof(ushort) || type == typeof(int) || type == typeof(uint) || type.IsEnum)
            {
                return "integer";
            }
            if (type == typeof(long) || type == typeof(ulong) || type == typeof(TimeSpan))
            {
                return "bigint";
            }
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
            {
                return "float";
            }
            if (type == typeof(DateTime))
            {
                return storeDateTimeAsTicks ? "bigint" : "datetime";
            }
            if (type == typeof(Guid))
            {
                return "varchar(36)";
            }
            if (type == typeof(byte[]))
            {
                return "blob";
            }
            if (type == typeof(string))
            {
                return "varchar";
            }
            throw new NotSupportedException("Don't know about " + type);
        }

        /// <summary>
        /// Turns a property value into what SQLite stores: null, long, double, string or byte[].
        /// </summary>
        public static object ToStorage(object value, bool storeDateTimeAsTicks)
        {
            if (value == null)
            {
                return null;
            }
            if (value is string || value is byte[] || value is long || value is double)
            {
                return value;
            }
            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }
            if (value is DateTime)
            {
                var dateTime = (DateTime)value;
                return storeDateTimeAsTicks ? (object)dateTime.Ticks
                                            : dateTime.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            }
            if (value is TimeSpan)
            {
                return ((TimeSpan)value).Ticks;
            }
            if (value is Guid)
            {
                return value.ToString();
            }
            if (value is float || value is decimal)
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            if (value is Enum)
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns what SQLite gave (null, long, double, string or byte[]) into a value of the property's type.
        /// </summary>
        public static object FromStorage(object stored, Type propertyType)
        {
            var type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (stored == null)
            {
                return type.IsValueType && type == propertyType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return Convert.ToString(stored, CultureInfo.InvariantCulture);
            }
            if (type == typeof(byte[]))
            {
                return stored;
            }
            if (type == typeof(bool))
            {
                return Convert.ToInt64(stored, CultureInfo.InvariantCulture) != 0;
            }
            if (type == typeof(DateTime))
            {
                if (stored is string)
                {
                    return DateTime.Parse((string)stored, CultureInfo.InvariantCulture);
                }
                return new DateTime(Convert.ToInt64(stored, CultureInfo.InvariantCulture), DateTimeKind.Utc);
            }
            if (type == typeof(TimeSpan))
            {
                return new TimeSpan(Convert.ToInt64(stored, CultureInfo.InvariantCulture));
            }
            if (type == typeof(Guid))
            {
                return Guid.Parse(Convert.ToString(stored, CultureInfo.InvariantCulture));
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, Convert.ToInt64(stored, CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(stored, type, CultureInfo.InvariantCulture);
        }
    }
}

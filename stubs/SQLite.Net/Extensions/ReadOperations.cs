// Working replacement for SQLiteNetExtensions (not served here): the read extensions of
// SQLiteNetExtensions.Extensions that load objects with their related objects (ManyToOne, OneToMany).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using SQLite.Net;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Extensions
{
    /// <summary>
    /// GetAllWithChildren and GetChild both end in the private GetChild, which fills one
    /// relationship property and, when recursive, walks the CascadeRead relationships of newly
    /// loaded objects; one cache keyed by type and primary key is shared, so each row becomes a
    /// single object.
    /// </summary>
    public static class ReadOperations
    {
        /// <summary>
        /// Loads the rows of T that match the filter (all without one) with their relationships; recursive also loads,
        /// through CascadeRead relationships, the relationships of the related objects.
        /// </summary>
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null, bool recursive = false)
            where T : class
        {
            IEnumerable<T> elements = conn.Table<T>();
            if (filter != null)
            {
                // The filter runs in memory as a compiled delegate over what the table query
                // yields, whereas SQLiteNetExtensions hands the expression to the table query.
                elements = elements.Where(filter.Compile());
            }
            var list = elements.ToList();
            var loaded = new Dictionary<Tuple<Type, object>, object>();
            foreach (var element in list)
            {
                GetChildren(conn, element, recursive, false, loaded);
            }
            return list;
        }

        /// <summary>
        /// Loads the one relationship property of the element the expression names.
        /// </summary>
        public static void GetChild<T>(this SQLiteConnection conn, T element, Expression<Func<T, object>> propertyExpression, bool recursive = false)
        {
            var body = propertyExpression.Body;
            while (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            var property = (PropertyInfo)((MemberExpression)body).Member;
            GetChild(conn, element, property, recursive, new Dictionary<Tuple<Type, object>, object>());
        }

        private static void GetChildren(SQLiteConnection conn, object element, bool recursive, bool cascadeReadOnly,
                                        Dictionary<Tuple<Type, object>, object> loaded)
        {
            foreach (var property in element.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var relationship = property.GetCustomAttribute<RelationshipAttribute>(true);
                if (relationship != null && (!cascadeReadOnly || relationship.CascadeOperations.HasFlag(CascadeOperation.CascadeRead)))
                {
                    GetChild(conn, element, property, recursive, loaded);
                }
            }
        }

        private static void GetChild(SQLiteConnection conn, object element, PropertyInfo property, bool recursive,
                                     Dictionary<Tuple<Type, object>, object> loaded)
        {
            var relationship = property.GetCustomAttribute<RelationshipAttribute>(true);
            var elementMap = TableMapping.Get(element.GetType());
            var children = new List<object>();

            // Only ManyToOne and OneToMany are handled here; OneToOne, ManyToMany and TextBlob
            // properties are left untouched, unlike SQLiteNetExtensions, which loads them too.
            if (relationship is ManyToOneAttribute)
            {
                var childMap = TableMapping.Get(property.PropertyType);
                var foreignKey = ForeignKeyTo(elementMap, property.PropertyType);
                var key = foreignKey.GetValue(element);
                object child = null;
                if (key != null && !loaded.TryGetValue(Tuple.Create(property.PropertyType, key), out child))
                {
                    child = conn.FindByPrimaryKey(childMap, key);
                    if (child != null)
                    {
                        loaded[Tuple.Create(property.PropertyType, key)] = child;
                        children.Add(child);
                    }
                }
                property.SetValue(element, child);
            }
            else if (relationship is OneToManyAttribute)
            {
                var childType = property.PropertyType.GetGenericArguments()[0];
                var childMap = TableMapping.Get(childType);
                var foreignKey = ForeignKeyTo(childMap, element.GetType());
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(childType));
                var rows = conn.Query(childMap, "SELECT * FROM [" + childMap.TableName + "] WHERE [" + foreignKey.Name + "] = ?",
                                      elementMap.PK.GetValue(element));
                foreach (var row in rows)
                {
                    object child;
                    var key = Tuple.Create(childType, childMap.PK != null ? childMap.PK.GetValue(row) : new object());
                    if (!loaded.TryGetValue(key, out child))
                    {
                        child = row;
                        loaded[key] = child;
                        children.Add(child);
                    }
                    list.Add(child);
                }
                property.SetValue(element, list);
            }

            if (recursive && relationship.CascadeOperations.HasFlag(CascadeOperation.CascadeRead))
            {
                foreach (var child in children)
                {
                    GetChildren(conn, child, true, true, loaded);
                }
            }
        }

        private static TableMapping.Column ForeignKeyTo(TableMapping map, Type foreignType)
        {
            var column = map.Columns.FirstOrDefault(c =>
            {
                var foreignKey = c.Property.GetCustomAttribute<ForeignKeyAttribute>(true);
                return foreignKey != null && foreignKey.ForeignType == foreignType;
            });
            if (column == null)
            {
                throw new InvalidOperationException(map.TableName + " has no foreign key to " + foreignType.Name);
            }
            return column;
        }
    }
}

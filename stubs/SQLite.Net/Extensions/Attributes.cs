// Working replacement for SQLiteNetExtensions (not served here): the relationship attributes of
// SQLiteNetExtensions.Attributes that the entities use. Relationship properties are not columns.
using System;
using SQLite.Net.Attributes;

namespace SQLiteNetExtensions.Attributes
{
    /// <summary>
    /// What follows a relationship: CascadeRead loads it again on the children when reading recursively.
    /// </summary>
    [Flags]
    public enum CascadeOperation
    {
        CascadeRead = 1 << 1,
        CascadeInsert = 1 << 2,
        CascadeDelete = 1 << 3,
        All = CascadeRead | CascadeInsert | CascadeDelete
    }

    /// <summary>
    /// The property holds related objects, not a column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class RelationshipAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }

    /// <summary>
    /// The property holds the object whose primary key is in this object's foreign key to its type.
    /// </summary>
    public class ManyToOneAttribute : RelationshipAttribute
    {
    }

    /// <summary>
    /// The property (a List) holds the objects whose foreign key to this type is this object's primary key.
    /// </summary>
    public class OneToManyAttribute : RelationshipAttribute
    {
    }

    /// <summary>
    /// The column holds the primary key of an object of the foreign type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; private set; }
    }
}

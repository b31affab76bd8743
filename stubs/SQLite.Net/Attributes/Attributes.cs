// Working replacement for SQLite.Net-PCL (not served here): the mapping attributes of SQLite.Net.Attributes
// that the entities use.
using System;

namespace SQLite.Net.Attributes
{
    /// <summary>
    /// Marks the property that is the table's primary key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// The primary key is given by SQLite on insert (integer keys).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the column the property is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Every member hands its call to the LightMock context, which records it for verification
        /// and returns what a test arranged for it, or the type's default when nothing was
        /// arranged.
        /// </summary>
        public ColumnAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>
    /// The property is not stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }
}

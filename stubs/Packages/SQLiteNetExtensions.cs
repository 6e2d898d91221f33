// Stand-in for the SQLiteNetExtensions package (relationship attributes on top of sqlite-net).
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    /// <summary>
    /// The column holding the key of a row of foreignType; indexed, as in the package.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : IndexedAttribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; }
    }

    /// <summary>
    /// A related object; sqlite-net leaves it out of the table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OneToOneAttribute : IgnoreAttribute
    {
    }
}

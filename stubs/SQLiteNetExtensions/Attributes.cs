// Stand-in for SQLiteNetExtensions.Attributes (the SQLiteNetExtensions package, which is not
// served): only the attributes the DBConverterWPF models carry, with no behaviour. As in the
// package, sqlite-net ignores a relationship property and indexes a foreign key column.
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    public enum CascadeOperation
    {
        All
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class OneToManyAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : IndexedAttribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; }
    }
}

// Stand-in for System.Data.SqlServerCe.SqlCeDataReader: gives each value back as the .NET type
// SQL Server Compact gives for the column's declared type (int, float, bit, datetime, nvarchar),
// where SQLite alone would give Int64, Double and String.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;
        private readonly SqlCeConnection closeWith;
        private Type[] types;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader inner, SqlCeConnection closeWith)
        {
            this.command = command;
            this.inner = inner;
            this.closeWith = closeWith;
        }

        /// <summary>The .NET type for a declared column type; null when the column has none.</summary>
        private static Type TypeOf(string declared)
        {
            string name = declared.ToLowerInvariant();
            int bracket = name.IndexOf('(');
            if (bracket >= 0)
                name = name.Substring(0, bracket).Trim();
            switch (name)
            {
                // tinyint and smallint come back as int here, where SQL Server Compact gives byte
                // and short.
                case "int": case "integer": case "smallint": case "tinyint": return typeof(int);
                case "bigint": return typeof(long);
                // real comes back as double here, where SQL Server Compact gives float (Single)
                // for it.
                case "float": case "real": case "double": return typeof(double);
                case "bit": return typeof(bool);
                case "datetime": return typeof(DateTime);
                case "numeric": case "decimal": case "money": return typeof(decimal);
                case "nvarchar": case "nchar": case "ntext": case "varchar": case "text": return typeof(string);
                // uniqueidentifier is not listed, so it falls through to object, and GetValue
                // returns the value as SQLite stores it rather than as the Guid that SQL Server
                // Compact gives.
                default: return null;
            }
        }

        public override Type GetFieldType(int ordinal)
        {
            if (types == null)
                types = new Type[inner.FieldCount];
            if (types[ordinal] == null)
            {
                string declared;
                try { declared = inner.GetDataTypeName(ordinal); }
                catch (Exception) { declared = ""; }
                types[ordinal] = TypeOf(declared) ?? typeof(object);
            }
            return types[ordinal];
        }

        public override object GetValue(int ordinal)
        {
            if (inner.IsDBNull(ordinal))
                return DBNull.Value;
            object value = inner.GetValue(ordinal);
            Type type = GetFieldType(ordinal);
            if (type == typeof(int))
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (type == typeof(long))
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (type == typeof(double))
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (type == typeof(bool))
                return value is string text ? bool.Parse(text) : Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (type == typeof(DateTime))
                return inner.GetDateTime(ordinal);
            if (type == typeof(decimal))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            // An expression such as COUNT(*) or MAX(ID) has no declared type: whole numbers come
            // back as int, as SQL Server Compact gives them.
            if (value is long whole && whole >= int.MinValue && whole <= int.MaxValue)
                return (int)whole;
            return value;
        }

        /// <summary>Each column's name, ordinal and .NET type, read without fetching rows.</summary>
        public override DataTable GetSchemaTable()
        {
            // The table has only these three columns. SQL Server Compact's schema table also
            // carries columns such as ColumnSize, AllowDBNull and IsKey, which code that reads
            // them will not find here.
            var schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            for (int i = 0; i < FieldCount; i++)
                schema.Rows.Add(GetName(i), i, GetFieldType(i));
            return schema;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool Read() => SqlDialect.Run(() => inner.Read());
        public override bool NextResult() => inner.NextResult();
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int RecordsAffected => inner.RecordsAffected;
        public override int Depth => 0;
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override void Close()
        {
            inner.Close();
            command.Dispose();
            closeWith?.Close();
        }
    }
}

/*
 * Builds SQL Server Compact connection strings and runs single schema or count statements against
 * a database file. Each method opens and disposes its own connection. Names joined into SQL go
 * through QuoteIdentifier. ColumnExists passes its names as parameters instead, and ColumnConvert
 * inserts NewType as given.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace DataBaseOperations
{
    public class SQLCETasks
    {
        /// <summary>
        /// For example, path C:\db.sdf and password it's give DataSource="C:\db.sdf";
        /// Password='it''s'. A null password throws on Replace.
        /// </summary>
        public static string CreateConnectionString(string Path, string Password)
        {
            // The path is double-quoted and the password single-quoted inside the connection
            // string, with any apostrophe in it doubled.
            return string.Format(@"DataSource=""{0}""; Password='{1}'", Path, Password.Replace("'", "''"));
        }

        //Wraps a table or column name in brackets so it cannot alter the statement.
        internal static string QuoteIdentifier(string Name)
        {
            // Null and empty names are returned as they are, without brackets.
            if (string.IsNullOrEmpty(Name))
                return Name;
            // For example, a]b becomes [a]]b]; the doubled bracket stays inside the name.
            return "[" + Name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Value only selects this overload and is never written. The new column is added without a
        /// default, so existing rows hold NULL.
        /// </summary>
        public static void AddColumn(string TableName, string ColumnName, int Value, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                new SqlCeCommand("ALTER TABLE " + QuoteIdentifier(TableName) + " ADD " + QuoteIdentifier(ColumnName) + " int", conn).ExecuteNonQuery();
            }
        }
        public static void AddColumn(string TableName, string ColumnName, float Value, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                new SqlCeCommand("ALTER TABLE " + QuoteIdentifier(TableName) + " ADD " + QuoteIdentifier(ColumnName) + " float", conn).ExecuteNonQuery();
            }
        }
        public static void AddColumn(string TableName, string ColumnName, bool Value, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                new SqlCeCommand("ALTER TABLE " + QuoteIdentifier(TableName) + " ADD " + QuoteIdentifier(ColumnName) + " bit", conn).ExecuteNonQuery();
            }
        }
        /// <summary>
        /// ValueLength sets the column size; for example, 250 gives nvarchar(250).
        /// </summary>
        public static void AddColumn(string TableName, string ColumnName, string Value, int ValueLength, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                new SqlCeCommand("ALTER TABLE " + QuoteIdentifier(TableName) + " ADD " + QuoteIdentifier(ColumnName) + " nvarchar(" + ValueLength.ToString() + ")", conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// COUNT(*) comes back as an object, and Convert.ToInt32 turns it into the returned count.
        /// </summary>
        public static int GetRowCount(string TableName, string Path, string Password)
        {
            int Count = 0;
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                Count = Convert.ToInt32(new SqlCeCommand("SELECT COUNT(*) FROM " + QuoteIdentifier(TableName), conn).ExecuteScalar());
            }
            return Count;
        }

        /// <summary>
        /// NewType is raw SQL type text, such as nvarchar(100), placed directly after the quoted
        /// column name.
        /// </summary>
        public static void ColumnConvert(string TableName, string ColumnName, string NewType, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                new SqlCeCommand("ALTER TABLE " + QuoteIdentifier(TableName) + " ALTER COLUMN " + QuoteIdentifier(ColumnName) + " " + NewType, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// ExecuteScalar returns null when the query finds no row, so the result is true only if
        /// INFORMATION_SCHEMA lists that table and column.
        /// </summary>
        public static bool ColumnExists(string tableName, string columnName, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(CreateConnectionString(Path, Password)))
            {
                conn.Open();
                string Query = "SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName AND COLUMN_NAME = @columnName";
                using (SqlCeCommand command = conn.CreateCommand())
                {
                    command.CommandText = Query;
                    SqlCeParameter tableNameParameter = new SqlCeParameter("@tableName", SqlDbType.NVarChar, 128);
                    tableNameParameter.Value = tableName;
                    command.Parameters.Add(tableNameParameter);

                    SqlCeParameter columnNameParameter = new SqlCeParameter("@columnName", SqlDbType.NVarChar, 128);
                    columnNameParameter.Value = columnName;
                    command.Parameters.Add(columnNameParameter);

                    return command.ExecuteScalar() != null;
                }
            }
        }
    }
}

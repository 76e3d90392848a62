// Part of the SQL Server Compact stand-in: turns the SQL Server Compact dialect that the project
// sends into SQLite's, and carries out the statements SQLite has no form for.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlDialect
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const string Name = @"(""(?:[^""]|"""")+""|[\w.]+)";
        private static readonly Regex IdentityInsert = new Regex(@"^SET\s+IDENTITY_INSERT\s+\S+\s+(ON|OFF)$", Options);
        private static readonly Regex DeleteWithoutFrom = new Regex(@"^DELETE\s+(?!FROM\b)", Options);
        private static readonly Regex Reseed = new Regex(@"^ALTER\s+TABLE\s+" + Name + @"\s+ALTER\s+COLUMN\s+" + Name + @"\s+IDENTITY\s*\(\s*(\d+)\s*,\s*(\d+)\s*\)$", Options);
        private static readonly Regex AlterColumn = new Regex(@"^ALTER\s+TABLE\s+" + Name + @"\s+ALTER\s+COLUMN\s+" + Name + @"\s+(.+)$", Options);
        private static readonly Regex CreateTable = new Regex(@"^CREATE\s+TABLE\s+" + Name + @"\s*\((.*)\)$", Options);
        private static readonly Regex Identity = new Regex(@"^\s*" + Name + @"\s.*\bIDENTITY\b(?:\s*\(\s*(\d+)\s*,\s*\d+\s*\))?", Options);
        private static readonly Regex Top = new Regex(@"^SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?", Options);
        private static readonly Regex ColumnType = new Regex(@"^(\s*" + Name + @"\s+)(\w+(?:\s*\([^)]*\))?)", Options);

        /// <summary>
        /// SQL Server Compact's INFORMATION_SCHEMA.COLUMNS has many more columns, such as
        /// IS_NULLABLE. Here only these four exist, and DATA_TYPE is the declared type text as
        /// SQLite keeps it.
        /// </summary>
        private const string InformationSchemaColumns =
            "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.type AS DATA_TYPE, p.cid + 1 AS ORDINAL_POSITION " +
            "FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table')";

        /// <summary>
        /// The SQLite text for a SQL Server Compact statement, or null when the statement has been
        /// carried out here or needs nothing done.
        /// </summary>
        internal static string Translate(string sql, SqlCeConnection connection)
        {
            string text = Unbracket(sql).Trim().TrimEnd(';').Trim();
            if (IdentityInsert.IsMatch(text))
                return null; // SQLite always takes an explicit value for the identity column.
            Match match = Reseed.Match(text);
            if (match.Success)
            {
                // Only the seed is used. The increment in group 4 is ignored, so ids always step
                // by one, where SQL Server Compact steps by the given increment.
                SetNextIdentity(connection, Unquote(match.Groups[1].Value), long.Parse(match.Groups[3].Value));
                return null;
            }
            match = AlterColumn.Match(text);
            if (match.Success)
            {
                ChangeColumnType(connection, Unquote(match.Groups[1].Value), Unquote(match.Groups[2].Value), match.Groups[3].Value.Trim());
                return null;
            }
            match = CreateTable.Match(text);
            if (match.Success)
                return CreateTableWithIdentity(connection, Unquote(match.Groups[1].Value), match.Groups[2].Value);
            text = DeleteWithoutFrom.Replace(text, "DELETE FROM ");
            match = Top.Match(text);
            if (match.Success)
                text = "SELECT " + match.Groups[1].Value + text.Substring(match.Length) + " LIMIT " + match.Groups[2].Value;
            text = Regex.Replace(text, @"@@IDENTITY\b", "last_insert_rowid()", Options);
            text = Regex.Replace(text, @"\bINFORMATION_SCHEMA\.COLUMNS\b", InformationSchemaColumns, Options);
            return text;
        }

        /// <summary>[Name] becomes "Name"; string literals are left as they are.</summary>
        private static string Unbracket(string sql)
        {
            var result = new StringBuilder(sql.Length);
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = sql.IndexOf('\'', i + 1);
                    while (end >= 0 && end + 1 < sql.Length && sql[end + 1] == '\'')
                        end = sql.IndexOf('\'', end + 2);
                    end = end < 0 ? sql.Length - 1 : end;
                    result.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '[')
                {
                    var name = new StringBuilder();
                    for (i++; i < sql.Length; i++)
                    {
                        if (sql[i] == ']' && i + 1 < sql.Length && sql[i + 1] == ']')
                            name.Append(sql[++i]);
                        else if (sql[i] == ']')
                            break;
                        else
                            name.Append(sql[i]);
                    }
                    result.Append('"').Append(name.Replace("\"", "\"\"")).Append('"');
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        internal static string Unquote(string name) =>
            name.StartsWith("\"") ? name.Substring(1, name.Length - 2).Replace("\"\"", "\"") : name;

        internal static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>Splits a column list at the commas that are outside parentheses.</summary>
        private static List<string> SplitDefinitions(string body)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < body.Length; i++)
            {
                if (body[i] == '(') depth++;
                else if (body[i] == ')') depth--;
                else if (body[i] == ',' && depth == 0)
                {
                    parts.Add(body.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            parts.Add(body.Substring(start).Trim());
            return parts;
        }

        /// <summary>
        /// An IDENTITY column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT; a separate
        /// primary key constraint on that column alone is dropped, and the seed is kept.
        /// </summary>
        private static string CreateTableWithIdentity(SqlCeConnection connection, string table, string body)
        {
            var definitions = SplitDefinitions(body);
            string identity = null;
            long seed = 1;
            for (int i = 0; i < definitions.Count; i++)
            {
                Match match = Identity.Match(definitions[i]);
                if (match.Success && !definitions[i].StartsWith("CONSTRAINT", StringComparison.OrdinalIgnoreCase))
                {
                    identity = Unquote(match.Groups[1].Value);
                    // Only the seed is read from IDENTITY(seed, increment). AUTOINCREMENT always
                    // counts up by one, unlike SQL Server Compact, which uses the increment given.
                    if (match.Groups[2].Success)
                        seed = long.Parse(match.Groups[2].Value);
                    definitions[i] = Quote(identity) + " INTEGER PRIMARY KEY AUTOINCREMENT";
                }
            }
            if (identity != null)
                definitions.RemoveAll(d => Regex.IsMatch(d, @"^(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*\(\s*""?" + Regex.Escape(identity) + @"""?\s*\)$", Options));
            string create = "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", definitions) + ")";
            if (identity == null || seed == 1)
                return create;
            Execute(connection, create);
            SetNextIdentity(connection, table, seed);
            return null;
        }

        /// <summary>The next row added without an ID gets <paramref name="next"/>.</summary>
        private static void SetNextIdentity(SqlCeConnection connection, string table, long next)
        {
            var parameters = new Dictionary<string, object> { { "@table", table }, { "@seq", next - 1 } };
            if (Execute(connection, "UPDATE sqlite_sequence SET seq = @seq WHERE name = @table", parameters) == 0)
                Execute(connection, "INSERT INTO sqlite_sequence (name, seq) VALUES (@table, @seq)", parameters);
        }

        /// <summary>
        /// SQLite cannot change a column's type in place: the table is built again with the new
        /// type and its rows copied over, SQLite converting each value to the new type.
        /// </summary>
        private static void ChangeColumnType(SqlCeConnection connection, string table, string column, string newType)
        {
            string create = TableSql(connection, table);
            int open = create.IndexOf('(');
            var definitions = SplitDefinitions(create.Substring(open + 1, create.LastIndexOf(')') - open - 1));
            bool found = false;
            for (int i = 0; i < definitions.Count; i++)
            {
                Match match = ColumnType.Match(definitions[i]);
                if (match.Success && string.Equals(Unquote(match.Groups[2].Value), column, StringComparison.OrdinalIgnoreCase))
                {
                    definitions[i] = match.Groups[1].Value + newType + definitions[i].Substring(match.Length);
                    found = true;
                }
            }
            if (!found)
                throw new SqlCeException("The column name is not valid. [ Node name (if any) = ,Column name = " + column + " ]");
            string temporary = Quote(table + "__altered");
            Execute(connection, "CREATE TABLE " + temporary + " (" + string.Join(", ", definitions) + ")");
            Execute(connection, "INSERT INTO " + temporary + " SELECT * FROM " + Quote(table));
            Execute(connection, "DROP TABLE " + Quote(table));
            Execute(connection, "ALTER TABLE " + temporary + " RENAME TO " + Quote(table));
        }

        internal static string TableSql(SqlCeConnection connection, string table)
        {
            using (SqliteCommand command = NewCommand(connection, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @table COLLATE NOCASE"))
            {
                command.Parameters.AddWithValue("@table", table);
                return command.ExecuteScalar() as string ?? throw new SqlCeException("The specified table does not exist. [ " + table + " ]");
            }
        }

        internal static SqliteCommand NewCommand(SqlCeConnection connection, string text)
        {
            SqliteCommand command = connection.Inner.CreateCommand();
            command.CommandText = text;
            command.Transaction = connection.CurrentTransaction?.Inner;
            return command;
        }

        private static int Execute(SqlCeConnection connection, string text, Dictionary<string, object> parameters = null)
        {
            using (SqliteCommand command = NewCommand(connection, text))
            {
                if (parameters != null)
                    foreach (var parameter in parameters)
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                return Run(() => command.ExecuteNonQuery());
            }
        }

        /// <summary>SQLite's errors reach the callers as SqlCeException, as the engine's would.</summary>
        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }
    }
}

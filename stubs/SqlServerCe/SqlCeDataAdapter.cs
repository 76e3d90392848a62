// Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter and SqlCeCommandBuilder: Fill and Update
// are the framework's own (DbDataAdapter); the builder makes the insert, update and delete
// commands for the one table that the adapter's SELECT reads, keyed on its primary key.
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public new SqlCeCommand SelectCommand
        {
            get => (SqlCeCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }

        public new SqlCeCommand InsertCommand
        {
            get => (SqlCeCommand)base.InsertCommand;
            set => base.InsertCommand = value;
        }

        public new SqlCeCommand UpdateCommand
        {
            get => (SqlCeCommand)base.UpdateCommand;
            set => base.UpdateCommand = value;
        }

        public new SqlCeCommand DeleteCommand
        {
            get => (SqlCeCommand)base.DeleteCommand;
            set => base.DeleteCommand = value;
        }
    }

    public class SqlCeCommandBuilder
    {
        private readonly SqlCeDataAdapter adapter;
        private string table;
        private List<string> columns, keys;
        private string identity;

        /// <summary>
        /// The builder only stores the adapter. The real builder attaches itself so that Update
        /// makes any missing command. Here, the commands from GetInsertCommand, GetUpdateCommand
        /// and GetDeleteCommand must be assigned to the adapter before Update.
        /// </summary>
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            this.adapter = adapter;
        }

        /// <summary>Reads the table's columns, primary key and identity column once.</summary>
        private void ReadTable()
        {
            if (table != null)
                return;
            SqlCeConnection connection = adapter.SelectCommand.Connection;
            Match match = Regex.Match(adapter.SelectCommand.CommandText, @"\bFROM\s+(\[[^\]]+\]|""[^""]+""|\w+)", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new InvalidOperationException("Dynamic SQL generation is not supported against multiple base tables.");
            table = match.Groups[1].Value.Trim('[', ']', '"');
            columns = new List<string>();
            var keyOrder = new SortedDictionary<long, string>();
            using (SqliteCommand command = SqlDialect.NewCommand(connection, "SELECT name, pk FROM pragma_table_info(@table)"))
            {
                command.Parameters.AddWithValue("@table", table);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(reader.GetString(0));
                        if (reader.GetInt64(1) > 0)
                            keyOrder.Add(reader.GetInt64(1), reader.GetString(0));
                    }
                }
            }
            keys = keyOrder.Values.ToList();
            if (keys.Count == 1 && SqlDialect.TableSql(connection, table).IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0)
                identity = keys[0];
        }

        private static string Bracket(string name) => "[" + name.Replace("]", "]]") + "]";

        private static string ParameterName(string column, string prefix = "") =>
            "@" + prefix + Regex.Replace(column, @"\W", "_");

        private SqlCeCommand NewCommand(string text)
        {
            return new SqlCeCommand(text, adapter.SelectCommand.Connection) { UpdatedRowSource = UpdateRowSource.None };
        }

        private static void AddParameter(SqlCeCommand command, string column, DataRowVersion version, string prefix = "")
        {
            command.Parameters.Add(new SqlCeParameter { ParameterName = ParameterName(column, prefix), SourceColumn = column, SourceVersion = version });
        }

        /// <summary>
        /// INSERT INTO [Table] ([Column], ...) VALUES (@Column, ...) without the identity column
        /// and its parameter, as the database numbers it.
        /// </summary>
        public SqlCeCommand GetInsertCommand()
        {
            ReadTable();
            var written = columns.Where(c => c != identity).ToList();
            SqlCeCommand command = NewCommand("INSERT INTO " + Bracket(table) + " (" + string.Join(", ", written.Select(Bracket)) +
                ") VALUES (" + string.Join(", ", written.Select(c => ParameterName(c))) + ")");
            foreach (string column in written)
                AddParameter(command, column, DataRowVersion.Current);
            return command;
        }

        public SqlCeCommand GetUpdateCommand()
        {
            ReadTable();
            var written = columns.Where(c => c != identity).ToList();
            SqlCeCommand command = NewCommand("UPDATE " + Bracket(table) + " SET " + string.Join(", ", written.Select(c => Bracket(c) + " = " + ParameterName(c))) + WhereKey());
            foreach (string column in written)
                AddParameter(command, column, DataRowVersion.Current);
            AddKeyParameters(command);
            return command;
        }

        public SqlCeCommand GetDeleteCommand()
        {
            ReadTable();
            SqlCeCommand command = NewCommand("DELETE FROM " + Bracket(table) + WhereKey());
            AddKeyParameters(command);
            return command;
        }

        private string WhereKey()
        {
            if (keys.Count == 0)
                throw new InvalidOperationException("Dynamic SQL generation for the UpdateCommand is not supported against a SelectCommand that does not return any key column information.");
            // Rows are matched on the original key values alone, so a row changed elsewhere since
            // it was read is still updated or deleted. The framework's command builder, by
            // default, also compares the original values of the other columns and reports a
            // concurrency error.
            return " WHERE " + string.Join(" AND ", keys.Select(k => Bracket(k) + " = " + ParameterName(k, "Original_")));
        }

        private void AddKeyParameters(SqlCeCommand command)
        {
            foreach (string key in keys)
                AddParameter(command, key, DataRowVersion.Original, "Original_");
        }
    }
}

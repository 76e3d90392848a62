// Stand-in for System.Data.SqlServerCe.SqlCeCommand: translates the SQL Server Compact text it is
// given (SqlDialect) and runs it on SQLite with the parameters bound by name.
using System.ComponentModel;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only the name and value of each parameter reach SQLite. SqlDbType and Size are never read,
    /// so a value is bound as its own .NET type. SQL Server Compact instead converts it to the
    /// parameter's declared SqlDbType.
    /// </summary>
    public class SqlCeCommand : DbCommand
    {
        private SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;

        public new SqlCeConnection Connection
        {
            get => connection;
            set => connection = value;
        }

        protected override DbConnection DbConnection
        {
            get => connection;
            set => connection = (SqlCeConnection)value;
        }

        public new SqlCeParameterCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;

        /// <summary>Commands always run in the connection's open transaction, if there is one.</summary>
        public new SqlCeTransaction Transaction { get; set; }

        protected override DbTransaction DbTransaction
        {
            get => Transaction;
            set => Transaction = (SqlCeTransaction)value;
        }

        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() => new SqlCeParameter();

        /// <summary>
        /// The SQLite command for this text, or null when the text is carried out by the
        /// translation itself (SET IDENTITY_INSERT, ALTER COLUMN).
        /// </summary>
        private SqliteCommand Translate()
        {
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            string text = SqlDialect.Translate(CommandText, connection);
            if (text == null)
                return null;
            SqliteCommand command = SqlDialect.NewCommand(connection, text);
            foreach (SqlCeParameter parameter in parameters)
            {
                string name = parameter.ParameterName;
                if (!name.StartsWith("@"))
                    name = "@" + name;
                // A null Value is bound as DBNull. Because of the Translate steps above, a name
                // given without the @ still matches the @name in the translated text.
                command.Parameters.AddWithValue(name, parameter.Value ?? DBNull.Value);
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = Translate())
            {
                if (command == null)
                    return -1;
                return SqlDialect.Run(() => command.ExecuteNonQuery());
            }
        }

        public override object ExecuteScalar()
        {
            using (SqlCeDataReader reader = ExecuteReader())
            {
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
            }
        }

        public new SqlCeDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) => (SqlCeDataReader)ExecuteDbDataReader(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand command = Translate() ?? SqlDialect.NewCommand(connection, "SELECT 1 WHERE 0");
            SqliteDataReader reader = SqlDialect.Run(() => command.ExecuteReader());
            // Of the behavior flags, only CloseConnection is honored. A SchemaOnly request still
            // runs the statement and returns its rows, whereas SQL Server Compact returns only the
            // column information.
            return new SqlCeDataReader(command, reader, (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
        }
    }

    public class SqlCeParameter : DbParameter
    {
        private string parameterName = "";
        private string sourceColumn = "";

        public SqlCeParameter() { }

        public SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public SqlCeParameter(string name, SqlDbType dataType, int size)
        {
            ParameterName = name;
            SqlDbType = dataType;
            Size = size;
        }

        public SqlCeParameter(string name, SqlDbType dataType, int size, string sourceColumn) : this(name, dataType, size)
        {
            SourceColumn = sourceColumn;
        }

        /// <summary>
        /// SqlDbType and DbType are two separate fields here, so setting one leaves the other
        /// unchanged, and ResetDbType does nothing. In SQL Server Compact's parameter, setting
        /// either one updates the other to the matching type.
        /// </summary>
        public SqlDbType SqlDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override string ParameterName
        {
            get => parameterName;
            set => parameterName = value ?? "";
        }

        public override string SourceColumn
        {
            get => sourceColumn;
            set => sourceColumn = value ?? "";
        }

        public override void ResetDbType() { }
    }

    /// <summary>Parameters are found by name with or without the leading @.</summary>
    public class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly Collections.Generic.List<SqlCeParameter> items = new Collections.Generic.List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value) => Add(new SqlCeParameter(parameterName, value));

        public override int Add(object value)
        {
            Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains((SqlCeParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((Collections.ICollection)items).CopyTo(array, index);
        public override Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((SqlCeParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName.TrimStart('@') == parameterName.TrimStart('@'));
        public override void Insert(int index, object value) => items.Insert(index, (SqlCeParameter)value);
        public override void Remove(object value) => items.Remove((SqlCeParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = (SqlCeParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (SqlCeParameter)value;
    }
}

// Stand-in for System.Data.SqlServerCe (SQL Server Compact 4.0), an embedded database engine
// that runs on Windows only and is not served. Each class keeps the name and the members that
// the project calls and hands the work on to SQLite through Microsoft.Data.Sqlite: one database
// file per path. The password in the connection string is accepted and not checked.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        private string connectionString;
        internal SqliteConnection Inner;
        internal SqlCeTransaction CurrentTransaction;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get => connectionString;
            set => connectionString = value;
        }

        /// <summary>The file named by "Data Source" (also written "DataSource").</summary>
        public override string DataSource => FilePath(connectionString);
        public override string Database => DataSource;
        public override string ServerVersion => "4.0.8876.1";
        public override ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;

        internal static string FilePath(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            foreach (string key in builder.Keys)
            {
                string name = key.Replace(" ", "").ToLowerInvariant();
                if (name == "datasource")
                    return (string)builder[key];
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }

        internal static SqliteConnection OpenFile(string path, SqliteOpenMode mode)
        {
            var builder = new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false };
            var connection = new SqliteConnection(builder.ToString());
            try
            {
                connection.Open();
            }
            catch (SqliteException e)
            {
                connection.Dispose();
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]", e);
            }
            return connection;
        }

        public override void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection is already open.");
            Inner = OpenFile(DataSource, SqliteOpenMode.ReadWrite);
        }

        public override void Close()
        {
            CurrentTransaction?.Dispose();
            CurrentTransaction = null;
            Inner?.Dispose();
            Inner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        public new SqlCeTransaction BeginTransaction() => BeginTransaction(IsolationLevel.ReadCommitted);

        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) => (SqlCeTransaction)BeginDbTransaction(isolationLevel);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            if (CurrentTransaction != null)
                throw new InvalidOperationException("A transaction is already active on this connection.");
            // The isolation level is only recorded and handed back by IsolationLevel. The SQLite
            // transaction is begun the same way for every level, whereas SQL Server Compact
            // applies the locking of ReadCommitted, RepeatableRead or Serializable.
            CurrentTransaction = new SqlCeTransaction(this, Inner.BeginTransaction(), isolationLevel);
            return CurrentTransaction;
        }

        public new SqlCeCommand CreateCommand() => new SqlCeCommand { Connection = this };

        protected override DbCommand CreateDbCommand() => CreateCommand();
    }

    public class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        private readonly IsolationLevel isolationLevel;
        internal SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.isolationLevel = isolationLevel;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel => isolationLevel;
        protected override DbConnection DbConnection => connection;

        public override void Commit()
        {
            Inner.Commit();
            End();
        }

        public override void Rollback()
        {
            Inner.Rollback();
            End();
        }

        private void End()
        {
            Inner.Dispose();
            Inner = null;
            if (connection.CurrentTransaction == this)
                connection.CurrentTransaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            // A transaction left neither committed nor rolled back is rolled back.
            if (disposing && Inner != null)
                Rollback();
            base.Dispose(disposing);
        }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner = null) : base(message, inner) { }
    }
}

// Stand-in for System.Data.SqlServerCe.SqlCeEngine: creates, verifies and repairs the SQLite
// file that stands for a SQL Server Compact database.
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum RepairOption
    {
        DeleteCorruptedRows,
        RecoverCorruptedRows,
        RecoverAllPossibleRows,
        RecoverAllOrFail,
    }

    public class SqlCeEngine : IDisposable
    {
        private readonly string path;

        public SqlCeEngine(string connectionString)
        {
            path = SqlCeConnection.FilePath(connectionString);
        }

        public void CreateDatabase()
        {
            if (IO.File.Exists(path))
                throw new SqlCeException("The database file already exists. [ Data Source = " + path + " ]");
            using (var connection = SqlCeConnection.OpenFile(path, SqliteOpenMode.ReadWriteCreate))
            using (var command = connection.CreateCommand())
            {
                // Writes the file header so that the new file is a database from the start.
                command.CommandText = "PRAGMA user_version = 1";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>True when the file opens and SQLite's integrity check finds no fault.</summary>
        public bool Verify()
        {
            try
            {
                using (var connection = SqlCeConnection.OpenFile(path, SqliteOpenMode.ReadWrite))
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA integrity_check";
                    return (string)command.ExecuteScalar() == "ok";
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Rebuilds the indexes and the file; a file that is no database throws.</summary>
        public void Repair(string connectionString, RepairOption options)
        {
            try
            {
                using (var connection = SqlCeConnection.OpenFile(path, SqliteOpenMode.ReadWrite))
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "REINDEX; VACUUM;";
                    command.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                throw new SqlCeException("The database file could not be repaired. [ Data Source = " + path + " ]", e);
            }
        }

        public void Dispose() { }
    }
}

/*
 * Writes an in-memory DataSet table back into a SQL Server Compact database file and keeps that
 * file's schema in step with the DataSet. Every method opens and disposes its own connection,
 * built by SQLCETasks.CreateConnectionString. Table and column names go through
 * SQLCETasks.QuoteIdentifier before they are joined into SQL. The two update methods build insert,
 * update and delete commands with a command builder and run them in one transaction that is rolled
 * back on any exception. The ColumnCreate overloads add a column to both the DataSet and the
 * database and fill it in memory, which only reaches the file on a later update.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace DataBaseOperations
{
    public class DataSetToSqlCE
    {
        /// <summary>
        /// Each row's RowState in DataSetToUpdate.Tables[TableName] decides whether it becomes an
        /// insert, an update, a delete or nothing. The database table must have a primary key, or
        /// the command builder cannot produce the update and delete commands.
        /// </summary>
        public static void UpdateDatabase(string DatabasePath, DataSet DataSetToUpdate, string TableName, string Password)
        {
            using (SqlCeConnection con = new SqlCeConnection(SQLCETasks.CreateConnectionString(DatabasePath, Password)))
            {
                con.Open();
                // SELECT * gives the builder the full column list. TableName is used twice: quoted
                // as the SQL table and unquoted as the name of the DataSet table passed to Update.
                using (SqlCeDataAdapter Adapter = new SqlCeDataAdapter("SELECT * FROM " + SQLCETasks.QuoteIdentifier(TableName), con))
                {
                    //Building required commands.
                    SqlCeCommandBuilder CommandBuilder = new SqlCeCommandBuilder(Adapter);
                    // The commands are fetched into the adapter here so each one is an object that
                    // can be given the transaction below before Update runs.
                    Adapter.InsertCommand = CommandBuilder.GetInsertCommand();
                    Adapter.UpdateCommand = CommandBuilder.GetUpdateCommand();
                    Adapter.DeleteCommand = CommandBuilder.GetDeleteCommand();
                    //Beginning the transaction (needed for all following operations).
                    using (SqlCeTransaction transaction = con.BeginTransaction(IsolationLevel.RepeatableRead))
                    {
                        try
                        {
                            //transaction needs to be assigned to all commands in the SqlCeDataAdapter
                            Adapter.SelectCommand.Transaction = transaction;
                            Adapter.InsertCommand.Transaction = transaction;
                            Adapter.UpdateCommand.Transaction = transaction;
                            Adapter.DeleteCommand.Transaction = transaction;
                            //Performing the operation
                            Adapter.Update(DataSetToUpdate, TableName);
                            //Committing the changes to the database,
                            transaction.Commit();
                        }
                        catch (Exception)
                        {
                            // A failed update is rolled back and passed on to the caller.
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like UpdateDatabase, except that inserted rows keep their own ID values instead of
        /// getting new ones from the identity column. IDENTITY_INSERT is switched on and off on
        /// this same connection, around the adapter's work.
        /// </summary>
        public static void UpdateArchiveDatabase(string DatabasePath, DataSet DataSetToUpdate, string TableName, string Password)
        {
            using (SqlCeConnection con = new SqlCeConnection(SQLCETasks.CreateConnectionString(DatabasePath, Password)))
            {
                con.Open();
                //Allow the updating of the ID column
                new SqlCeCommand("SET IDENTITY_INSERT " + SQLCETasks.QuoteIdentifier(TableName) + " ON", con).ExecuteNonQuery();
                using (SqlCeDataAdapter Adapter = new SqlCeDataAdapter("SELECT * FROM " + SQLCETasks.QuoteIdentifier(TableName), con))
                {
                    //Building required commands.
                    SqlCeCommandBuilder CommandBuilder = new SqlCeCommandBuilder(Adapter);
                    Adapter.InsertCommand = CommandBuilder.GetInsertCommand();
                    Adapter.UpdateCommand = CommandBuilder.GetUpdateCommand();
                    Adapter.DeleteCommand = CommandBuilder.GetDeleteCommand();
                    // The INSERT text is patched so that ID comes first in the column list and @ID
                    // first in the value list. For example, INSERT INTO [T] ([Name]) VALUES (@p1)
                    // becomes INSERT INTO [T] (ID,[Name]) VALUES (@ID,@p1).
                    Adapter.InsertCommand.CommandText = Adapter.InsertCommand.CommandText.Replace("] (", "] (ID,");
                    // The @ID parameter named in the text is bound to the ID source column.
                    Adapter.InsertCommand.CommandText = Adapter.InsertCommand.CommandText.Replace("VALUES (", "VALUES (@ID,");
                    // SourceColumn "ID" makes the adapter read each row's ID value when that row
                    // is inserted. The size of 4 bytes matches int.
                    Adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@ID", SqlDbType.Int, 4, "ID"));
                    //Beginning the transaction (needed for all following operations).
                    using (SqlCeTransaction transaction = con.BeginTransaction(IsolationLevel.RepeatableRead))
                    {
                        try
                        {
                            /*transaction needs to be assigned to all commands in the SqlCeDataAdapter*/
                            Adapter.SelectCommand.Transaction = transaction;
                            Adapter.InsertCommand.Transaction = transaction;
                            Adapter.UpdateCommand.Transaction = transaction;
                            Adapter.DeleteCommand.Transaction = transaction;
                            //Performing the operation
                            Adapter.Update(DataSetToUpdate, TableName);
                            //Committing the changes to the database,
                            transaction.Commit();
                        }
                        catch
                        {
                            // Any failure during the update is rolled back and passed on to the
                            // caller.
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
                //Turn off the IDENTITY inserting ability to prevent odd issues with entry.
                new SqlCeCommand("SET IDENTITY_INSERT " + SQLCETasks.QuoteIdentifier(TableName) + " OFF", con).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the .NET type name of one column, such as "System.Int32", without fetching any
        /// rows. SchemaOnly makes the reader describe the result columns, and GetSchemaTable
        /// returns one row per column.
        /// </summary>
        public static string GetColumnType(string TableName, string ColumnName, string Path, string Password)
        {
            using (SqlCeConnection conn = new SqlCeConnection(SQLCETasks.CreateConnectionString(Path, Password)))
            {
                conn.Open();
                //Getting the DataTable
                DataTable dataTable = new SqlCeCommand("SELECT " + SQLCETasks.QuoteIdentifier(ColumnName) + " FROM " + SQLCETasks.QuoteIdentifier(TableName), conn).ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo).GetSchemaTable();
                // The query selects exactly one column, so row 0 of the schema table describes it.
                return dataTable.Rows[0]["DataType"].ToString();
            }
        }

        /// <summary>
        /// Restarts the ID identity at one past the highest stored ID and returns that new seed.
        /// For example, a maximum ID of 41 gives seed 42, so the next insert gets 42.
        /// </summary>
        public static int ReseedIdentityColumn(string TableName, string Path, string Password)
        {
            int MaxID;
            int NewSeed;
            SqlCeConnection conn = new SqlCeConnection(SQLCETasks.CreateConnectionString(Path, Password));
            try
            {
                conn.Open();
                SqlCeCommand Command = new SqlCeCommand("SELECT MAX(ID) FROM " + SQLCETasks.QuoteIdentifier(TableName), conn);
                try
                {
                    // On an empty table MAX(ID) returns DBNull, and the int cast throws. The catch
                    // then treats the maximum as 0, which gives seed 1.
                    MaxID = (int)Command.ExecuteScalar();
                }
                catch 
                {
                    MaxID = 0;
                }
                NewSeed = MaxID + 1;
                // IDENTITY(seed,1) sets the starting value and a step of 1.
                new SqlCeCommand("ALTER TABLE " + SQLCETasks.QuoteIdentifier(TableName) + " ALTER COLUMN ID IDENTITY (" + NewSeed.ToString() + ",1)", conn).ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }
            return NewSeed;
        }

        /// <summary>
        /// Adds an int column numbered by row position and makes it the table's only primary key.
        /// New rows then count on from the last one. For example, three rows get 0, 1 and 2, and
        /// the seed becomes 3; an empty table gets seed 1. Adding a column name the table already
        /// has throws.
        /// </summary>
        public static void AddIDColumn(DataSet DataSetToAddTo, string TableName, string ColumnName)
        {
            DataSetToAddTo.Tables[TableName].Columns.Add(ColumnName, typeof(int));
            for (int i = 0; i < DataSetToAddTo.Tables[TableName].Rows.Count; i++)
            {
                DataSetToAddTo.Tables[TableName].Rows[i][ColumnName] = i;

            }
            //Set Primary key for datatable
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = DataSetToAddTo.Tables[TableName].Columns[ColumnName];
            DataSetToAddTo.Tables[TableName].Columns[ColumnName].AutoIncrement = true;
            if (DataSetToAddTo.Tables[TableName].Rows.Count > 0)
            {
                // Rows were numbered in order, so the last row holds n-1 and the seed becomes n.
                DataSetToAddTo.Tables[TableName].Columns[ColumnName].AutoIncrementSeed = Convert.ToInt64(DataSetToAddTo.Tables[TableName].Rows[DataSetToAddTo.Tables[TableName].Rows.Count - 1][ColumnName]) + 1;
            }
            else
            {
                DataSetToAddTo.Tables[TableName].Columns[ColumnName].AutoIncrementSeed = 1;

            }
            DataSetToAddTo.Tables[TableName].Columns[ColumnName].AutoIncrementStep = 1;
            // The primary key is set only after every row has a distinct number, because setting
            // it checks that the values are unique.
            DataSetToAddTo.Tables[TableName].PrimaryKey = PrimaryKeyColumns;
        }

        /// <summary>
        /// Only the DataSet is checked for the column. If it is missing, the column is added to the
        /// DataSet as a string column and to the database as nvarchar(ValueLength), and every row
        /// gets Value. If it exists, the database is left alone and only blank cells are filled.
        /// </summary>
        public static void ColumnCreate(string Table, string ColName, string Value, int ValueLength, DataSet DataSetToAlter, string Path, string Password)
        {
            if (!DataSetToAlter.Tables[Table].Columns.Contains(ColName))
            {
                DataSetToAlter.Tables[Table].Columns.Add(ColName);
                SQLCETasks.AddColumn(Table, ColName, Value, ValueLength, Path, Password);
                foreach (DataRow r in DataSetToAlter.Tables[Table].Rows)
                {
                    // The change is made in memory only, and it marks unchanged rows as Modified.
                    // The values reach the database on a later update, for example through
                    // UpdateDatabase.
                    r[ColName] = Value;
                }
            }
            else
            {
                foreach (DataRow r in DataSetToAlter.Tables[Table].Rows)
                {
                    // DBNull prints as an empty string, so both null cells and empty strings are
                    // replaced.
                    if (string.IsNullOrEmpty(r[ColName].ToString()))
                        r[ColName] = Value;
                }
            }
        }
        /// <summary>
        /// Bool variant: the database gets a bit column. For existing columns, a stored false
        /// prints as "False" and is kept, so only null cells are filled.
        /// </summary>
        public static void ColumnCreate(string Table, string ColName, bool Value, DataSet DatasetToAlter, string Path, string Password)
        {
            if (!DatasetToAlter.Tables[Table].Columns.Contains(ColName))
            {
                DatasetToAlter.Tables[Table].Columns.Add(ColName, typeof(bool));
                SQLCETasks.AddColumn(Table, ColName, Value, Path, Password);
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    r[ColName] = Value;
                }
            }
            else
            {
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    if (string.IsNullOrEmpty(r[ColName].ToString()))
                        r[ColName] = Value;
                }
            }
        }
        /// <summary>
        /// String variant with the database column length fixed at nvarchar(250).
        /// </summary>
        public static void ColumnCreate(string Table, string ColName, string Value, DataSet DatasetToAlter, string Path, string Password)
        {
            if (!DatasetToAlter.Tables[Table].Columns.Contains(ColName))
            {
                DatasetToAlter.Tables[Table].Columns.Add(ColName);
                SQLCETasks.AddColumn(Table, ColName, Value, 250, Path,Password);
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    r[ColName] = Value;
                }
            }
            else
            {
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    if (string.IsNullOrEmpty(r[ColName].ToString()))
                        r[ColName] = Value;
                }
            }
        }
        /// <summary>
        /// Int variant: both the DataSet and the database column are int.
        /// </summary>
        public static void ColumnCreate(string Table, string ColName, int Value, DataSet DatasetToAlter, string Path, string Password)
        {
            if (!DatasetToAlter.Tables[Table].Columns.Contains(ColName))
            {
                DatasetToAlter.Tables[Table].Columns.Add(ColName, typeof(int));
                SQLCETasks.AddColumn(Table, ColName, Value, Path, Password);
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    r[ColName] = Value;
                }
            }
            else
            {
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    if (string.IsNullOrEmpty(r[ColName].ToString()))
                        r[ColName] = Value;
                }
            }
        }
        /// <summary>
        /// Float variant: the DataSet column is typed float and the database column is float.
        /// </summary>
        public static void ColumnCreate(string Table, string ColName, float Value, DataSet DatasetToAlter, string Path, string Password)
        {
            if (!DatasetToAlter.Tables[Table].Columns.Contains(ColName))
            {
                DatasetToAlter.Tables[Table].Columns.Add(ColName, typeof(float));
                SQLCETasks.AddColumn(Table, ColName, Value,Path,Password);
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    r[ColName] = Value;
                }
            }
            else
            {
                foreach (DataRow r in DatasetToAlter.Tables[Table].Rows)
                {
                    if (string.IsNullOrEmpty(r[ColName].ToString()))
                        r[ColName] = Value;
                }
            }
        }
    }
}

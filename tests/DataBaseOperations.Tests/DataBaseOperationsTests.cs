/*
 * Exercises the connection-string, column and DataSet-to-file helpers against a real database
 * file. Each test instance builds a new file under a random name in the temp folder, with a Logs
 * table whose ID is an identity column, so no test sees another's rows. Execute runs parameterised
 * SQL on its own connection. AddLogs inserts rows through Execute. Read loads the whole table back
 * with ID as its key. Every change made through the helpers is checked by reading the file again,
 * not by trusting the in-memory DataSet.
 */
using System.Data.SqlServerCe;
using DataBaseOperations;

/// <summary>Each test works on its own database file in the temp folder, made by the code itself.</summary>
public class DataBaseOperationsTests
{
    private const string Password = "pw";
    /// <summary>
    /// A new GUID for each test instance gives each test its own file name.
    /// </summary>
    private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");

    public DataBaseOperationsTests()
    {
        // The file has to exist before any connection can open it, so it is created before the
        // table.
        new SqlCeEngine(SQLCETasks.CreateConnectionString(path, Password)).CreateDatabase();
        Execute("CREATE TABLE Logs (ID int NOT NULL IDENTITY PRIMARY KEY, Name nvarchar(50), Amount int)");
    }

    private void Execute(string sql, params object[] values)
    {
        using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(path, Password)))
        {
            connection.Open();
            var command = new SqlCeCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.Add(new SqlCeParameter("p" + i, values[i]));
            command.ExecuteNonQuery();
        }
    }

    private void AddLogs(params string[] names)
    {
        // Amount is the length of the name, so "first" stores 5 and "second" stores 6. IDs come
        // from the identity, starting at 1 and following call order.
        foreach (string name in names)
            Execute("INSERT INTO Logs (Name, Amount) VALUES (@p0, @p1)", name, name.Length);
    }

    private DataSet Read()
    {
        var data = new DataSet();
        using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(path, Password)))
        using (var adapter = new SqlCeDataAdapter("SELECT * FROM Logs", connection))
            adapter.Fill(data, "Logs");
        // Fill leaves this table without a key, so ID is made the primary key and Rows.Find can
        // look rows up by ID.
        data.Tables["Logs"].PrimaryKey = new[] { data.Tables["Logs"].Columns["ID"] };
        return data;
    }

    [Fact]
    public void ConnectionStringOpensTheFileItNames()
    {
        string connectionString = SQLCETasks.CreateConnectionString(path, Password);
        // The path is wrapped in double quotes and the password in single quotes, separated by a
        // semicolon and a space.
        Assert.Equal($"DataSource=\"{path}\"; Password='{Password}'", connectionString);
        using (var connection = new SqlCeConnection(connectionString))
        {
            connection.Open();
            Assert.Equal(path, connection.DataSource);
        }
        // An apostrophe in the password leaves the connection string readable.
        using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(path, "it's")))
            connection.Open();
    }

    [Fact]
    public void ColumnsAreAddedCheckedTypedAndConverted()
    {
        AddLogs("first", "second");
        // The type of the default value picks the column type: int, float and bool here, and a
        // string of length 20 for Note.
        SQLCETasks.AddColumn("Logs", "Count", 0, path, Password);
        SQLCETasks.AddColumn("Logs", "Weight", 0.5f, path, Password);
        SQLCETasks.AddColumn("Logs", "Done", true, path, Password);
        SQLCETasks.AddColumn("Logs", "Note", "", 20, path, Password);

        Assert.True(SQLCETasks.ColumnExists("Logs", "Done", path, Password));
        Assert.False(SQLCETasks.ColumnExists("Logs", "Missing", path, Password));
        // A table that does not exist gives false rather than an exception.
        Assert.False(SQLCETasks.ColumnExists("Other", "Done", path, Password));
        // A name that is itself in brackets is quoted like any other.
        SQLCETasks.AddColumn("Logs", "[Draft]", 0, path, Password);
        Assert.True(SQLCETasks.ColumnExists("Logs", "[Draft]", path, Password));
        Assert.Equal("System.Int32", DataSetToSqlCE.GetColumnType("Logs", "Count", path, Password));
        // A float default still reads back as System.Double.
        Assert.Equal("System.Double", DataSetToSqlCE.GetColumnType("Logs", "Weight", path, Password));
        Assert.Equal("System.Boolean", DataSetToSqlCE.GetColumnType("Logs", "Done", path, Password));
        Assert.Equal("System.String", DataSetToSqlCE.GetColumnType("Logs", "Note", path, Password));
        // Adding columns leaves both existing rows in place.
        Assert.Equal(2, SQLCETasks.GetRowCount("Logs", path, Password));

        // An int column converted to float keeps its values and reads back as Double.
        SQLCETasks.ColumnConvert("Logs", "Amount", "float", path, Password);
        Assert.Equal("System.Double", DataSetToSqlCE.GetColumnType("Logs", "Amount", path, Password));
        // Row 2 is "second", whose Amount was 6, so after the conversion it reads 6.0.
        Assert.Equal(6.0, Read().Tables["Logs"].Rows.Find(2)["Amount"]);
        // A type the engine does not know is refused.
        Assert.ThrowsAny<Exception>(() => SQLCETasks.ColumnConvert("Logs", "Amount", "System.Single", path, Password));
    }

    [Fact]
    public void UpdateDatabaseWritesAddedChangedAndDeletedRowsBack()
    {
        AddLogs("first", "second", "third");
        DataSet data = Read();
        // This second copy is read before any change, so it still holds row 2, which the first
        // update deletes. It is used later to make an update fail.
        DataSet stale = Read();
        DataTable logs = data.Tables["Logs"];
        logs.Rows.Find(1)["Name"] = "changed";
        logs.Rows.Find(2).Delete();
        // ID 4 is given explicitly. It is also the identity's next value after rows 1 to 3.
        logs.Rows.Add(4, "added", 9);

        DataSetToSqlCE.UpdateDatabase(path, data, "Logs", Password);

        DataTable stored = Read().Tables["Logs"];
        // The file now holds row 1 renamed, row 3 untouched and row 4 new, while row 2 is gone.
        Assert.Equal(new[] { "changed", "third", "added" }, stored.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
        Assert.Equal(4, (int)stored.Rows[2]["ID"]);
        // A failed update, here of a row the first update deleted, reaches the caller.
        stale.Tables["Logs"].Rows.Find(2)["Name"] = "gone";
        Assert.ThrowsAny<Exception>(() => DataSetToSqlCE.UpdateDatabase(path, stale, "Logs", Password));
    }

    [Fact]
    public void UpdateArchiveDatabaseKeepsTheRowsIDs()
    {
        // Logs is empty in this test, so both copies start with no rows.
        DataSet data = Read();
        DataSet stale = Read();
        data.Tables["Logs"].Rows.Add(5, "five", 4);
        // 41 leaves a gap after 5, which shows that the IDs are written as given, not drawn from
        // the identity.
        data.Tables["Logs"].Rows.Add(41, "forty-one", 9);

        DataSetToSqlCE.UpdateArchiveDatabase(path, data, "Logs", Password);

        Assert.Equal(new[] { 5, 41 }, Read().Tables["Logs"].Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
        // A failed archive reaches the caller.
        stale.Tables["Logs"].Rows.Add(5, "clash", 5);
        // ID 5 is already in the file from the first archive, so adding the clash row breaks the
        // key.
        Assert.ThrowsAny<Exception>(() => DataSetToSqlCE.UpdateArchiveDatabase(path, stale, "Logs", Password));
    }

    [Fact]
    public void ReseedIdentityColumnContinuesAfterTheLargestID()
    {
        // With no rows in the table, the reseed value is 1.
        Assert.Equal(1, DataSetToSqlCE.ReseedIdentityColumn("Logs", path, Password));
        DataSet data = Read();
        data.Tables["Logs"].Rows.Add(41, "kept", 4);
        DataSetToSqlCE.UpdateArchiveDatabase(path, data, "Logs", Password);

        // The highest ID is 41, so the identity is set to continue at 42.
        Assert.Equal(42, DataSetToSqlCE.ReseedIdentityColumn("Logs", path, Password));
        AddLogs("next");
        // The next row generated by the identity does get 42.
        Assert.Equal(42, (int)Read().Tables["Logs"].Select("Name = 'next'")[0]["ID"]);
    }

    [Fact]
    public void AddIDColumnNumbersRowsAndSeedsNewOnes()
    {
        // This test works only on an in-memory table, and no file is touched.
        var data = new DataSet();
        DataTable table = data.Tables.Add("Old");
        table.Columns.Add("Name");
        foreach (string name in new[] { "a", "b", "c" })
            table.Rows.Add(name);

        DataSetToSqlCE.AddIDColumn(data, "Old", "ID");

        // Existing rows are numbered from 0, in row order.
        Assert.Equal(new[] { 0, 1, 2 }, table.Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
        Assert.Equal("ID", table.PrimaryKey.Single().ColumnName);
        // A new row takes the next number after 2, so the column increments by itself.
        Assert.Equal(3, (int)table.Rows.Add("d")["ID"]);
    }

    [Fact]
    public void ColumnCreateAddsAMissingColumnOrFillsOnlyEmptyCells()
    {
        AddLogs("first", "second");
        DataSet data = Read();
        // Given a length and a column missing from the file, ColumnCreate adds the column to both
        // the file and the DataSet and fills every row with kg.
        DataSetToSqlCE.ColumnCreate("Logs", "Unit", "kg", 10, data, path, Password);
        Assert.All(data.Tables["Logs"].Rows.Cast<DataRow>(), r => Assert.Equal("kg", r["Unit"]));
        Assert.True(SQLCETasks.ColumnExists("Logs", "Unit", path, Password));
        // Writing back stores the new cell values in the file.
        DataSetToSqlCE.UpdateDatabase(path, data, "Logs", Password);

        data = Read();
        data.Tables["Logs"].Rows[0]["Unit"] = DBNull.Value;
        data.Tables["Logs"].Rows[1]["Unit"] = "lb";
        // The column exists now, so only the empty cell in row 0 takes kg, and row 1 keeps lb.
        DataSetToSqlCE.ColumnCreate("Logs", "Unit", "kg", data, path, Password);
        Assert.Equal(new[] { "kg", "lb" }, data.Tables["Logs"].Rows.Cast<DataRow>().Select(r => (string)r["Unit"]));

        DataSetToSqlCE.ColumnCreate("Logs", "Checked", true, data, path, Password);
        DataSetToSqlCE.ColumnCreate("Logs", "Level", 3, data, path, Password);
        DataSetToSqlCE.ColumnCreate("Logs", "Ratio", 0.25f, data, path, Password);
        DataSetToSqlCE.UpdateDatabase(path, data, "Logs", Password);
        DataRow stored = Read().Tables["Logs"].Rows[1];
        // The float default 0.25f comes back as the double 0.25.
        Assert.Equal(new object[] { "lb", true, 3, 0.25 }, new[] { stored["Unit"], stored["Checked"], stored["Level"], stored["Ratio"] });
    }
}

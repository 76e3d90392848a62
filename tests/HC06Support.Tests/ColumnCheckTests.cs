/*
 * Checks the routines that bring a database file made in an older shape up to the current tables.
 * Each test creates a table in an older shape and inserts two rows. It then fills a DataSet from
 * that table through FillDataSet and hands the DataSet and the file name to a check. Finally it
 * reads the file again to see that old values survived and that the new columns carry their
 * defaults. Fill passes the key column, or null where the old table has none. The last test covers
 * the ID check and the linking of traces to logs by time.
 */
using DataBaseOperations;

/// <summary>An older file, made with fewer columns or without IDs, brought up to the current tables.</summary>
public class ColumnCheckTests : IDisposable
{
    /// <summary>
    /// A TestDatabase is created for each test and disposed after it, so every test starts with its
    /// own file.
    /// </summary>
    private readonly TestDatabase db = new TestDatabase();

    public void Dispose() => db.Dispose();

    private DataSet Fill(string table, string key)
    {
        var data = new DataSet();
        DatabaseActions.FillDataSet(table, key, data, db.FileName, TestDatabase.Password);
        return data;
    }

    private string TypeOf(string table, string column) => DataSetToSqlCE.GetColumnType(table, column, db.FileName, TestDatabase.Password);

    [Fact]
    public void SystemColumnCheckAddsTheMissingColumnsWithTheirDefaults()
    {
        db.CreateOld("CREATE TABLE SystemParameters (WaterMode int PRIMARY KEY, MeterTimeout int)");
        db.Insert("SystemParameters", 0, 7);
        db.Insert("SystemParameters", 1, 8);

        DatabaseActions.SystemColumnCheck(Fill("SystemParameters", "WaterMode"), db.FileName);

        DataTable table = db.Read("SystemParameters", "WaterMode");
        // The values already in MeterTimeout are kept while the missing columns are added.
        Assert.Equal(new object[] { 7, 8 }, table.Rows.Cast<DataRow>().Select(r => r["MeterTimeout"]));
        foreach (DataRow row in table.Rows)
        {
            // Every row gets the same defaults, whatever its WaterMode.
            Assert.Equal(100.0, row["MaxMixLogs"]);
            Assert.Equal("HC06", row["RS232Mode"]);
            Assert.Equal(true, row["Archiving"]);
            Assert.Equal(4095.0, row["WeighScaleFullAVal"]);
        }
    }

    [Fact]
    public void RecipeColumnCheckAddsAmericanUnitsAndMakesPrewetModeAnInt()
    {
        db.CreateOld("CREATE TABLE Recipes (RecipeNumber int PRIMARY KEY, RecipeName nvarchar(25), PrewetMode bit)");
        db.Insert("Recipes", 1, "One", true);
        db.Insert("Recipes", 2, "Two", false);

        DatabaseActions.RecipeColumnCheck(Enums.Language.American, Enums.WaterModeType.Weighed, Fill("Recipes", "RecipeNumber"), db.FileName);

        // The bit column becomes an int, with true turning into 1 and false into 0. American
        // language sets UnitStoredAs to 2 on both rows.
        Assert.Equal("System.Int32", TypeOf("Recipes", "PrewetMode"));
        DataTable table = db.Read("Recipes", "RecipeNumber");
        Assert.Equal(new object[] { "One", 1, 2 }, new[] { "RecipeName", "PrewetMode", "UnitStoredAs" }.Select(c => table.Rows.Find(1)[c]));
        Assert.Equal(new object[] { "Two", 0, 2 }, new[] { "RecipeName", "PrewetMode", "UnitStoredAs" }.Select(c => table.Rows.Find(2)[c]));
        // Columns the old table lacked get SwitchCalPoint 70.0 and CalibrationMixID 0.
        Assert.Equal(70.0, table.Rows.Find(2)["SwitchCalPoint"]);
        Assert.Equal(0, table.Rows.Find(2)["CalibrationMixID"]);
    }

    [Fact]
    public void MixLogColumnCheckConvertsThePreR5ColumnsAndAddsTheRest()
    {
        db.CreateOld("CREATE TABLE MixLog (ID int NOT NULL IDENTITY PRIMARY KEY, EntryTime datetime, DryWeight int, PrewetControlMethod int)");
        db.Insert("MixLog (EntryTime, DryWeight, PrewetControlMethod)", TestDatabase.Start, 1200, 0);
        db.Insert("MixLog (EntryTime, DryWeight, PrewetControlMethod)", TestDatabase.Start.AddHours(1), 1300, 1);

        DatabaseActions.MixLogColumnCheck(Fill("MixLog", "ID"), db.FileName);

        // The int weights become floats and keep their values, so 1200 reads back as 1200.0. The
        // control method column becomes text.
        Assert.Equal("System.Double", TypeOf("MixLog", "DryWeight"));
        Assert.Equal("System.String", TypeOf("MixLog", "PrewetControlMethod"));
        DataTable table = db.Read("MixLog");
        Assert.Equal(new object[] { 1200.0, 1300.0 }, table.Rows.Cast<DataRow>().Select(r => r["DryWeight"]));
        // The added columns get the same defaults on every row.
        Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(new object[] { "F", false, 0 },
            new[] { "RecipeMode", "CalibrationMix", "TotalTime" }.Select(c => r[c])));
    }

    [Fact]
    public void MixTraceColumnCheckGivesAnOldTableItsIDs()
    {
        // This older MixTrace has no ID column and no key, so Fill is given null for the key.
        db.CreateOld("CREATE TABLE MixTrace (RecipeNumber int, BatchNumber int, EntryTime datetime, SensorValue float, Action int, WaterAmount float)");
        db.Insert("MixTrace", 1, 1, TestDatabase.Start.AddSeconds(1), 60.5, 2, 0.0);
        db.Insert("MixTrace", 1, 1, TestDatabase.Start.AddSeconds(2), 61.5, 3, 1.5);

        DatabaseActions.MixTraceColumnCheck(Fill("MixTrace", null), db.FileName);

        DataTable table = db.Read("MixTrace");
        // The IDs are handed out in insert order: the row holding 60.5 was inserted first and gets
        // 1.
        Assert.Equal(new object[] { 60.5, 61.5 }, new[] { 1, 2 }.Select(id => table.Rows.Find(id)["SensorValue"]));
        // The added link and value columns start at 0 on every row.
        Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(new object[] { 0, 0.0 }, new[] { "MixLog_ID", "SensorValueModeF" }.Select(c => r[c])));
    }

    [Fact]
    public void UserAccountsColumnCheckAddsTheMissingColumns()
    {
        db.CreateOld("CREATE TABLE UserAccounts (UserName nvarchar(255) PRIMARY KEY, Password nvarchar(255))");
        db.Insert("UserAccounts", "anna", "a");
        db.Insert("UserAccounts", "ben", "b");

        DatabaseActions.UserAccountsColumnCheck(Fill("UserAccounts", "UserName"), db.FileName);

        DataTable table = db.Read("UserAccounts", "UserName");
        // Both accounts get AccessLevel 2 and UserID 0, and their passwords stay as they were.
        Assert.Equal(new object[] { "a", 2, 0 }, new[] { "Password", "AccessLevel", "UserID" }.Select(c => table.Rows.Find("anna")[c]));
        Assert.Equal(new object[] { "b", 2, 0 }, new[] { "Password", "AccessLevel", "UserID" }.Select(c => table.Rows.Find("ben")[c]));
    }

    [Fact]
    public void MixLogsWithoutIDsGetThemAndTheirTracesAreLinked()
    {
        // The mix log table as it was before IDs; the traces already have MixLog_ID, all 0.
        db.CreateOld(DatabaseActions.CreateMixLogTable.Replace("ID int NOT NULL IDENTITY PRIMARY KEY,", ""), DatabaseActions.CreateMixTraceTable);
        var data = new DataSet();
        // No key is passed for MixLog, as the table has no ID yet.
        DatabaseActions.FillDataSet("MixLog", null, data, db.FileName, TestDatabase.Password);
        DatabaseActions.FillDataSet("MixTrace", "ID", data, db.FileName, TestDatabase.Password);
        foreach (int batch in new[] { 1, 2 })
        {
            // Each log starts batch-number minutes after Start and lasts 30 s: batch 1 runs from
            // 60 s to 90 s and batch 2 from 120 s to 150 s.
            DataRow log = TestDatabase.Row(data.Tables["MixLog"], TestDatabase.Start.AddMinutes(batch), "RecipeNumber", 1, "BatchNumber", batch, "TotalTime", 30);
            db.Insert("MixLog", log.ItemArray);
        }
        db.AddTrace(data, 1, 0, 70, batch: 1);  // inside batch 1's window (60 s to 90 s)
        db.AddTrace(data, 2, 0, 130, batch: 2); // inside batch 2's window
        db.AddTrace(data, 3, 0, 60, batch: 1);  // exactly at batch 1's start: linked to nothing, dropped
        data.Tables["MixLog"].Clear();
        // The logs were written straight to the file, so the MixLog table is cleared and refilled
        // to match it.
        DatabaseActions.FillDataSet("MixLog", null, data, db.FileName, TestDatabase.Password);
        // While MixLog has no IDs, the check reports false.
        Assert.False(DatabaseActions.MixLogIDCheck(data, db.FileName));

        DatabaseActions.AddMixLogIDToMixLogAndMixTrace(data, db.FileName);

        Assert.True(DatabaseActions.MixLogIDCheck(data, db.FileName));
        DataTable logs = db.Read("MixLog"), traces = db.Read("MixTrace");
        // Logs are numbered in batch order, so ID 1 belongs to batch 1.
        Assert.Equal(new object[] { 1, 2 }, new[] { 1, 2 }.Select(id => logs.Rows.Find(id)["BatchNumber"]));
        // Sorted pairs of trace ID and log ID: only traces 1 and 2 remain, each tied to the log
        // whose window holds its time.
        Assert.Equal(new[] { "1:1", "2:2" }, traces.Rows.Cast<DataRow>().Select(r => r["ID"] + ":" + r["MixLog_ID"]).OrderBy(s => s));
    }
}

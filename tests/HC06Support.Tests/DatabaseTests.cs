/*
 * Covers opening, creating and filling the database through TestDatabase.Open and the
 * DatabaseActions helpers. Opening a new path gives a file holding one default recipe and one
 * system parameters row. Opening it again fills a DataSet with every table typed and keyed, and
 * repairs a file that fails verification. Other tests change rows through UpdateDatabase and then
 * check that the default recipe helper builds on what the file holds and the default parameters
 * helper overwrites it.
 */
using System.Data.SqlServerCe;
using DataBaseOperations;

/// <summary>Creating, opening and filling databases; the default recipe and system parameters.</summary>
public class DatabaseTests : IDisposable
{
    private readonly TestDatabase db = new TestDatabase();

    public void Dispose() => db.Dispose();

    [Fact]
    public void NewPathGivesTheDefaultsAndReopeningReadsThemBackTyped()
    {
        DataSet data = db.Open();
        db.AddLog(data, 1, 0);
        db.AddLog(data, 2, 120);

        data = db.Open(); // the file exists now: verified, filled, no second default recipe
        DataRow recipe = data.Tables["Recipes"].Rows.Cast<DataRow>().Single();
        DataRow parameters = data.Tables["SystemParameters"].Rows.Cast<DataRow>().Single();
        Assert.Equal(1, (int)recipe["RecipeNumber"]);
        // The typed casts confirm that each column reads back with its own type, not just its
        // value.
        Assert.Equal(-1, (int)recipe["RecipeUnscaledMode"]);
        Assert.False((bool)recipe["MixExtensionEnable"]);
        Assert.Equal(5, (int)parameters["MeterTimeout"]);
        Assert.Equal(100, (int)parameters["MaxMixLogs"]);
        Assert.True((bool)parameters["EnableCursor"]);
        Assert.Equal("HC06", (string)parameters["RS232Mode"]);
        Assert.Equal(0.1818, (double)recipe["MoistureGain1"], 4);
        // The two logs were added at 0 s and 120 s. With IDs 1 and 2 in the file, NewRow then
        // gives 3.
        Assert.Equal(new[] { TestDatabase.Start, TestDatabase.Start.AddSeconds(120) },
            data.Tables["MixLog"].Rows.Cast<DataRow>().Select(r => (DateTime)r["EntryTime"]).OrderBy(t => t));
        // New logs go on from the highest ID in the file.
        Assert.Equal(3, data.Tables["MixLog"].NewRow()["ID"]);

        // CreateDatabase refuses a path that is already a database.
        Assert.ThrowsAny<SqlCeException>(() => DatabaseActions.CreateDatabase(db.FileName, TestDatabase.Password));
    }

    [Fact]
    public void AFileThatFailsVerificationIsRepairedOnOpening()
    {
        DataSet data = db.Open();
        // The extra index gives verification something to find wrong once its definition is
        // changed.
        db.Execute("CREATE INDEX ByBatch ON MixLog (BatchNumber)");
        db.AddLog(data, 1, 0);
        db.AddLog(data, 2, 100);
        // Corrupts the file (SQLite under the stand-in): the index's definition no longer matches its entries.
        db.Execute("PRAGMA writable_schema = ON; UPDATE sqlite_master SET sql = @p0 WHERE name = @p1", "CREATE INDEX ByBatch ON MixLog (TotalTime)", "ByBatch");
        // The same engine checks the one file before and after it is reopened.
        var engine = new SqlCeEngine(SQLCETasks.CreateConnectionString(db.FileName, TestDatabase.Password));
        Assert.False(engine.Verify());

        // Opening finds the failed check and repairs the file without losing either log.
        data = db.Open();

        Assert.True(engine.Verify());
        Assert.Equal(2, data.Tables["MixLog"].Rows.Count);
    }

    [Fact]
    public void FillDatasetsReadsEveryTableAndCreatesAMissingOne()
    {
        db.Open();
        db.Execute("INSERT INTO Recipes (RecipeNumber, RecipeName) VALUES (@p0, @p1)", 2, "Second");
        // Dropping the table stands for a file that lacks it.
        db.Execute("DROP TABLE UserAccounts");

        var data = new DataSet();
        // FillDatasets recreates UserAccounts, empty and with its current columns, and reads the
        // other tables as stored.
        DatabaseActions.FillDatasets(ref data, true, db.FileName, TestDatabase.Password);

        Assert.Equal("Second", data.Tables["Recipes"].Rows.Find(2)["RecipeName"]);
        Assert.Equal(2, data.Tables["Recipes"].Rows.Count);
        // Filled tables carry their keys, so Rows.Find works on Recipes and MixLog is keyed by ID.
        Assert.Equal("ID", data.Tables["MixLog"].PrimaryKey.Single().ColumnName);
        Assert.Equal(0, data.Tables["UserAccounts"].Rows.Count);
        Assert.True(SQLCETasks.ColumnExists("UserAccounts", "AccessLevel", db.FileName, TestDatabase.Password));
    }

    [Fact]
    public void DefaultRecipeTakesTheNumberAfterTheHighestAndAmericanUnits()
    {
        DataSet data = db.Open();
        // The default recipe is renumbered 5 and written back, so 5 is the highest number in the
        // file.
        data.Tables["Recipes"].Rows[0]["RecipeNumber"] = 5;
        DatabaseActions.UpdateDatabase(db.FileName, data, "Recipes", TestDatabase.Password);

        DatabaseActions.CreateDefaultRecipe(db.FileName, data, Enums.Language.American, Enums.WaterModeType.Weighed);
        // Each call takes the next free number: 6, then 7.
        DatabaseActions.CreateDefaultRecipe(db.FileName, data, Enums.Language.English, Enums.WaterModeType.Weighed);

        DataTable recipes = db.Read("Recipes", "RecipeNumber");
        Assert.Equal(new[] { 5, 6, 7 }, recipes.Rows.Cast<DataRow>().Select(r => (int)r["RecipeNumber"]).OrderBy(n => n));
        DataRow american = recipes.Rows.Find(6), english = recipes.Rows.Find(7);
        // American sets UnitStoredAs to 2, stores the setpoint as 68 °F (20 °C) and stores the
        // water limit as 500 ÷ 0.45359237 ≈ 1102.311 lb.
        Assert.Equal(2, american["UnitStoredAs"]);
        Assert.Equal(68.0, (double)american["TemperatureSetpoint"], 6);
        Assert.Equal(500 / 0.45359237, (double)american["WaterLimit"], 3);
        // English keeps UnitStoredAs 0 and the water limit at 500.
        Assert.Equal(0, english["UnitStoredAs"]);
        Assert.Equal(500.0, english["WaterLimit"]);
    }

    [Fact]
    public void DefaultSystemParametersOverwriteTheOneRow()
    {
        DataSet data = db.Open();
        data.Tables["SystemParameters"].Rows[0]["MeterTimeout"] = 9;
        data.Tables["SystemParameters"].Rows[0]["RS232Mode"] = "Other";
        DatabaseActions.UpdateDatabase(db.FileName, data, "SystemParameters", TestDatabase.Password);
        // The changed row is in the file before the defaults are applied.
        Assert.Equal(9, db.Read("SystemParameters", "WaterMode").Rows[0]["MeterTimeout"]);

        DatabaseActions.SetDefaultSystemParams(db.FileName, data);

        // There is still one row, and it holds the default values again.
        DataRow row = db.Read("SystemParameters", "WaterMode").Rows.Cast<DataRow>().Single();
        Assert.Equal(5, row["MeterTimeout"]);
        Assert.Equal("HC06", row["RS232Mode"]);
    }
}

/*
 * Tests adding records that keep their IDs, deleting and archiving old mix logs with their traces,
 * and the archive and drive helpers. FourLogsWithTraces writes logs 1 to 4 at 100-second steps,
 * with log 1 as the calibration mix. Each log gets a trace of the same ID 10 s later, plus trace
 * 5, which belongs to no log. The helper rereads the file and sets MaxMixLogs to 2 only in the
 * DataSet, and the delete and archive routines go by that limit. IDs reads a table from the file
 * and returns its IDs sorted, so no result depends on row order. Archive tests run inside
 * InFolder, where the archive folder's name resolves under the test's folder.
 */
using System.Data.SqlServerCe;
using DataBaseOperations;

/// <summary>Adding records with their IDs; deleting and archiving mix logs and traces; archives and drives.</summary>
public class RecordTests : IDisposable
{
    private readonly TestDatabase db = new TestDatabase();

    public void Dispose() => db.Dispose();

    private int[] IDs(string table) => db.Read(table).Rows.Cast<DataRow>().Select(r => (int)r["ID"]).OrderBy(id => id).ToArray();

    /// <summary>Logs 1 (a calibration mix) to 4, each with its trace of the same ID, and trace 5 of no log.</summary>
    private DataSet FourLogsWithTraces()
    {
        DataSet data = db.Open();
        for (int id = 1; id <= 4; id++)
        {
            db.AddLog(data, id, id * 100, "CalibrationMix", id == 1);
            db.AddTrace(data, id, id, id * 100 + 10);
        }
        db.AddTrace(data, 5, 0, 900);
        data = db.Open();
        // This is not written back, so only the DataSet carries the limit of 2.
        data.Tables["SystemParameters"].Rows[0]["MaxMixLogs"] = 2;
        return data;
    }

    [Fact]
    public void MixLogsAndTracesKeepTheIDsTheyAreGiven()
    {
        DataSet data = db.Open();
        Assert.Equal(0, DatabaseActions.GetCurrentTableID(db.FileName, TestDatabase.Password, "MixLog")); // empty: no ID yet

        // IDs 7 and 9 are given, not generated, and the gap shows that they are kept.
        db.AddLog(data, 7, 0, "CalibrationMix", true);
        db.AddLog(data, 9, 100);
        db.AddTrace(data, 3, 7, 10, 55.5, 2);
        db.AddTrace(data, 4, 9, 110, 66.5, 3);

        // The current ID is the highest in each table: 9 for logs and 4 for traces.
        Assert.Equal(9, DatabaseActions.GetCurrentTableID(db.FileName, TestDatabase.Password, "MixLog"));
        Assert.Equal(4, DatabaseActions.GetCurrentTableID(db.FileName, TestDatabase.Password, "MixTrace"));
        DataTable logs = db.Read("MixLog"), traces = db.Read("MixTrace");
        Assert.Equal(new object[] { true, false }, new[] { 7, 9 }.Select(id => logs.Rows.Find(id)["CalibrationMix"]));
        // Each trace keeps the link, sensor value and action it was written with.
        Assert.Equal(new object[] { 7, 55.5, 2 }, new[] { "MixLog_ID", "SensorValue", "Action" }.Select(c => traces.Rows.Find(3)[c]));
        Assert.Equal(new object[] { 9, 66.5, 3 }, new[] { "MixLog_ID", "SensorValue", "Action" }.Select(c => traces.Rows.Find(4)[c]));
    }

    [Fact]
    public void RecordsAreCopiedIntoAnotherFileWithAndWithoutIDs()
    {
        DataSet data = FourLogsWithTraces();
        string target = Path.Combine(db.Folder, "Copy.sdf");
        // The records below are copied into this new file.
        DatabaseActions.CreateDatabase(target, TestDatabase.Password);

        DatabaseActions.AddRecordToDatabaseWithID(target, "Recipes", data.Tables["Recipes"].Rows[0]);
        // A row built for the Recipes table with RecipeNumber 4.
        DatabaseActions.AddRecordToDatabaseWithID(target, "Recipes", TestDatabase.Row(data.Tables["Recipes"], DateTime.Now, "RecipeNumber", 4));
        DatabaseActions.AddRecordToDatabaseWithID(target, "MixLog", data.Tables["MixLog"].Rows.Find(2));
        DatabaseActions.AddRecordToDatabaseWithID(target, "MixLog", data.Tables["MixLog"].Rows.Find(4));

        var copy = new DataSet();
        DatabaseActions.FillDatasets(ref copy, true, target, TestDatabase.Password);
        // Both recipes arrive under their own numbers, and recipe 1 keeps RecipeUnscaledMode -1.
        Assert.Equal(new[] { 1, 4 }, copy.Tables["Recipes"].Rows.Cast<DataRow>().Select(r => (int)r["RecipeNumber"]).OrderBy(n => n));
        Assert.Equal(-1, copy.Tables["Recipes"].Rows.Find(1)["RecipeUnscaledMode"]);
        // Logs 2 and 4 keep their IDs and their entry times, 200 s and 400 s after Start.
        Assert.Equal(new[] { 200, 400 }.Select(s => TestDatabase.Start.AddSeconds(s)),
            new[] { 2, 4 }.Select(id => (DateTime)copy.Tables["MixLog"].Rows.Find(id)["EntryTime"]));
    }

    [Fact]
    public void DeleteAllEmptiesTheFileAndTheDataSet()
    {
        DataSet data = FourLogsWithTraces();

        // The DataSet overload clears both the file and the in-memory tables.
        DatabaseActions.DeleteAllMixTraceAndMixlogData(data, db.FileName);

        Assert.Empty(IDs("MixLog"));
        Assert.Empty(IDs("MixTrace"));
        Assert.Equal(0, data.Tables["MixLog"].Rows.Count);
        Assert.Equal(0, data.Tables["MixTrace"].Rows.Count);

        db.AddLog(data, 1, 0);
        db.AddTrace(data, 1, 1, 10);
        // The overload that takes only the file name empties the tables in the file.
        DatabaseActions.DeleteAllMixTraceAndMixlogData(db.FileName);
        Assert.Empty(IDs("MixLog"));
        Assert.Empty(IDs("MixTrace"));
    }

    [Fact]
    public void DeleteAllButCalibrationMixesKeepsThemAndTheirTraces()
    {
        DataSet data = FourLogsWithTraces();

        DatabaseActions.DeleteAllMixLogsAndTracesExceptCalibrationMixes(data, db.FileName);

        // Log 1 is the only calibration mix, so it and trace 1 remain, and orphan trace 5 is
        // removed as well.
        Assert.Equal(new[] { 1 }, IDs("MixLog"));
        Assert.Equal(new[] { 1 }, IDs("MixTrace"));
    }

    [Fact]
    public void OldLogsBeyondMaxMixLogsAreDeletedButNotCalibrationMixes()
    {
        DataSet data = FourLogsWithTraces();

        DatabaseActions.DeleteOldMixLogRecords(data, db.FileName);

        // With MaxMixLogs at 2, the newest logs 3 and 4 stay, and calibration log 1 stays beyond
        // the limit. Log 2 goes with its trace, and orphan trace 5 goes as well.
        Assert.Equal(new[] { 1, 3, 4 }, IDs("MixLog"));
        Assert.Equal(new[] { 1, 3, 4 }, IDs("MixTrace"));
    }

    [Fact]
    public void TracesUpToTheTimeAreDeleted()
    {
        DataSet data = db.Open();
        db.AddLog(data, 1, 0);
        for (int id = 1; id <= 3; id++)
            db.AddTrace(data, id, 1, id * 10);
        data = db.Open();

        // The traces are at 10, 20 and 30 s. Cutting at 20 s removes traces 1 and 2, so the bound
        // is inclusive, and the log is left alone.
        DatabaseActions.DeleteMixTraceFromDatabase(data, TestDatabase.Start.AddSeconds(20), db.FileName);

        Assert.Equal(new[] { 3 }, IDs("MixTrace"));
        Assert.Equal(new[] { 1 }, IDs("MixLog"));
    }

    [Fact]
    public void OldLogsBeyondMaxMixLogsAreArchivedButNotCalibrationMixes()
    {
        DataSet data = FourLogsWithTraces();

        db.InFolder(() => DatabaseActions.ArchiveOldMixLogRecords(data, db.FileName));

        // The same logs remain as after deleting. The difference is the copy kept in the archive.
        Assert.Equal(new[] { 1, 3, 4 }, IDs("MixLog"));
        Assert.Equal(new[] { 1, 3, 4 }, IDs("MixTrace"));
        // On Windows D:\HC06Archives\...; here the same relative name in the current folder.
        string archive = Directory.GetFiles(db.Folder, "*HC06Database_Archive_0_" + DateTime.Now.ToString("dd-MM-yyyy") + ".sdf").Single();
        var archived = new DataSet();
        DatabaseActions.FillDatasets(ref archived, true, archive, TestDatabase.Password);
        // The archive holds log 2 and its trace, one recipe and a system parameters row with
        // MeterTimeout 5.
        Assert.Equal(new object[] { 2 }, archived.Tables["MixLog"].Rows.Cast<DataRow>().Select(r => r["ID"]));
        Assert.Equal(new object[] { 2 }, archived.Tables["MixTrace"].Rows.Cast<DataRow>().Select(r => r["ID"]));
        Assert.Equal(1, archived.Tables["Recipes"].Rows.Count);
        Assert.Equal(5, archived.Tables["SystemParameters"].Rows[0]["MeterTimeout"]);
    }

    [Fact]
    public void ALogThatCannotBeArchivedIsKept()
    {
        DataSet data = FourLogsWithTraces();
        db.InFolder(() =>
        {
            // Today's archive holds an older MixLog table without most of the log's columns.
            Directory.CreateDirectory(@"D:\HC06Archives");
            // An archive with today's name already exists, so archiving has to write into it.
            string archive = Path.Combine(@"D:\HC06Archives", "HC06Database_Archive_0_" + DateTime.Now.ToString("dd-MM-yyyy") + ".sdf");
            new SqlCeEngine(SQLCETasks.CreateConnectionString(archive, TestDatabase.Password)).CreateDatabase();
            using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(archive, TestDatabase.Password)))
            {
                connection.Open();
                // This MixLog lacks the logged columns, so copying a log into it fails.
                new SqlCeCommand("CREATE TABLE MixLog (ID int NOT NULL IDENTITY PRIMARY KEY, EntryTime datetime)", connection).ExecuteNonQuery();
            }

            DatabaseActions.ArchiveOldMixLogRecords(data, db.FileName);
        });

        // Log 2 and its trace are kept when writing them to the archive fails.
        Assert.Equal(new[] { 1, 2, 3, 4 }, IDs("MixLog"));
        Assert.Equal(new[] { 1, 2, 3, 4 }, IDs("MixTrace"));
    }

    [Fact]
    public void OldestArchiveIsTheEarliestDatedFile()
    {
        db.InFolder(() =>
        {
            Assert.Equal("", DatabaseActions.GetOldestArchive(db.FileName)); // no archive yet
            string[] names = { "HC06Database_Archive_1_01-02-2024.sdf", "HC06Database_Archive_0_01-02-2024.sdf", "HC06Database.sdf",
                "HC06Database_Archive_0_13-01-2025.sdf", "HC06Database_Archive_2_25-12-2023.sdf", "HC06Database_Archive_1_25-12-2023.sdf" };
            // Empty files are enough, because only the names are compared.
            foreach (string name in names)
                File.WriteAllText(Path.Combine(@"D:\HC06Archives", name), "");
            // The date in each name is compared as a date, not as text, and on the same date the
            // lower counter wins. The main database file does not count as an archive, and the
            // full path comes back.
            Assert.Equal(Path.GetFullPath(Path.Combine(@"D:\HC06Archives", names[5])), DatabaseActions.GetOldestArchive(db.FileName));
        });
    }

    [Fact]
    public void FreeSpaceIsThatOfTheDriveNamed()
    {
        // The root of the temp file's drive has free space, so the result is positive.
        Assert.True(DatabaseActions.GetTotalFreediskSpace(Path.GetPathRoot(db.FileName)) > 0);
        // A name that is not a drive gives -1 rather than an exception.
        Assert.Equal(-1, DatabaseActions.GetTotalFreediskSpace("no such drive"));
    }

    [Fact]
    public void SavingToARemovableDriveWithoutOneLeavesTheFileAlone()
    {
        db.Open();
        byte[] before = File.ReadAllBytes(db.FileName);

        DatabaseActions.SaveDatabaseToRemoveableDrive(db.FileName);

        // With no removable drive, the file is unchanged byte for byte and no copy appears beside
        // it.
        Assert.Equal(before, File.ReadAllBytes(db.FileName));
        Assert.Single(Directory.GetFiles(db.Folder));
    }
}

/*
 * Tests the mix log display conversions, the unit labels read from the system parameters, and the
 * file and folder helpers. TwoLogs writes two logs and returns the MixLog table as read back from
 * the file, so the conversions work on stored values. DataViewConversions is built on that table.
 * Each DisplayState picks a pair of unit and sensor conversions, and GetMixLog returns a converted
 * table while the source stays as logged.
 */
using static HC06Support.DataViewConversions;
using static HC06Support.Enums;

/// <summary>The mix log views (units and moisture), the unit labels and the folder helpers.</summary>
public class ConversionTests : IDisposable
{
    private readonly TestDatabase db = new TestDatabase();

    public void Dispose() => db.Dispose();

    /// <summary>Log 1 of recipe 1 (110 L water, 1000 kg dry, 20 °C) and log 2 of recipe 2, read back from the file.</summary>
    private DataTable TwoLogs()
    {
        // Open creates the file with its default tables. The second Open below rereads it after
        // the logs are added.
        DataSet data = db.Open();
        db.AddLog(data, 1, 0, "TotalWater", 110.0, "DryWeight", 1000.0, "MixTemperature", 20.0, "DryMixValue", 60.0, "MoistureGain1", 0.2,
            "MoistureOffset1", 1.0, "InitialMixValue", 70.0, "PrewetMoistureGain", 0.1818, "PrewetMoistureOffset", -3.6463,
            "WetMixDeviation", 3.0, "MoistureGain2", 0.25);
        db.AddLog(data, 2, 100, "RecipeNumber", 2);
        return db.Open().Tables["MixLog"];
    }

    [Fact]
    public void EachOfTheEightViewsConvertsItsUnitsAndSensorValues()
    {
        DataTable log = TwoLogs();
        var views = new DataViewConversions(log);
        // 110 L is 29.059 US gallons. Weighed water counts 110 as kilograms, which shows as
        // 242.508 lb. Timed water stays at 110 s. In every imperial state 1000 kg is 2204.623 lb
        // and 20 °C is 68 °F. The moisture states turn DryMixValue 60 into 60 × 0.2 + 1.0 = 13.0,
        // from MoistureGain1 and MoistureOffset1.
        var expected = new (MixLogDisplayState, double[])[]
        {   // TotalWater, DryWeight, MixTemperature, DryMixValue
            (MixLogDisplayState.UnscaledMetric, new[] { 110, 1000, 20, 60.0 }),
            (MixLogDisplayState.UnscaledVolumeImperial, new[] { 29.059, 2204.623, 68, 60.0 }),
            (MixLogDisplayState.UnscaledWeightImperial, new[] { 242.508, 2204.623, 68, 60.0 }),
            (MixLogDisplayState.UnscaledTimedImperial, new[] { 110, 2204.623, 68, 60.0 }),
            (MixLogDisplayState.MoistureMetric, new[] { 110, 1000, 20, 13.0 }),
            (MixLogDisplayState.MoistureVolumeImperial, new[] { 29.059, 2204.623, 68, 13.0 }),
            (MixLogDisplayState.MoistureWeightImperial, new[] { 242.508, 2204.623, 68, 13.0 }),
            (MixLogDisplayState.MoistureTimedImperial, new[] { 110, 2204.623, 68, 13.0 }),
        };
        // The filter is set once and must survive every change of DisplayState. The loop checks
        // this by finding only log 2 in the default view each time.
        views.SetFilter("RecipeNumber = 2");

        foreach (var (state, values) in expected)
        {
            views.DisplayState = state;
            // Log 1 belongs to recipe 1. The filter hides it from the view but leaves it in the
            // table.
            DataRow row = views.GetMixLog().Rows.Find(1);
            Assert.Equal(values, new[] { "TotalWater", "DryWeight", "MixTemperature", "DryMixValue" }.Select(c => Math.Round((double)row[c], 3)));
            Assert.Equal(2, views.GetMixLog().DefaultView.Cast<DataRowView>().Single()["ID"]);
        }
        Assert.Equal(110.0, log.Rows.Find(1)["TotalWater"]); // the source is left as it was
    }

    [Fact]
    public void MoistureRoundsOnlyTheDeviations()
    {
        DataTable moisture = ConvertMixLogSensorValues(TwoLogs(), SensorConversion.Moisture);

        Assert.Equal(9.0797, Math.Round((double)moisture.Rows.Find(1)["InitialMixValue"], 4)); // 70 × 0.1818 − 3.6463
        // Only the deviation is rounded to a whole number, while InitialMixValue keeps its
        // decimals.
        Assert.Equal(1.0, moisture.Rows.Find(1)["WetMixDeviation"]); // 3 × 0.25 = 0.75
    }

    [Fact]
    public void ARowWithAnEmptyCellKeepsItsLoggedValuesAndIsMarked()
    {
        DataSet data = db.Open();
        db.AddLog(data, 1, 0, "TotalWater", 110.0, "InitialMixValue", 70.0, "PrewetMoistureGain", 0.2);
        // One unit field and one sensor field are set to null directly in the file, which leaves
        // the logged row with empty cells.
        db.Execute("UPDATE MixLog SET CementWeight = NULL, MoistureGain1 = NULL");
        DataTable log = db.Open().Tables["MixLog"];

        DataRow imperial = ConvertMixLogUnits(log, UnitConversion.ImperialVolume).Rows.Find(1);
        DataRow moisture = ConvertMixLogSensorValues(log, SensorConversion.Moisture).Rows.Find(1);
        // Neither conversion changes this row: both values stay as logged.
        Assert.Equal(new object[] { 110.0, 70.0 }, new[] { imperial["TotalWater"], moisture["InitialMixValue"] });
        Assert.True(imperial.HasErrors && moisture.HasErrors);
    }

    [Fact]
    public void UnitsFollowTheLanguageInTheSystemParameters()
    {
        DataTable parameters = db.Open().Tables["SystemParameters"];
        // Timed mode shows s in both languages, while the other labels follow LanguageUsed.
        string Units() => string.Join(" ", new[] { WaterModeType.Metered, WaterModeType.Weighed, WaterModeType.Timed }.Select(m => GetUnits.GetUnit(parameters, m))
            .Concat(new[] { GetUnits.GetUnitTemperature(parameters), GetUnits.GetWeightUnits(parameters), GetUnits.GetWaterUnit(parameters) }));
        Assert.Equal("L kg s °C kg litre", Units());

        // Only LanguageUsed changes, and the parameters are read again from the file.
        db.Execute("UPDATE SystemParameters SET LanguageUsed = @p0", (int)Language.American);
        parameters = db.Open().Tables["SystemParameters"];
        Assert.Equal("Gal lbs s °F lbs gallon", Units());
    }

    [Fact]
    public void FoldersAreCopiedAndClearedAndAMissingSourceFileIsCopiedEmpty()
    {
        string source = Path.Combine(db.Folder, "source"), copy = Path.Combine(db.Folder, "copy");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "a");
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");

        // Subfolders and their files are copied too.
        FileHandling.CopyFolder(source, copy);
        Assert.Equal("a b", File.ReadAllText(Path.Combine(copy, "a.txt")) + " " + File.ReadAllText(Path.Combine(copy, "sub", "b.txt")));

        FileHandling.ClearFolder(new DirectoryInfo(copy));
        // Files at every depth are removed, but the sub folder itself stays.
        Assert.Empty(Directory.GetFiles(copy, "*", SearchOption.AllDirectories));
        Assert.True(Directory.Exists(Path.Combine(copy, "sub")));

        string missing = Path.Combine(db.Folder, "missing.txt"), target = Path.Combine(copy, "target.txt");
        // A missing source gives an empty target file instead of an error.
        FileHandling.FileCopy(missing, target);
        Assert.Equal(0, new FileInfo(target).Length);
    }
}

/*
 * Drives the editor's main window as a user would: each test opens a dataBaseForm on the sample
 * file, sets controls, clicks buttons and answers the dialogs those clicks raise through handlers
 * queued in an Answers scope around the click. Results are checked on the window's grids and child
 * forms, or by reading the file again into a fresh DataSet, so only what reached the file counts
 * as saved. Exports go to new temporary files and are read back as text. Open must run before
 * Grid, ShowTab or Export, which use the window it stores, and Dispose closes every form left
 * open.
 */
using System.Data.SqlServerCe;
using System.Windows.Forms.DataVisualization.Charting;
using DataBaseOperations;
using HC06Support;
using HCDatabaseEditor;

/// <summary>Each job of the editor, started from its main window as the program starts it.</summary>
public class MainWindowTests : IDisposable
{
    private readonly string path = Ui.SampleFile();
    private readonly string folder = Path.GetTempPath();
    private dataBaseForm main;

    public void Dispose() => Ui.CloseAll();

    private dataBaseForm Open()
    {
        main = Ui.OpenMain(path);
        return main;
    }

    /// <summary>The copy that "Save legacy copy" writes beside the file.</summary>
    private string Legacy => Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_Legacy.sdf");

    /// <summary>
    /// A new DataSet each time, so only what the file holds is seen; with no argument it reads the
    /// sample file.
    /// </summary>
    private DataSet Reread(string file = null)
    {
        var data = new DataSet();
        DatabaseActions.OpenDataBase(data, file ?? path);
        return data;
    }

    private DataGridView Grid(string name) => Ui.Find<DataGridView>(main, name);

    private void ShowTab(string tab) => Ui.Find<TabControl>(main, "tabControl").SelectedTab = Ui.Find<TabPage>(main, tab);

    /// <summary>Answers the option form if there is one, saves to a new file and reads it.</summary>
    private string Export(string button, Action<Form> option = null, Action<Form> confirmation = null)
    {
        // A GUID name keeps each export apart from any other file in the temp folder.
        string file = Path.Combine(folder, Guid.NewGuid() + ".txt");
        // Handlers go in the order the dialogs come: option form, save dialog, confirmation;
        // absent ones are dropped so the queue matches what the button shows.
        using (new Answers(new[] { option, Answers.SaveAs(file), confirmation }.Where(a => a != null).ToArray()))
            Ui.Click(main, button);
        return File.ReadAllText(file);
    }

    /// <summary>
    /// Splitting on CR and LF with empty entries dropped gives one entry per CRLF line and removes
    /// blank lines, so the indices below count only lines with text.
    /// </summary>
    private static string[] Lines(string text) => text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

    [Fact]
    public void OpensAFileOrCreatesANewOneWithTheDefaults()
    {
        string newPath = Path.Combine(folder, Guid.NewGuid() + ".sdf");
        // A path that doesn't exist is created, and the new file holds a single default recipe;
        // its window is the last dataBaseForm opened.
        using (Ui.OpenMain(newPath))
        {
            Assert.True(File.Exists(newPath));
            Assert.Equal(1, Ui.Find<DataGridView>(Application.OpenForms.OfType<dataBaseForm>().Last(), "dgvRecipes").Rows.Count);
        }
        Open();
        Assert.Equal(2, Grid("dgvRecipes").Rows.Count);
        Assert.Equal(3, Grid("dgvMixLog").Rows.Count);
        Assert.Equal("Batch number", Grid("dgvMixLog").Columns["BatchNumber"].HeaderText);
        Assert.Equal(1, Grid("dgvSystemParameters").Rows.Count);
    }

    [Fact]
    public void AccessCodeSetsTheAccessLevel()
    {
        Open();
        // 336 gives Engineer; any other code, such as 1234, drops back to Basic.
        Ui.Find<TextBox>(main, "tbAccessCode").Text = "336";
        Ui.Click(main, "btnAccess");
        Assert.Equal("Engineer", Ui.Find<Label>(main, "lbAccessLevel").Text);
        Ui.Find<TextBox>(main, "tbAccessCode").Text = "1234";
        Ui.Click(main, "btnAccess");
        Assert.Equal("Basic", Ui.Find<Label>(main, "lbAccessLevel").Text);
    }

    [Fact]
    public void EditedRecipeIsSavedAndADuplicateNumberIsRefused()
    {
        // Sets the level that code 336 gives directly, before the window opens.
        AccessLevel.AccessNumber = 336;
        Open();
        Ui.Select(Grid("dgvRecipes"), 0);
        Action<Form> rename = form =>
        {
            Ui.Find<TextBox>(form, "txRecipeName").Text = "Sand";
            Ui.Click(form, "btnSaveChanges");
        };
        using (new Answers(rename, Answers.Press("Yes")))
            Ui.Click(main, "btnEditRecipe");
        Assert.Equal("Sand", Reread().Tables["Recipes"].Rows.Find(1)["RecipeName"]);

        Action<Form> renumber = form =>
        {
            Ui.Find<NumericUpDown>(form, "nudRecipeNumber").Value = 2;
            Ui.Click(form, "btnSaveChanges");
            form.Close();
        };
        // Answers in order: the handler, Yes to save, OK to the refusal since recipe 2 already has
        // that number, and No on closing, so the change is dropped and the numbers stay 1 and 2.
        using (new Answers(renumber, Answers.Press("Yes"), Answers.Press("OK"), Answers.Press("No")))
            Ui.Click(main, "btnEditRecipe");
        Assert.Equal(new[] { 1, 2 }, Reread().Tables["Recipes"].Rows.Cast<DataRow>().Select(r => (int)r["RecipeNumber"]).OrderBy(n => n));
    }

    [Fact]
    public void ASaveOnClosingThatFailsKeepsTheFormOpenWithItsEdits()
    {
        AccessLevel.AccessNumber = 336;
        Open();
        Ui.Select(Grid("dgvRecipes"), 0);
        // Whether the form was still visible after each close whose save failed.
        var stayedOpen = new System.Collections.Generic.List<bool>();
        Action<Form> edit = form =>
        {
            Ui.Find<TextBox>(form, "txRecipeName").Text = "Gravel";
            Ui.Find<NumericUpDown>(form, "nudRecipeNumber").Value = 2;
            form.Close(); // Yes, and the number in use is refused
            stayedOpen.Add(form.Visible);
            TextBox gain = Ui.Find<TextBox>(form, "txCalGain");
            string text = gain.Text;
            gain.Text = "";
            form.Close(); // Yes, and the empty gain fails
            stayedOpen.Add(form.Visible);
            gain.Text = text;
            form.Close(); // Yes
        };
        // Each close is asked with Yes; the first two saves fail and are dismissed with OK, the
        // third succeeds.
        using (new Answers(edit, Answers.Press("Yes"), Answers.Press("OK"), Answers.Press("Yes"), Answers.Press("OK"), Answers.Press("Yes")))
            Ui.Click(main, "btnEditRecipe");
        Assert.Equal(new[] { true, true }, stayedOpen);
        Assert.Equal("Gravel", Reread().Tables["Recipes"].Rows.Find(1)["RecipeName"]);
    }

    [Fact]
    public void MixTraceOpensWithItsWaterAdditionAndSingleGraph()
    {
        Open();
        Ui.Select(Grid("dgvMixLog"), 0);
        // Row 0 of the mix log grid is batch 3, so the trace window opens on that mix.
        Ui.Click(main, "btnViewMixTrace");
        frmMixTrace trace = Ui.Last<frmMixTrace>();
        Assert.Contains("Batch 3", Ui.Find<Label>(trace, "lbMixDetails").Text);
        SeriesCollection series = Ui.Find<Chart>(trace, "chMixTrace").Series;
        Assert.Equal(17, series["Unscaled"].Points.Count);
        // Mix 3 logged its measurement modes, so they are shown.
        Assert.Contains(series, s => s.Name == "Mode E");
        Ui.Click(trace, "btnWaterAddition");
        Assert.Single(Application.OpenForms.OfType<WaterAdditionForm>());
        Ui.Click(trace, "btnMoistureGraph");
        Assert.Single(Application.OpenForms.OfType<graphCompareForm>());
    }

    [Fact]
    public void RecipeFormShowsTheMixTheRecipeWasCalibratedWith()
    {
        Open();
        Ui.Select(Grid("dgvRecipes"), 0);
        // The handler opens the calibration mix from inside the recipe form, then closes that form
        // so the click returns.
        using (new Answers(form => { Ui.Click(form, "btViewCalibrationMix"); form.Close(); }))
            Ui.Click(main, "btnEditRecipe");
        Assert.Contains("Batch 2", Ui.Find<Label>(Ui.Last<frmMixTrace>(), "lbMixDetails").Text);
    }

    [Fact]
    public void CalibrationMixIsComparedWithLaterMixes()
    {
        // Mix 3 ran on for more than a thousand samples.
        var start = (DateTime)Reread().Tables["MixLog"].Rows.Find(3)["EntryTime"];
        // Written straight to the file in one transaction before the window opens, one reading a
        // second from 91 s after mix 3's entry time.
        using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(path, "Dalvevio")))
        {
            connection.Open();
            SqlCeTransaction transaction = connection.BeginTransaction();
            for (int s = 1; s <= 1100; s++)
            {
                var insert = new SqlCeCommand("INSERT INTO MixTrace (MixLog_ID, RecipeNumber, BatchNumber, EntryTime, SensorValue, SensorValueModeE, Action, WaterAmount) VALUES (3, 1, 3, @p0, 80.0, 0, 15, 0)", connection) { Transaction = transaction };
                insert.Parameters.Add(new SqlCeParameter("p0", start.AddSeconds(90 + s)));
                insert.ExecuteNonQuery();
            }
            transaction.Commit();
        }
        Open();
        Ui.Select(Grid("dgvRecipes"), 0);
        Ui.Click(main, "btnCompare");
        CompareAllForm compare = Ui.Last<CompareAllForm>();
        // Recipe 1 was calibrated twice; it uses mix 2 (batch 2), and mix 3 came after it.
        Assert.Equal(new[] { "CalibrationMix", "3" }, Ui.Find<Chart>(compare, "compareGraph").Series.Select(s => s.Name));
        Ui.Find<NumericUpDown>(compare, "nudTime").Value = 1;
        // With the time at 1 the deviation is 43 - 42 = 1.
        Ui.Click(compare, "btnDeviation");
        // First readings: 40 + 2 for mix 2 and 40 + 3 for mix 3.
        Assert.Equal("1", Ui.Find<TextBox>(compare, "txDeviation").Text);
    }

    [Fact]
    public void MixLogShowsMoistureInImperialUnitsAndDisplayGroups()
    {
        DataSet data = Reread();
        data.Tables["SystemParameters"].Rows[0]["LanguageUsed"] = (int)HC06Support.Enums.Language.American;
        // Written to the file before the window opens, so the window loads the American setting
        // with the rest of the file.
        DatabaseActions.UpdateDatabase(path, data, "SystemParameters", "Dalvevio");
        Open();
        Ui.Find<ComboBox>(main, "cbSensorOutput").SelectedItem = "Moisture";
        DataGridViewRow mix3 = Grid("dgvMixLog").Rows[0];
        Assert.Equal(25.5 / 3.785411784, (double)mix3.Cells["TotalWater"].Value, 3);
        // Moisture output converts the wet mix value: 72 * 0.25 - 2 = 16.
        Assert.Equal(72 * 0.25 - 2, (double)mix3.Cells["WetMixValue"].Value, 3);

        Ui.Find<ComboBox>(main, "cbDisplayGroup").SelectedItem = "CalibrationMixes";
        // Only the two calibration mixes remain in this group.
        Assert.Equal(2, Grid("dgvMixLog").Rows.Count);
        Ui.Find<ComboBox>(main, "cbDisplayGroup").SelectedItem = "Water";
        Assert.True(Grid("dgvMixLog").Columns["TotalWater"].Visible);
        Assert.False(Grid("dgvMixLog").Columns["WetMixValue"].Visible);
    }

    [Fact]
    public void MixLogIsSavedInEachFormatWithoutProtectedColumnsAtLevelZero()
    {
        Open();
        ShowTab("tabMixLog");
        foreach (string format in new[] { "rbCSV", "rbTSV" })
        {
            // lines[2] is the header row and data starts at lines[3]; three data lines plus the
            // header make 4.
            string[] lines = Lines(Export("btnSave", Answers.Choose(format)));
            char separator = format == "rbCSV" ? ',' : '\t';
            string[] headers = lines[2].Split(separator);
            Assert.Equal(4, lines.Length - 3 + 1);
            Assert.All(lines.Skip(3), line => Assert.Equal(headers.Length, line.Split(separator).Length));
            Assert.Contains("Dry mix value mode F", headers);
            Assert.DoesNotContain(headers, h => h.EndsWith("mode A") || h.EndsWith("mode I"));
        }
        string text = Export("btnSave", Answers.Choose("rbText"));
        // The text format opens each mix's block with its batch number line, one per mix.
        Assert.Equal(3, Lines(text).Count(l => l.StartsWith("Batch number")));
        Assert.DoesNotContain("mode A", text);

        // No option form, but a confirmation; the sheet carries column names, tab separated, with
        // the header on its second line and one line per mix, five lines in all.
        string[] sheet = Lines(Export("btnExportExcel", confirmation: Answers.Press("OK")));
        Assert.Equal(new[] { "ID", "EntryTime", "RecipeNumber" }, sheet[1].Split('\t').Take(3));
        Assert.Equal(5, sheet.Length);
    }

    [Fact]
    public void RecipesAndSystemParametersAreSaved()
    {
        Open();
        string[] lines = Lines(Export("btnSave", Answers.Choose("rbCSV")));
        Assert.Equal(lines[3].Split(',').Length, lines[2].Split(',').Length);

        ShowTab("tabSystemParameters");
        // This tab saves without an option form.
        Assert.Contains("LanguageUsed", Export("btnSave"));
        // The system parameters export writes every row of the table it is given.
        string file = Path.Combine(folder, Guid.NewGuid() + ".txt");
        using (new Answers(Answers.SaveAs(file)))
            ExportToFile.SaveDTToTextDataTable(main.hC06DatabaseDataSet.Recipes, "Recipes", "HC06");
        Assert.Equal(2, Lines(File.ReadAllText(file)).Count(l => l.StartsWith("RecipeNumber ")));
    }

    [Fact]
    public void ProtectedColumnWithAnEmptyCellStaysOutOfTheLine()
    {
        using (var grid = new DataGridView { AllowUserToAddRows = false })
        {
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("ValueModeA", "Value mode A");
            grid.Columns.Add("Batch", "Batch");
            // Row 1 fills the protected mode A column; row 2 leaves it empty and fills Batch.
            grid.Rows.Add(2.5, 1, null);
            grid.Rows.Add(1.5, null, 7);
            string file = Path.Combine(folder, Guid.NewGuid() + ".csv");
            using (new Answers(Answers.SaveAs(file)))
                ExportToFile.ExportDGVToCSV(grid, "MixLog", 0);
            // At level zero mode A is left out, so row 2 writes 1.5 and 7, ending in the
            // separator.
            Assert.Equal("1.5,7,", Lines(File.ReadAllText(file)).Last());
            // The text exports write an empty cell as an empty value.
            string text = Path.Combine(folder, Guid.NewGuid() + ".txt"), textAtLevel = Path.Combine(folder, Guid.NewGuid() + ".txt");
            // Without a level the mode A column is written for each row; at level zero each row
            // still writes its Batch line.
            using (new Answers(Answers.SaveAs(text)))
                ExportToFile.SaveDGVToText(grid, "MixLog", "HC06");
            Assert.Equal(2, Lines(File.ReadAllText(text)).Count(l => l.StartsWith("Value mode A")));
            using (new Answers(Answers.SaveAs(textAtLevel)))
                ExportToFile.SaveDGVToText(grid, "MixLog", "HC06", 0);
            Assert.Equal(2, Lines(File.ReadAllText(textAtLevel)).Count(l => l.StartsWith("Batch")));
        }
    }

    [Fact]
    public void DeletingMixLogsKeepsTheCalibrationMixes()
    {
        Open();
        // Only mix 3 goes, with its traces, from the grid and the file.
        using (new Answers(Answers.Choose("rbKeepCalibrationMixLogs")))
            Ui.Click(main, "btnDeleteMixLogs");
        Assert.Equal(2, Grid("dgvMixLog").Rows.Count);
        DataSet data = Reread();
        Assert.Equal(new[] { 1, 2 }, data.Tables["MixLog"].Rows.Cast<DataRow>().Select(r => (int)r["ID"]).OrderBy(n => n));
        Assert.All(data.Tables["MixTrace"].Rows.Cast<DataRow>(), r => Assert.NotEqual(3, r["MixLog_ID"]));
    }

    [Fact]
    public void LegacyCopyHoldsTheMixLogInThePre290Layout()
    {
        Open();
        Ui.Click(main, "btnSaveLegacy");
        // The copy has no MixLog ID column yet keeps all three rows.
        Assert.False(SQLCETasks.ColumnExists("MixLog", "ID", Legacy, "Dalvevio"));
        Assert.Equal(3, SQLCETasks.GetRowCount("MixLog", Legacy, "Dalvevio"));
    }

    [Fact]
    public void PreIdFileOpenedAfterAnotherGainsItsMixLogIds()
    {
        Open();
        Ui.Click(main, "btnSaveLegacy");
        // The open dialog is answered with the legacy copy, opened in the window that saved it.
        using (new Answers(Answers.SaveAs(Legacy, "Open")))
            Ui.Click(main, "btnOpen");
        // The opened file now holds IDs 1 to 3, and the grid shows them.
        Assert.Equal(new[] { 1, 2, 3 }, Reread(Legacy).Tables["MixLog"].Rows.Cast<DataRow>().Select(r => (int)r["ID"]).OrderBy(n => n));
        Assert.Equal(new[] { 1, 2, 3 }, Grid("dgvMixLog").Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["ID"].Value).OrderBy(n => n));
    }
}

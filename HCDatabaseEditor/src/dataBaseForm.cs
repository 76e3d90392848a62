/*
 * Builds the editor's main window in code and runs everything in it from one HC06DatabaseDataSet.
 * The constructor fills the two mix log combo boxes with enum names, and Load opens any path given
 * at start. OpenDatabase swaps in a fresh dataset, runs the column and ID checks against the file,
 * binds the recipe and system parameter grids and calls ShowMixLog. ShowMixLog converts the mix
 * log for the chosen sensor output, units and display group. ShowMixLogColumns then sets the
 * headers and visible columns, and runs again after every bind of the grid. The buttons act on the
 * selected grid row and pass databasePath to DatabaseActions, ExportToFile and the other forms.
 */
using System.Data;
using System.Resources;
using HC06Support;
using HCDatabaseEditor.HC06DatabaseDataSetTableAdapters;
using static HCDatabaseEditor.EnumsChart;

namespace HCDatabaseEditor
{
    /// <summary>
    /// The main window: opens an HC06 database and shows its recipes, mix logs and system
    /// parameters, and starts every other window and action of the editor.
    /// </summary>
    public partial class dataBaseForm : Form
    {
        /// <summary>
        /// Replaced by a new dataset each time a file opens, so a table or row taken from an
        /// earlier one keeps pointing at the previous file's data.
        /// </summary>
        public HC06DatabaseDataSet hC06DatabaseDataSet = new HC06DatabaseDataSet();
        public MixLogTableAdapter mixLogTableAdapter = new MixLogTableAdapter();
        private readonly ResourceManager rmHeaders = new ResourceManager("HCDatabaseEditor.Languages.MixLogDGVHeaderLanguages", typeof(dataBaseForm).Assembly);
        /// <summary>
        /// Path given to the constructor; null or empty leaves the window without a file until one
        /// is opened.
        /// </summary>
        private readonly string startPath;
        /// <summary>
        /// Null until OpenDatabase reaches its end; ShowMixLog does nothing while it is null, and
        /// the edit, delete and save actions pass it on to DatabaseActions.
        /// </summary>
        private string databasePath;
        /// <summary>
        /// Rebuilt from the current MixLog table on every ShowMixLog call.
        /// </summary>
        private DataViewConversions mixLogViews;

        public dataBaseForm(string databasePath = null)
        {
            // Must run first, because it creates the combo boxes and grids used below.
            InitializeComponent();
            startPath = databasePath;
            // Setting DataSource can raise SelectedIndexChanged, which reaches ShowMixLog and
            // returns at once because no file is open yet. ShowMixLog casts SelectedIndex back to
            // these enums. Enum.GetNames lists names in value order, so an item's index equals its
            // enum value only while the values run 0, 1, 2 in order.
            cbSensorOutput.DataSource = Enum.GetNames(typeof(SensorOutput));
            cbDisplayGroup.DataSource = Enum.GetNames(typeof(MixLogDisplayGroup));
            ShowAccessLevel();
        }

        private void dataBaseForm_Load(object sender, EventArgs e)
        {
            // Without a start path the grids stay unbound, and the buttons that read a selected
            // row find none and return.
            if (!string.IsNullOrEmpty(startPath))
                OpenDatabase(startPath);
        }

        /// <summary>LanguageUsed of the system parameters: 0 English, 1 American, ...</summary>
        private int LanguageUsed => Convert.ToInt32(hC06DatabaseDataSet.SystemParameters.Rows[0]["LanguageUsed"]);

        /// <summary>WaterMode of the system parameters: 0 metered, 1 timed, 2 weighed.</summary>
        private int SystemWaterMode => Convert.ToInt32(hC06DatabaseDataSet.SystemParameters.Rows[0]["WaterMode"]);

        /// <summary>
        /// Opens the file (a new path creates it with the default recipe and system parameters)
        /// and brings an older file up to the columns and IDs the windows read.
        /// </summary>
        private void OpenDatabase(string path)
        {
            // A fresh dataset per file keeps the previous file's rows out; the grids and the mix
            // log view are rebound to it below.
            hC06DatabaseDataSet = new HC06DatabaseDataSet();
            DatabaseActions.OpenDataBase(hC06DatabaseDataSet, path);
            // Must run before the next call, which reads LanguageUsed and WaterMode from the first
            // SystemParameters row; with no row there, Rows[0] throws.
            DatabaseActions.SystemColumnCheck(hC06DatabaseDataSet, path);
            DatabaseActions.RecipeColumnCheck((HC06Support.Enums.Language)LanguageUsed, (HC06Support.Enums.WaterModeType)SystemWaterMode, hC06DatabaseDataSet, path);
            DatabaseActions.MixLogColumnCheck(hC06DatabaseDataSet, path);
            DatabaseActions.MixTraceColumnCheck(hC06DatabaseDataSet, path);
            DatabaseActions.UserAccountsColumnCheck(hC06DatabaseDataSet, path);
            // When the file lacks mix log IDs, they are added to MixLog and MixTrace and the
            // tables are filled again. The Rows.Find lookup in btnViewMixTrace_Click depends on
            // these IDs.
            if (!DatabaseActions.MixLogIDCheck(hC06DatabaseDataSet, path))
            {
                DatabaseActions.AddMixLogIDToMixLogAndMixTrace(hC06DatabaseDataSet, path);
                // A ref argument needs a variable of exactly the parameter's type, so the typed
                // field is first copied into a DataSet local.
                DataSet data = hC06DatabaseDataSet;
                DatabaseActions.FillDatasets(ref data, true, path, "Dalvevio");
            }
            // Set only after the checks and just before ShowMixLog, which returns early while the
            // path is null.
            databasePath = path;
            mixLogTableAdapter.DatabasePath = path;
            Text = "HC06 Database Editor - " + path;
            dgvRecipes.DataSource = hC06DatabaseDataSet.Recipes;
            dgvSystemParameters.DataSource = hC06DatabaseDataSet.SystemParameters;
            ShowMixLog();
        }

        /// <summary>
        /// Shows the mix log unscaled or as moisture, in metric units or, for American systems, in
        /// the imperial units of the water mode, with the columns and rows of the display group.
        /// </summary>
        private void ShowMixLog()
        {
            if (databasePath == null)
                return;
            mixLogViews = new DataViewConversions(hC06DatabaseDataSet.MixLog);
            bool moisture = cbSensorOutput.SelectedIndex == (int)SensorOutput.Moisture;
            // Non-American languages always get metric units, whatever the water mode. American
            // systems get the imperial state of their water mode, and every mode other than
            // weighed or timed counts as volume. For example, an American timed system with
            // Moisture chosen gets MoistureTimedImperial.
            if (LanguageUsed != (int)HC06Support.Enums.Language.American)
                mixLogViews.DisplayState = moisture ? DataViewConversions.MixLogDisplayState.MoistureMetric : DataViewConversions.MixLogDisplayState.UnscaledMetric;
            else if (SystemWaterMode == (int)WaterMode.Weighed)
                mixLogViews.DisplayState = moisture ? DataViewConversions.MixLogDisplayState.MoistureWeightImperial : DataViewConversions.MixLogDisplayState.UnscaledWeightImperial;
            else if (SystemWaterMode == (int)WaterMode.Timed)
                mixLogViews.DisplayState = moisture ? DataViewConversions.MixLogDisplayState.MoistureTimedImperial : DataViewConversions.MixLogDisplayState.UnscaledTimedImperial;
            else
                mixLogViews.DisplayState = moisture ? DataViewConversions.MixLogDisplayState.MoistureVolumeImperial : DataViewConversions.MixLogDisplayState.UnscaledVolumeImperial;

            // SelectedIndex is -1 when nothing is chosen; Math.Max turns that into the first enum
            // value.
            var group = (MixLogDisplayGroup)Math.Max(0, cbDisplayGroup.SelectedIndex);
            // Only the calibration mixes group filters rows; the other groups differ only in which
            // columns ShowMixLogColumns leaves visible.
            mixLogViews.SetFilter(group == MixLogDisplayGroup.CalibrationMixes ? "CalibrationMix = true" : "");
            DataTable mixLog = mixLogViews.GetMixLog();
            // Sorting the DefaultView and binding that view shows the newest mix first without
            // reordering the table itself.
            mixLog.DefaultView.Sort = "EntryTime DESC";
            dgvMixLog.DataSource = mixLog.DefaultView;
            // The grid's DataBindingComplete handler also calls ShowMixLogColumns, so headers and
            // visibility are set both when the bind completes and here.
            ShowMixLogColumns();
        }

        /// <summary>
        /// Column headers in the user's language; the measurement mode columns only for a sensor
        /// that logged them. Runs again whenever the grid binds its columns anew.
        /// </summary>
        private void ShowMixLogColumns()
        {
            var group = (MixLogDisplayGroup)Math.Max(0, cbDisplayGroup.SelectedIndex);
            // Checks the whole MixLog table, not the filtered view.
            bool modes = new MeasurementModeCheck().ModeCheckMixLog(hC06DatabaseDataSet.MixLog);
            foreach (DataGridViewColumn column in dgvMixLog.Columns)
            {
                // ResourceManager.GetString returns null for a name it lacks, so such a column
                // keeps its own name as header; the culture comes from the Culture setting.
                column.HeaderText = rmHeaders.GetString(column.Name, Properties.Settings.Default.Culture) ?? column.Name;
                // A column shows only when its group takes it and, if it is a mode column, only
                // when modes were logged. For example, SensorValueModeF stays hidden in a log
                // without modes.
                column.Visible = InDisplayGroup(column.Name, group) && (modes || !IsModeColumn(column.Name));
            }
        }

        /// <summary>
        /// True for names ending in "Mode" plus one of F, A, V, E, I. SensorValueModeA has length
        /// 16, Substring(11, 4) is "Mode" and it ends in A, so it matches. RecipeMode gives
        /// Substring(5, 4) "eMod" and does not.
        /// </summary>
        private static bool IsModeColumn(string name) =>
            name.Length > 5 && name.Substring(name.Length - 5, 4) == "Mode" && "FAVEI".Contains(name[name.Length - 1]);

        /// <summary>Which mix log columns each display group shows; the first four always show.</summary>
        private static bool InDisplayGroup(string name, MixLogDisplayGroup group)
        {
            // These key columns show in every group, Control included.
            if (new[] { "ID", "EntryTime", "RecipeNumber", "BatchNumber" }.Contains(name))
                return true;
            bool sensor = name.Contains("MixValue") || name.Contains("MixDeviation") || name.EndsWith("TargetValue");
            // && binds tighter than ||, so the Fault, Leaking, Limit, Tank and Required exclusions
            // apply only to names containing Water. Names ending in Trim, AdditionError and
            // WCRatio always count as water.
            bool water = name.Contains("Water") && !name.Contains("Fault") && !name.Contains("Leaking") && !name.Contains("Limit") && !name.Contains("Tank") && !name.Contains("Required") || name.EndsWith("Trim") || name == "AdditionError" || name == "WCRatio";
            // These are substring tests, so one column can fall in several groups: AdditionError
            // contains Error and shows under both Water and Alarm.
            bool alarm = new[] { "Error", "Fault", "Leaking", "Waiting", "Required", "TooMuch", "NotReached", "Rejected", "Accepted", "Exceeded", "Reached", "Aborted", "Worn" }.Any(name.Contains);
            // EndsWith("Time") also takes EntryTime, which shows in every group anyway.
            bool mix = name.EndsWith("Time") || name.EndsWith("Weight") || name == "MixTemperature" || name == "RecipeMode" || name == "CalibrationMix";
            switch (group)
            {
                case MixLogDisplayGroup.SensorValues: return sensor;
                case MixLogDisplayGroup.Water: return water;
                case MixLogDisplayGroup.Mix: return mix;
                case MixLogDisplayGroup.Alarm: return alarm;
                // Control takes whatever none of the four tests claims, such as SensorValueModeF,
                // which still hides when no modes were logged.
                case MixLogDisplayGroup.Control: return !(sensor || water || mix || alarm);
                // A group not listed here, such as CalibrationMixes, shows every column; that
                // group narrows the rows instead.
                default: return true;
            }
        }

        private void ShowAccessLevel()
        {
            // Enum.ToString gives the member name, or the bare number when AccessLevel.Access
            // matches no member.
            lbAccessLevel.Text = ((EnumsChart.AccessLevel)AccessLevel.Access).ToString();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // With CheckFileExists off, the name of a file that does not exist yet can be chosen,
            // and OpenDatabase then creates it.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "HC06 database (*.sdf)|*.sdf", CheckFileExists = false })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenDatabase(dialog.FileName);
            }
        }

        private void btnAccess_Click(object sender, EventArgs e)
        {
            int code;
            // Empty or non-numeric text sets the access number to 0; the box is cleared straight
            // away and the label is refreshed from AccessLevel.Access.
            AccessLevel.AccessNumber = int.TryParse(tbAccessCode.Text, out code) ? code : 0;
            tbAccessCode.Clear();
            ShowAccessLevel();
        }

        /// <summary>
        /// Null when the grid has no current row or the row is not backed by a DataRowView, as in a
        /// grid not yet bound.
        /// </summary>
        private DataRow SelectedRow(DataGridView grid) => (grid.CurrentRow?.DataBoundItem as DataRowView)?.Row;

        private void btnEditRecipe_Click(object sender, EventArgs e)
        {
            DataRow recipe = SelectedRow(dgvRecipes);
            if (recipe == null)
                return;
            // The water mode is passed as its enum name, the language as its number.
            using (var form = new RecipeEditForm(hC06DatabaseDataSet.Recipes, ref recipe, LanguageUsed, ((WaterMode)SystemWaterMode).ToString()))
            {
                form.ShowDialog(this);
            }
            // Runs however the dialog was closed, writing the Recipes table to the open file.
            DatabaseActions.UpdateDatabase(databasePath, hC06DatabaseDataSet, "Recipes", "Dalvevio");
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            DataRow recipe = SelectedRow(dgvRecipes);
            // The (int) unboxing needs RecipeNumber to hold an int; the mix count comes from
            // nudCompareMixes, 1 to 100, default 5.
            if (recipe != null)
                new CompareAllForm((int)recipe["RecipeNumber"], (int)nudCompareMixes.Value).Show(this);
        }

        private void btnViewMixTrace_Click(object sender, EventArgs e)
        {
            DataRow shown = SelectedRow(dgvMixLog);
            if (shown == null)
                return;
            // Grid rows come from the converted table built by GetMixLog, so the MixLog row is
            // found again by its ID. Rows.Find needs MixLog's primary key and returns null when no
            // row has that ID.
            DataRow mixLog = hC06DatabaseDataSet.MixLog.Rows.Find(shown["ID"]);
            DataTable[] traces = DatabaseActions.CreateDualMixTraceByID(hC06DatabaseDataSet, mixLog);
            // Each trace is sorted by EntryTime ascending and replaced by a copy in that order,
            // because frmMixTrace plots rows in table order.
            for (int i = 0; i < traces.Length; i++)
            {
                traces[i].DefaultView.Sort = "EntryTime asc";
                traces[i] = traces[i].DefaultView.ToTable();
            }
            // Only the first, unscaled trace is checked for rows.
            if (traces[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "There are no mix traces for this mix.", Text);
                return;
            }
            // TotalWater goes in as the water needed; Convert.ToDecimal throws on a DBNull in
            // either column.
            new frmMixTrace(traces, mixLog, Convert.ToDecimal(mixLog["TotalWater"]), Convert.ToDecimal(mixLog["AdditionError"]),
                SystemWaterMode, mixLog["RecipeMode"].ToString(), LanguageUsed).Show(this);
        }

        /// <summary>
        /// Both combo boxes share this handler, so a change in either rebuilds the view.
        /// </summary>
        private void cbMixLogView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMixLog();
        }

        /// <summary>Saves the grid of the open tab in the file type the user picks.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // System parameters are always saved as text, without the file type choice.
            if (tabControl.SelectedTab == tabSystemParameters)
            {
                ExportToFile.SaveDTToTextDataTable(hC06DatabaseDataSet.SystemParameters, "SystemParameters", "HC06");
                return;
            }
            using (var selector = new FileTypeSelectorForm())
            {
                if (selector.ShowDialog(this) != DialogResult.OK)
                    return;
                // One choice serves recipes and mix logs alike; anything but Text or CSV gives
                // TSV. Only mix log exports also receive the access level.
                var fileType = (FileType)selector.SaveMixLogFile;
                if (tabControl.SelectedTab == tabRecipes)
                {
                    if (fileType == FileType.Text)
                        ExportToFile.SaveDGVToText(dgvRecipes, "Recipes", "HC06");
                    else if (fileType == FileType.CSV)
                        ExportToFile.ExportDGVToCSV(dgvRecipes, "Recipes");
                    else
                        ExportToFile.ExportDGVToTSV(dgvRecipes, "Recipes");
                }
                else if (fileType == FileType.Text)
                    ExportToFile.SaveDGVToText(dgvMixLog, "MixLog", "HC06", AccessLevel.Access);
                else if (fileType == FileType.CSV)
                    ExportToFile.ExportDGVToCSV(dgvMixLog, "MixLog", AccessLevel.Access);
                else
                    ExportToFile.ExportDGVToTSV(dgvMixLog, "MixLog", AccessLevel.Access);
            }
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // Controls[0] is the tab's grid, since AddGrid puts only the grid on each page.
            ExportToFile.ExportDGVToExcel((DataGridView)tabControl.SelectedTab.Controls[0]);
        }

        private void btnDeleteMixLogs_Click(object sender, EventArgs e)
        {
            using (var options = new MixLogDeleteOptionForm())
            {
                if (options.ShowDialog(this) != DialogResult.OK)
                    return;
                // When checked, every mix log and trace is deleted, calibration mixes included;
                // when unchecked, calibration mixes stay.
                if (options.DeleteCalibrationMixLogs)
                    DatabaseActions.DeleteAllMixTraceAndMixlogData(hC06DatabaseDataSet, databasePath);
                else
                    DatabaseActions.DeleteAllMixLogsAndTracesExceptCalibrationMixes(hC06DatabaseDataSet, databasePath);
            }
            // Reached only after a confirmed delete, because Cancel returns inside the using
            // block.
            ShowMixLog();
        }

        private void btnSaveLegacy_Click(object sender, EventArgs e)
        {
            LegacyDatabaseActions.createLegacyDataBasePre2_9_0(databasePath, hC06DatabaseDataSet);
        }

        #region Layout

        private TextBox tbAccessCode;
        private Label lbAccessLevel;
        private NumericUpDown nudCompareMixes;
        private ComboBox cbSensorOutput;
        private ComboBox cbDisplayGroup;
        private TabControl tabControl;
        private TabPage tabRecipes;
        private TabPage tabMixLog;
        private TabPage tabSystemParameters;
        private DataGridView dgvRecipes;
        private DataGridView dgvMixLog;
        private DataGridView dgvSystemParameters;

        /// <summary>
        /// The flow panel lays controls out in insertion order, so the buttons appear in the order
        /// of these calls.
        /// </summary>
        private Button AddButton(FlowLayoutPanel panel, string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            panel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Read-only with single full-row selection, so CurrentRow is the one chosen row that
        /// SelectedRow reads. Pages join the tab control in call order.
        /// </summary>
        private DataGridView AddGrid(TabPage page, string name)
        {
            var grid = new DataGridView
            {
                Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            };
            page.Controls.Add(grid);
            tabControl.TabPages.Add(page);
            return grid;
        }

        /// <summary>
        /// tabControl is added before tools, so the panel added last docks to the top first and the
        /// tab control fills the rest. The DataBindingComplete hook reruns ShowMixLogColumns after
        /// every bind of the mix log grid.
        /// </summary>
        private void InitializeComponent()
        {
            var tools = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            AddButton(tools, "btnOpen", "Open...", btnOpen_Click);
            tools.Controls.Add(new Label { Text = "Access code", AutoSize = true, Margin = new Padding(8, 8, 0, 0) });
            tbAccessCode = new TextBox { Name = "tbAccessCode", Width = 70, UseSystemPasswordChar = true };
            tools.Controls.Add(tbAccessCode);
            AddButton(tools, "btnAccess", "Set", btnAccess_Click);
            lbAccessLevel = new Label { Name = "lbAccessLevel", AutoSize = true, Margin = new Padding(0, 8, 8, 0) };
            tools.Controls.Add(lbAccessLevel);
            AddButton(tools, "btnEditRecipe", "Edit recipe", btnEditRecipe_Click);
            nudCompareMixes = new NumericUpDown { Name = "nudCompareMixes", Minimum = 1, Maximum = 100, Value = 5, Width = 50 };
            tools.Controls.Add(nudCompareMixes);
            AddButton(tools, "btnCompare", "Compare calibration mixes", btnCompare_Click);
            AddButton(tools, "btnViewMixTrace", "View mix trace", btnViewMixTrace_Click);
            cbSensorOutput = new ComboBox { Name = "cbSensorOutput", DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            cbDisplayGroup = new ComboBox { Name = "cbDisplayGroup", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            cbSensorOutput.SelectedIndexChanged += cbMixLogView_SelectedIndexChanged;
            cbDisplayGroup.SelectedIndexChanged += cbMixLogView_SelectedIndexChanged;
            tools.Controls.Add(cbSensorOutput);
            tools.Controls.Add(cbDisplayGroup);
            AddButton(tools, "btnSave", "Save...", btnSave_Click);
            AddButton(tools, "btnExportExcel", "Export to Excel", btnExportExcel_Click);
            AddButton(tools, "btnDeleteMixLogs", "Delete mix logs", btnDeleteMixLogs_Click);
            AddButton(tools, "btnSaveLegacy", "Save legacy copy", btnSaveLegacy_Click);

            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
            tabRecipes = new TabPage("Recipes") { Name = "tabRecipes" };
            tabMixLog = new TabPage("Mix log") { Name = "tabMixLog" };
            tabSystemParameters = new TabPage("System parameters") { Name = "tabSystemParameters" };
            dgvRecipes = AddGrid(tabRecipes, "dgvRecipes");
            dgvMixLog = AddGrid(tabMixLog, "dgvMixLog");
            dgvSystemParameters = AddGrid(tabSystemParameters, "dgvSystemParameters");
            dgvMixLog.DataBindingComplete += (sender, e) => ShowMixLogColumns();

            Controls.Add(tabControl);
            Controls.Add(tools);
            Name = "dataBaseForm";
            Text = "HC06 Database Editor";
            ClientSize = new Size(1100, 650);
            Load += dataBaseForm_Load;
        }

        #endregion
    }
}

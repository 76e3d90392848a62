/*
 * Plots the sensor trace of a recipe's current calibration mix against the newest later mixes of
 * that recipe on one chart, so their shapes can be compared point by point. The constructor reads
 * everything from the typed dataset held by the open dataBaseForm. It adds one chart series and
 * one colour-matched checkbox of the same name per trace, stacks the checkboxes in columns and
 * sizes the axes. Checkbox handlers turn series on and off by that shared name, and the select-all
 * box drives them all. A sample position, typed in or picked by clicking the chart, feeds
 * calculateDeviation, which reports the spread of the enabled series' values at that position.
 */
#region NameSpaces
using HC06Support;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
#endregion

namespace HCDatabaseEditor
{
    public class CompareAllForm : Form
    {
        #region Fields
        /// <summary>
        /// Batch number of the mix being plotted in the constructor loop, used as both series name
        /// and checkbox Name; after construction it holds the last one plotted.
        /// </summary>
        private string batchNumber;
        private string mixIDString;
        private int recipeNum;
        private int displayLim;
        private IContainer components;
        private Chart compareGraph;
        private CustomControls.DalvevioButton btnResetZoom;
        private NumericUpDown nudYAxisInterval;
        private NumericUpDown nudXAxisInterval;
        private Label lbAxisXInterval;
        private Label lbAxisYInterval;
        private CustomControls.DalvevioButton btnDeviation;
        private NumericUpDown nudTime;
        private TextBox txDeviation;
        private GroupBox gbChartControls;
        private GroupBox gbDeviationAnalysis;
        private Label lbDevaition;
        private Label lbDeviationXValues;
        private CheckBox cbSelectAll;
        /// <summary>
        /// Set from cbSelectAll on each of its clicks and then copied to every trace checkbox on
        /// the form.
        /// </summary>
        public bool checkState = true;

        #endregion

        #region Constructors
        /// <summary>
        /// Needs an open dataBaseForm, a recipe row for recipeNumber and exactly one MixLog row
        /// whose ID is that recipe's CalibrationMixID; otherwise one of the lookups below throws.
        /// displayLimit caps how many later mixes are plotted.
        /// </summary>
        public CompareAllForm(int recipeNumber, int displayLimit)
        {
            InitializeComponent();
            recipeNum = recipeNumber;
            displayLim = displayLimit;
            // database connection handles
            var database = Application.OpenForms.OfType<dataBaseForm>().FirstOrDefault().hC06DatabaseDataSet;

            // last calibration mix time stamp
            int currentUsedCalMixID = (int)database.Recipes.FindByRecipeNumber(recipeNumber)["CalibrationMixID"];
            // Single() throws if no mix log has the recipe's calibration mix ID.
            HC06DatabaseDataSet.MixLogRow lastCalMix = database.MixLog.Where(calibrationMixRow => calibrationMixRow.ID == currentUsedCalMixID).Single();


            btnResetZoom.Text = "Reset Graph";
            btnResetZoom.Visible = false;
            btnDeviation.Text = "Calculate Deviation";
            lbAxisXInterval.Text = "X Axis Interval";
            lbAxisYInterval.Text = "Y Axis Interval";
            lbDevaition.Text = "Deviation (us)";
            lbDeviationXValues.Text = "X Value (s)";
            cbSelectAll.Text = "Select All";
            DataTable calibrationMixDataTable;
            DataTable sortedMixLog;
            DateTime lastCalMixDate = (DateTime)lastCalMix["EntryTime"];
            DataTable mixTraceDataTable;

            // create the single data frame containing the last calibration mix's data, sorted by entry time
            DataView calibrationMixDataView = HC06Support.DatabaseActions.CreateDualMixTraceByID(database, lastCalMix)[0].DefaultView;
            // Points are numbered 1, 2, 3… in EntryTime order below, so this sort fixes which
            // reading lands at each X. Every trace is numbered the same way, so X = n is the nth
            // sample of each mix, whatever its start time.
            calibrationMixDataView.Sort = "EntryTime asc";
            calibrationMixDataTable = calibrationMixDataView.ToTable();
             
            // set up the first series to be the calibration mix, avoid default colour on selection
            compareGraph.Series.Add("CalibrationMix");
            compareGraph.Series["CalibrationMix"].ChartType = SeriesChartType.FastLine;
            compareGraph.Series["CalibrationMix"].BorderWidth = 3;
            compareGraph.Series["CalibrationMix"].Color = Color.Red;
            compareGraph.Series["CalibrationMix"].ToolTip = "#SERIESNAME: , Unscaled - #VALY{F2}";
            compareGraph.Series["CalibrationMix"].IsVisibleInLegend = false;
            CheckBox calCheckBox = new()
            {
                Name = "CalibrationMix",
                Text = "Calibration Mix",
                Checked = true,
                BackColor = Color.Transparent,
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                ForeColor = compareGraph.Series["CalibrationMix"].Color,
                AutoSize = true
            };
            // Pins the calibration box at the chart's right edge, 10 px from the top; the layout
            // loop below leaves it there and stacks the other boxes beneath it.
            calCheckBox.Location = new Point(compareGraph.Right, 10);
            Controls.Add(calCheckBox);
            calCheckBox.Visible = true;
            calCheckBox.BringToFront();
            // checkbox_CheckedChanged maps the checkbox Name to a series name, which is why Name
            // matches the series key "CalibrationMix".
            calCheckBox.CheckedChanged += checkbox_CheckedChanged;

            // and draw!
            int i = 1;
            foreach (DataRow row in calibrationMixDataTable.Rows)
            {
                compareGraph.Series["CalibrationMix"].Points.AddXY(i, (double)row["SensorValue"]);
                i++;
            }

            // remove the dummy first series
            compareGraph.Series.Remove(compareGraph.Series["Series1"]);
            compareGraph.ChartAreas[0].AxisX.Title = "Time (s)";
            compareGraph.ChartAreas[0].AxisX.TitleFont = new Font("Sans Serif", 12, FontStyle.Bold);
            compareGraph.ChartAreas[0].AxisY.Title = "Unscaled";
            compareGraph.ChartAreas[0].AxisY.TitleFont = new Font("Sans Serif", 12, FontStyle.Bold);
            compareGraph.Titles.Add("Calibrated MixTraces");
            Title title = compareGraph.Titles[0];
            title.Font = new Font("Sans Serif", 16, FontStyle.Bold);
            // Temporary value, replaced below by a tenth of the Y range once every series is
            // loaded.
            compareGraph.ChartAreas[0].AxisY.Interval = 5;

            // get the N most recent mixtraces(excluding the latest calibration mix)
            DataTable mixDataTable = database.MixLog;
            DataView mixDataView = mixDataTable.DefaultView;
            mixDataView.Sort = "EntryTime desc";
            // Newest first, so the count check below keeps the displayLimit most recent qualifying
            // mixes; older rows are still scanned but skipped.
            sortedMixLog = mixDataView.ToTable();
            
            // select the last N mixes and plot them
            int count = 0;
            
            foreach (DataRow mixRow in sortedMixLog.Rows)
            {
                // A row qualifies when it is for this recipe, was logged after the calibration
                // mix, and does not have both control methods set to "Preset"; a single Preset
                // still qualifies.
                if ((int)mixRow["RecipeNumber"] == recipeNumber && (DateTime)mixRow["EntryTime"] > lastCalMixDate && 
                        !(mixRow["ControlMethod"].ToString() == "Preset" & mixRow["PrewetControlMethod"].ToString() == "Preset") 
                            && count < displayLimit)
                { 
                    mixIDString = mixRow["ID"].ToString();
                    batchNumber = mixRow["BatchNumber"].ToString();
                    // create a new series
                    compareGraph.Series.Add(batchNumber);
                    // The batch number is the series key and the checkbox Name, which is how the
                    // checkbox handler finds the series again; two qualifying mixes with the same
                    // batch number make Series.Add throw.
                    compareGraph.Series[batchNumber].ChartType = SeriesChartType.FastLine;
                    compareGraph.Series[batchNumber].BorderWidth = 3;
                    compareGraph.Series[batchNumber].ToolTip = "Batch #SERIESNAME:  Unscaled - #VALY{F2}";
                    compareGraph.Series[batchNumber].IsVisibleInLegend = false;
                    // construct a graphable data frame from the mixLogId, sorted by entry time
                    DataView mixTraceDataView = HC06Support.DatabaseActions.CreateDualMixTraceByID(database, mixRow)[0].DefaultView;
                    mixTraceDataView.Sort = "EntryTime asc";
                    mixTraceDataTable = mixTraceDataView.ToTable();
                    DateTime entryFirst = (DateTime)mixTraceDataTable.Rows[0]["EntryTime"];
                    double timeAgo = (entryFirst - lastCalMixDate).TotalSeconds;
                    int j = 1;
                    // add all mixlog data to the series
                    foreach (DataRow mixTraceRow in mixTraceDataTable.Rows)
                        {
                            compareGraph.Series[batchNumber].Points.AddXY(j, (double)mixTraceRow["SensorValue"]);
                            j++;
                        }
                    // Gives the new series its colour from the Bright palette now rather than at
                    // first paint, so the checkbox ForeColor just below can copy it; the
                    // calibration series keeps its explicit red.
                    compareGraph.ApplyPaletteColors();

                    CheckBox newCheckBox = new()
                    {
                        Name = batchNumber,
                        Checked = true,
                        Text = "Batch: " + batchNumber,
                        Anchor = AnchorStyles.Top | AnchorStyles.Right,
                        BackColor = Color.Transparent,
                        ForeColor = compareGraph.Series[batchNumber].Color,
                        AutoSize = true
                    };
                    newCheckBox.CheckedChanged += checkbox_CheckedChanged;
                    Controls.Add(newCheckBox);
                    // BringToFront moves the box to index 0 of Controls, so the layout loop meets
                    // the boxes in reverse order of addition: the oldest plotted mix is stacked
                    // first, just under the calibration box, and the newest last.
                    newCheckBox.BringToFront();
                    count++;
                }
            }

            // Stacks the trace checkboxes 5 px apart below the calibration box. lastBottom holds
            // the running bottom edge and columnLeft the left edge. procCount starts at 1, so 24
            // boxes fit below the calibration box before the 25th starts a new column at its top,
            // 5 px to the right of the column before.
            Control calCtrl = Controls.Find("CalibrationMix",true)[0];
            var lastBottom = calCtrl.Bottom;
            int procCount = 1;
            var columnLeft = calCtrl.Left;
            foreach (var ctrl in Controls.OfType<CheckBox>())
            {
                if (ctrl.Name != "cbSelectAll")
                { 
                    if (ctrl.Name != "CalibrationMix") 
                    { 
                        ctrl.Top = lastBottom + 5;
                        ctrl.Left = columnLeft;
                        lastBottom = ctrl.Bottom;
                    }
                    if ((procCount >= 25) & ctrl.Name != "CalibrationMix") 
                    { 
                        ctrl.Top = calCtrl.Top;
                        ctrl.Left = columnLeft + calCtrl.Width + 5;
                        columnLeft = ctrl.Left;
                        lastBottom = ctrl.Bottom;
                        // After this reset and the increment below, procCount is 1 again, so later
                        // columns take 25 boxes: one at the top and 24 beneath it.
                        procCount = 0;
                    }
                    procCount++;
                }
            }

            // NaN lets the chart choose each bound; RecalculateAxesScale then fills in real bounds
            // so the interval maths below works on numbers.
            var chartArea = compareGraph.ChartAreas[0];

            // set the ChartArea to full scale
            chartArea.AxisX.Maximum = double.NaN;
            chartArea.AxisX.Minimum = double.NaN;
            chartArea.AxisY.Maximum = double.NaN;
            chartArea.AxisY.Minimum = double.NaN;

            // recalculate to full scale
            chartArea.RecalculateAxesScale();

            // set the chartArea intervals
            chartArea.AxisX.Interval = Math.Floor((chartArea.AxisX.Maximum - chartArea.AxisX.Minimum) / 10);
            // Example: a Y range autoscaled to 0–140 gives floor(140/10) = 14, which is about ten
            // gridlines per axis.
            chartArea.AxisY.Interval = Math.Floor((chartArea.AxisY.Maximum - chartArea.AxisY.Minimum) / 10);

            // These assignments raise the ValueChanged handlers, which apply the intervals again,
            // and the Y handler rounds them. Each control's Maximum (100 unless set) is raised to
            // its interval first, as a value above it throws.
            nudXAxisInterval.Maximum = Math.Max(nudXAxisInterval.Maximum, (decimal)chartArea.AxisX.Interval);
            nudYAxisInterval.Maximum = Math.Max(nudYAxisInterval.Maximum, (decimal)chartArea.AxisY.Interval);
            nudXAxisInterval.Value = (decimal)chartArea.AxisX.Interval;
            nudYAxisInterval.Value = (decimal)chartArea.AxisY.Interval;

            // enable range zooming
            chartArea.AxisX.ScaleView.Zoomable = true;
            chartArea.AxisY.ScaleView.Zoomable = true;

            // enable range selection by dragging the mouse
            chartArea.CursorX.IsUserEnabled = true;
            chartArea.CursorY.IsUserEnabled = true;
            chartArea.CursorX.IsUserSelectionEnabled = true;
            chartArea.CursorY.IsUserSelectionEnabled = true;
            // Recalculates again so the Y maximum read next is the final auto bound; assigning it
            // 5 higher fixes the top with headroom above the tallest trace.
            chartArea.RecalculateAxesScale();
            // remove inaccuracy from axis
            chartArea.AxisY.Maximum = chartArea.AxisY.Maximum+5;

            // handle time cursor bounds
            nudTime.Maximum = (decimal)(int)Math.Ceiling(chartArea.AxisX.Maximum);

        }
        #endregion

        #region Methods


        /// <summary>
        /// Shows or hides the series named by the sender's Name. Unchecking any trace also clears
        /// Select All, so it no longer claims that every trace is shown; checking a trace back does
        /// not re-tick it.
        /// </summary>
        private void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string seriesName = checkBox.Name;
            if (checkBox.Checked)
            {
                compareGraph.Series[seriesName].Enabled = true;
            }
            else
            {
                compareGraph.Series[seriesName].Enabled= false;
                cbSelectAll.Checked = false;
            }
        }

        /// <summary>
        /// Fills the whole client area with a 45° blue-to-yellow gradient on each paint; ResizeEnd
        /// calls Refresh so the gradient is redrawn at the new size.
        /// </summary>
        private void CompareAllForm_Paint(object sender, PaintEventArgs e)
        {
            // draw the background
            using LinearGradientBrush brush = new(ClientRectangle, Color.CornflowerBlue, Color.LightGoldenrodYellow, 45, true);
            e.Graphics.FillRectangle(brush, ClientRectangle);
        }
        #endregion

        private void nudZoomStart_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ZoomReset(0) unwinds every stored zoom step on both axes back to the full view, and the
        /// button then hides until the chart is clicked again.
        /// </summary>
        private void btnResetZoom_Click(object sender, EventArgs e)
        {
            compareGraph.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            compareGraph.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            btnResetZoom.Visible = false;
        }

        /// <summary>
        /// Any click on the chart shows the reset button, whether or not a zoom took place.
        /// </summary>
        private void compareGraph_Click(object sender, EventArgs e)
        {
            btnResetZoom.Visible = true;
        }

        /// <summary>
        /// Wired only to the X control; it applies the value directly, with none of the rounding
        /// the Y handler does.
        /// </summary>
        private void AxisInterval_ValueChanged(object sender, EventArgs e)
        {
            // update the X axis interval
            compareGraph.ChartAreas[0].AxisX.Interval = (double)nudXAxisInterval.Value;
        }

        /// <summary>
        /// Values of 1 or less step by 0.1 and show one decimal; above 1 the value is rounded up
        /// and steps by 1. Example: stepping up from 1.0 gives 1.1, which becomes 2. Setting Value
        /// here raises this handler once more, and that second call stops because Ceiling(2) leaves
        /// the value unchanged.
        /// </summary>
        private void nudYAxisInterval_ValueChanged(object sender, EventArgs e)
        {
            // set decimal places to 1 if below one. only one decimal place for increment by 0.1
            if (nudYAxisInterval.Value <= 1)
            {
                nudYAxisInterval.Increment = 0.1M;
                nudYAxisInterval.DecimalPlaces = 1;
            }
            else // or have 0 decimal places for increments of 1 (withe a round function)
            {
                nudYAxisInterval.DecimalPlaces = 0;
                nudYAxisInterval.Increment = 1;
                nudYAxisInterval.Value = Math.Ceiling(nudYAxisInterval.Value);
            }
            compareGraph.ChartAreas[0].AxisY.Interval = (double)nudYAxisInterval.Value;
        }

        private void btnDeviation_Click(object sender, EventArgs e)
        {
            calculateDeviation();
        }

        /// <summary>
        /// Takes, from each enabled series, the points whose X equals nudTime's value and shows max
        /// minus min of their Y values, rounded to 2 places. X values are whole sample positions,
        /// so only whole numbers match. Example: at X = 40, enabled traces reading 12.30, 15.05 and
        /// 13.10 give 2.75. No match shows 0, and a single match also gives 0.
        /// </summary>
        private void calculateDeviation()
        {
            var points = compareGraph.Series
                    .Select(series => series.Points
                        .Where(point => point.XValue == (double)nudTime.Value && series.Enabled)
                        .ToList())
                    .ToList();

            // Flatten the list of lists into a single list of AxisPoints
                List<DataPoint> flattenedPoints = new();
                points.ForEach(series => series.ForEach(flattenedPoints.Add));

            //if no points are selected. set deviation to 0
            if (flattenedPoints.Count == 0)
                txDeviation.Text = "0";
            else
            {
                // find the maximum
                double maxPoint = flattenedPoints.Max(point => point.YValues[0]);
                //find the minimum
                double minPoint = flattenedPoints.Min(point => point.YValues[0]);
                // calculate the deviation
                txDeviation.Text = (Math.Round((maxPoint - minPoint),2)).ToString() ;

            }
        }

        /// <summary>
        /// Click fires after the box has toggled itself, so Checked already holds the new state.
        /// Each checkbox placed directly on the form is set to that state, and every change raises
        /// checkbox_CheckedChanged, which enables or disables the matching series.
        /// </summary>
        private void cbSelectAll_Click(object sender, EventArgs e)
        {
            if (cbSelectAll.Checked)
                checkState = true ;
            else
                checkState = false ;
        
            foreach (var ctrl in Controls.OfType<CheckBox>())
            {
                if (ctrl != sender)
                    ctrl.Checked = checkState;
            }
        }

        private void CompareAllForm_ResizeEnd(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void CompareAllForm_Load(object sender, EventArgs e)
        {

        }

        private void CompareAllForm_Layout(object sender, LayoutEventArgs e)
        {

        }

        /// <summary>
        /// Turns a click into an X value and runs the deviation for it. Rounding to one decimal and
        /// then casting to int truncates: 41.74 becomes 41.7 and then 41, while 41.96 becomes 42.0
        /// and then 42. The clamp keeps the value inside nudTime's range, whose maximum the
        /// constructor set to the X axis maximum rounded up, because NumericUpDown throws on an
        /// out-of-range Value.
        /// </summary>
        private void compareGraph_MouseClick(object sender, MouseEventArgs e)
        {
            double xMousePosition = compareGraph.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
            decimal timeValue = (decimal)(int)Math.Round(xMousePosition,1);
            nudTime.Value = Math.Min(nudTime.Maximum, Math.Max(nudTime.Minimum, timeValue));
            calculateDeviation();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Series1 is a placeholder that the constructor removes after adding the
        /// calibration series, and the Bright palette set here is the source of the batch colours.
        /// The label and button texts set here are overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompareAllForm));
            compareGraph = new Chart();
            nudYAxisInterval = new NumericUpDown();
            nudXAxisInterval = new NumericUpDown();
            lbAxisXInterval = new Label();
            lbAxisYInterval = new Label();
            nudTime = new NumericUpDown();
            txDeviation = new TextBox();
            gbChartControls = new GroupBox();
            cbSelectAll = new CheckBox();
            btnResetZoom = new CustomControls.DalvevioButton();
            gbDeviationAnalysis = new GroupBox();
            lbDevaition = new Label();
            lbDeviationXValues = new Label();
            btnDeviation = new CustomControls.DalvevioButton();
            ((ISupportInitialize)compareGraph).BeginInit();
            ((ISupportInitialize)nudYAxisInterval).BeginInit();
            ((ISupportInitialize)nudXAxisInterval).BeginInit();
            ((ISupportInitialize)nudTime).BeginInit();
            gbChartControls.SuspendLayout();
            gbDeviationAnalysis.SuspendLayout();
            SuspendLayout();
            // 
            // compareGraph
            // 
            compareGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            compareGraph.BackColor = Color.Transparent;
            compareGraph.BackgroundImageLayout = ImageLayout.None;
            compareGraph.BackImageTransparentColor = Color.Transparent;
            compareGraph.BackSecondaryColor = Color.Transparent;
            compareGraph.BorderlineColor = Color.Transparent;
            chartArea1.BackColor = Color.Transparent;
            chartArea1.Name = "ChartArea1";
            compareGraph.ChartAreas.Add(chartArea1);
            legend1.BackColor = Color.Transparent;
            legend1.Enabled = false;
            legend1.Name = "compareChartArea";
            compareGraph.Legends.Add(legend1);
            compareGraph.Location = new Point(0, 0);
            compareGraph.Margin = new Padding(5);
            compareGraph.Name = "compareGraph";
            compareGraph.Padding = new Padding(5);
            compareGraph.Palette = ChartColorPalette.Bright;
            series1.ChartArea = "ChartArea1";
            series1.Legend = "compareChartArea";
            series1.Name = "Series1";
            compareGraph.Series.Add(series1);
            compareGraph.Size = new Size(1000, 730);
            compareGraph.TabIndex = 0;
            compareGraph.Click += new EventHandler(compareGraph_Click);
            compareGraph.MouseClick += new MouseEventHandler(compareGraph_MouseClick);
            // 
            // nudYAxisInterval
            // 
            nudYAxisInterval.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nudYAxisInterval.Location = new Point(84, 61);
            nudYAxisInterval.Name = "nudYAxisInterval";
            nudYAxisInterval.Size = new Size(50, 20);
            nudYAxisInterval.TabIndex = 2;
            nudYAxisInterval.ValueChanged += new EventHandler(nudYAxisInterval_ValueChanged);
            // 
            // nudXAxisInterval
            // 
            nudXAxisInterval.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nudXAxisInterval.Location = new Point(84, 35);
            nudXAxisInterval.Name = "nudXAxisInterval";
            nudXAxisInterval.Size = new Size(50, 20);
            nudXAxisInterval.TabIndex = 3;
            nudXAxisInterval.ValueChanged += new EventHandler(AxisInterval_ValueChanged);
            // 
            // lbAxisXInterval
            // 
            lbAxisXInterval.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lbAxisXInterval.AutoSize = true;
            lbAxisXInterval.BackColor = Color.Transparent;
            lbAxisXInterval.Location = new Point(4, 37);
            lbAxisXInterval.Name = "lbAxisXInterval";
            lbAxisXInterval.Size = new Size(74, 13);
            lbAxisXInterval.TabIndex = 4;
            lbAxisXInterval.Text = "Axis X Interval";
            // 
            // lbAxisYInterval
            // 
            lbAxisYInterval.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lbAxisYInterval.AutoSize = true;
            lbAxisYInterval.BackColor = Color.Transparent;
            lbAxisYInterval.Location = new Point(4, 63);
            lbAxisYInterval.Name = "lbAxisYInterval";
            lbAxisYInterval.Size = new Size(74, 13);
            lbAxisYInterval.TabIndex = 5;
            lbAxisYInterval.Text = "Axis Y Interval";
            // 
            // nudTime
            // 
            nudTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nudTime.Location = new Point(84, 17);
            nudTime.Name = "nudTime";
            nudTime.Size = new Size(48, 20);
            nudTime.TabIndex = 7;
            nudTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txDeviation
            // 
            txDeviation.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txDeviation.Location = new Point(84, 41);
            txDeviation.Name = "txDeviation";
            txDeviation.ReadOnly = true;
            txDeviation.Size = new Size(48, 20);
            txDeviation.TabIndex = 8;
            // 
            // gbChartControls
            // 
            gbChartControls.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            gbChartControls.BackColor = Color.Transparent;
            gbChartControls.Controls.Add(cbSelectAll);
            gbChartControls.Controls.Add(nudYAxisInterval);
            gbChartControls.Controls.Add(nudXAxisInterval);
            gbChartControls.Controls.Add(lbAxisXInterval);
            gbChartControls.Controls.Add(lbAxisYInterval);
            gbChartControls.Controls.Add(btnResetZoom);
            gbChartControls.Location = new Point(988, 559);
            gbChartControls.Name = "gbChartControls";
            gbChartControls.Size = new Size(202, 86);
            gbChartControls.TabIndex = 9;
            gbChartControls.TabStop = false;
            gbChartControls.Text = "Chart Controls";
            // 
            // cbSelectAll
            // 
            cbSelectAll.AutoSize = true;
            cbSelectAll.BackColor = Color.Transparent;
            cbSelectAll.Checked = true;
            cbSelectAll.CheckState = CheckState.Checked;
            cbSelectAll.Location = new Point(7, 17);
            cbSelectAll.Name = "cbSelectAll";
            cbSelectAll.Size = new Size(71, 17);
            cbSelectAll.TabIndex = 11;
            cbSelectAll.Text = "Check All";
            cbSelectAll.UseVisualStyleBackColor = false;
            cbSelectAll.Click += new EventHandler(cbSelectAll_Click);
            // 
            // btnResetZoom
            // 
            btnResetZoom.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnResetZoom.BackColor = Color.Transparent;
            btnResetZoom.BaseColor = Color.Empty;
            btnResetZoom.BorderColor = Color.Empty;
            btnResetZoom.CornerSize = new Size(5, 5);
            btnResetZoom.FirstShade = Color.SteelBlue;
            btnResetZoom.HoldDownRepeatAction = false;
            btnResetZoom.Location = new Point(138, 35);
            btnResetZoom.Name = "btnResetZoom";
            btnResetZoom.RepeatActionSpeed = 0;
            btnResetZoom.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            btnResetZoom.SecondShade = Color.SkyBlue;
            btnResetZoom.Size = new Size(58, 45);
            btnResetZoom.TabIndex = 1;
            btnResetZoom.Click += new EventHandler(btnResetZoom_Click);
            // 
            // gbDeviationAnalysis
            // 
            gbDeviationAnalysis.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            gbDeviationAnalysis.BackColor = Color.Transparent;
            gbDeviationAnalysis.Controls.Add(lbDevaition);
            gbDeviationAnalysis.Controls.Add(lbDeviationXValues);
            gbDeviationAnalysis.Controls.Add(btnDeviation);
            gbDeviationAnalysis.Controls.Add(txDeviation);
            gbDeviationAnalysis.Controls.Add(nudTime);
            gbDeviationAnalysis.Location = new Point(988, 651);
            gbDeviationAnalysis.Name = "gbDeviationAnalysis";
            gbDeviationAnalysis.Size = new Size(202, 67);
            gbDeviationAnalysis.TabIndex = 10;
            gbDeviationAnalysis.TabStop = false;
            gbDeviationAnalysis.Text = "Deviation";
            // 
            // lbDevaition
            // 
            lbDevaition.AutoSize = true;
            lbDevaition.Location = new Point(6, 44);
            lbDevaition.Name = "lbDevaition";
            lbDevaition.Size = new Size(72, 13);
            lbDevaition.TabIndex = 10;
            lbDevaition.Text = "Deviation (us)";
            // 
            // lbDeviationXValues
            // 
            lbDeviationXValues.AutoSize = true;
            lbDeviationXValues.Location = new Point(6, 19);
            lbDeviationXValues.Name = "lbDeviationXValues";
            lbDeviationXValues.Size = new Size(58, 13);
            lbDeviationXValues.TabIndex = 9;
            lbDeviationXValues.Text = "X Value (s)";
            // 
            // btnDeviation
            // 
            btnDeviation.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDeviation.BaseColor = Color.Empty;
            btnDeviation.BorderColor = Color.Empty;
            btnDeviation.CornerSize = new Size(5, 5);
            btnDeviation.FirstShade = Color.SteelBlue;
            btnDeviation.HoldDownRepeatAction = false;
            btnDeviation.Location = new Point(138, 16);
            btnDeviation.Name = "btnDeviation";
            btnDeviation.RepeatActionSpeed = 0;
            btnDeviation.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            btnDeviation.SecondShade = Color.SkyBlue;
            btnDeviation.Size = new Size(58, 45);
            btnDeviation.TabIndex = 6;
            btnDeviation.Click += new EventHandler(btnDeviation_Click);
            // 
            // CompareAllForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1199, 730);
            Controls.Add(gbDeviationAnalysis);
            Controls.Add(gbChartControls);
            Controls.Add(compareGraph);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "CompareAllForm";
            Text = "Compare Calibrated MixTraces";
            Load += new EventHandler(CompareAllForm_Load);
            ResizeEnd += new EventHandler(CompareAllForm_ResizeEnd);
            Paint += new PaintEventHandler(CompareAllForm_Paint);
            Layout += new LayoutEventHandler(CompareAllForm_Layout);
            ((ISupportInitialize)compareGraph).EndInit();
            ((ISupportInitialize)nudYAxisInterval).EndInit();
            ((ISupportInitialize)nudXAxisInterval).EndInit();
            ((ISupportInitialize)nudTime).EndInit();
            gbChartControls.ResumeLayout(false);
            gbChartControls.PerformLayout();
            gbDeviationAnalysis.ResumeLayout(false);
            gbDeviationAnalysis.PerformLayout();
            ResumeLayout(false);
        }
    }
}

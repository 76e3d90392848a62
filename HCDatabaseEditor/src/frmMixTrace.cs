/*
 * Plots one mix's trace against entry time and lists its recipe, batch, recipe type and water
 * figures in a label. The constructor keeps its arguments so the three buttons can hand the same
 * traces and mix log row to WaterAdditionForm and graphCompareForm.
 */
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;

namespace HCDatabaseEditor
{
    /// <summary>
    /// Shows the trace of one mix over its entry times, unscaled and as moisture, with the mix's
    /// recipe, batch, recipe type and water figures, and opens the water addition graph and the
    /// single graph of the trace.
    /// </summary>
    public class frmMixTrace : Form
    {
        private readonly DataTable[] traces;
        private readonly DataRow mixLog;
        private readonly decimal waterNeeded;
        private readonly decimal additionError;
        private readonly int waterMode;
        private readonly int language;
        private Chart chMixTrace;
        private Label lbMixDetails;

        /// <summary>
        /// traces[0] is the unscaled trace and traces[1] the same trace as moisture, both ordered
        /// by EntryTime, as DatabaseActions.CreateDualMixTraceByID gives them.
        /// </summary>
        public frmMixTrace(DataTable[] traces, DataRow mixLog, decimal waterNeeded, decimal additionError, int waterMode, string recipeType, int language)
        {
            this.traces = traces;
            this.mixLog = mixLog;
            this.waterNeeded = waterNeeded;
            this.additionError = additionError;
            this.waterMode = waterMode;
            this.language = language;
            InitializeComponent();

            // traces needs at least two tables; both are plotted from SensorValue.
            AddSeries("Unscaled", traces[0], "SensorValue");
            AddSeries("Moisture", traces[1], "SensorValue");
            // The measurement mode values are shown only for a sensor that logged them.
            if (new MeasurementModeCheck().ModeCheckMixTrace(traces))
            {
                foreach (string mode in new[] { "F", "A", "V", "E", "I" })
                    AddSeries("Mode " + mode, traces[0], "SensorValueMode" + mode);
            }
            // Both figures show one decimal: 12.34 gives "12.3".
            lbMixDetails.Text = "Recipe " + mixLog["RecipeNumber"] + "   Batch " + mixLog["BatchNumber"] + "   Recipe type " + recipeType
                + "   Water " + waterNeeded.ToString("0.0") + "   Addition error " + additionError.ToString("0.0");
        }

        /// <summary>
        /// One point per row in table order, so rows must already be sorted by time for the line to
        /// run forward.
        /// </summary>
        private void AddSeries(string name, DataTable trace, string column)
        {
            Series series = chMixTrace.Series.Add(name);
            series.ChartType = SeriesChartType.FastLine;
            series.XValueType = ChartValueType.Time;
            foreach (DataRow row in trace.Rows)
                series.Points.AddXY(row["EntryTime"], row[column]);
        }

        private void btnWaterAddition_Click(object sender, EventArgs e)
        {
            new WaterAdditionForm(traces, mixLog, waterNeeded, additionError, waterMode, language).Show(this);
        }

        private void btnUnscaledGraph_Click(object sender, EventArgs e)
        {
            new graphCompareForm(traces, mixLog, false).Show(this);
        }

        private void btnMoistureGraph_Click(object sender, EventArgs e)
        {
            new graphCompareForm(traces, mixLog, true).Show(this);
        }

        /// <summary>
        /// The hh in the axis format is the 12-hour clock, so 13:05:00 is labelled 01:05:00.
        /// </summary>
        private void InitializeComponent()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            foreach (var (name, text, click) in new (string, string, EventHandler)[]
            {
                ("btnWaterAddition", "Water addition", btnWaterAddition_Click),
                ("btnUnscaledGraph", "Unscaled graph", btnUnscaledGraph_Click),
                ("btnMoistureGraph", "Moisture graph", btnMoistureGraph_Click),
            })
            {
                var button = new Button { Name = name, Text = text, AutoSize = true };
                button.Click += click;
                buttons.Controls.Add(button);
            }
            lbMixDetails = new Label { Name = "lbMixDetails", Dock = DockStyle.Top, Height = 24 };
            chMixTrace = new Chart { Name = "chMixTrace", Dock = DockStyle.Fill };
            chMixTrace.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
            chMixTrace.Legends.Add(new Legend { Name = "Legend1" });
            chMixTrace.ChartAreas[0].AxisX.LabelStyle.Format = "hh:mm:ss";
            Controls.Add(chMixTrace);
            Controls.Add(lbMixDetails);
            Controls.Add(buttons);
            Name = "frmMixTrace";
            Text = "Mix trace";
            ClientSize = new Size(900, 560);
        }
    }
}

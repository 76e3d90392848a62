using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;

namespace HCDatabaseEditor
{
    /// <summary>
    /// This form displays a graphical overlay of a mix graphs requested.
    /// </summary>
    public partial class graphCompareForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The only constructor for the graphCompareForm. It uses a 
        /// DataTable[] with the graphs to overlay, the row with the 
        /// values of interest to display and a boolean to indicate
        /// if the graphs to compare are moisture graphs. If false then
        /// it is a unit sensor graphs that is to be displayed
        /// </summary>
        /// <param name="mixGraphs">DataTable[] containing the graphs
        /// to display</param>
        /// <param name="MixLogRecordToUse">DataRow containing the values
        /// that are to be displayed with the form.</param>
        /// <param name="displayMoisture">Boolean that determines if the
        /// charts are to be moisture or unit sensor charts.</param>
        public graphCompareForm(DataTable[] mixGraphs,DataRow MixLogRecordToUse,bool displayMoisture)
        {
            int chartType = 0;
            InitializeComponent();

            // mixGraphs must hold at least two tables. Index 1 is the moisture graph and index 0
            // the unit sensor graph.
            if (displayMoisture)
                chartType = 1;
            else
                chartType = 0;

            // This series name is the key for every later lookup on the series.
            chCompare.Series.Add("Compare");
            chCompare.Series["Compare"].ChartType = SeriesChartType.FastLine;

            // Bind the data points to the chart.
            chCompare.DataSource = mixGraphs[chartType];
            // The bound table needs an EntryTime column for the time axis and a SensorValue column
            // for the readings.
            chCompare.Series["Compare"].XValueMember = "EntryTime";
            chCompare.Series["Compare"].YValueMembers = "SensorValue";

            chCompare.Series["Compare"].MarkerColor = Color.Black;
            chCompare.Series["Compare"].Color = Color.Black;
            chCompare.Series["Compare"].XValueType = ChartValueType.Time;
            chCompare.Series["Compare"].YValueType = ChartValueType.Double;

            // Set titles on the graph
            chCompare.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
            chCompare.ChartAreas[0].AxisX.Title = rmCompareGraph.GetString("EntryTime", Properties.Settings.Default.Culture);
            if (displayMoisture)
            {
                chCompare.ChartAreas[0].AxisY.Title = rmCompareGraph.GetString("SensorValueM", Properties.Settings.Default.Culture);
            }
            else
            {
                chCompare.ChartAreas[0].AxisY.Title = rmCompareGraph.GetString("SensorValueUS", Properties.Settings.Default.Culture);
            }

            chCompare.ChartAreas[0].BackColor = Color.Transparent;
            // The title always comes from the first row of mixGraphs[0], even for moisture charts,
            // so that table needs at least one row with RecipeNumber and BatchNumber.
            chCompare.Titles.Add(rmCompareGraph.GetString("Recipe", Properties.Settings.Default.Culture) + mixGraphs[0].Rows[0]["RecipeNumber"].ToString() +
                "   " + rmCompareGraph.GetString("BatchNumber", Properties.Settings.Default.Culture) + mixGraphs[0].Rows[0]["BatchNumber"].ToString());
            chCompare.Series["Compare"].IsVisibleInLegend = false;
        }

        private void graphCompareForm_Paint(object sender, PaintEventArgs e)
        {
            // The gradient fills the whole client area on every paint. The chart and its area are
            // transparent, so it shows behind the plot.
            using LinearGradientBrush myBrush = new(this.ClientRectangle, Color.CornflowerBlue, Color.LightGoldenrodYellow, 45, true);

            e.Graphics.FillRectangle(myBrush, this.ClientRectangle);
        }

        private void graphCompareForm_Load(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Shows one mix's water-addition trace as a scatter chart, with points coloured by valve or
 * pre-wet phase, beside read-only totals for added and error water. The constructor stores the
 * data, then has CreateChartSeries split the rows of the first trace table into one series per
 * phase, and has SetChartScale size both axes from the first and last rows. A click on a data
 * point maps the series name back to a chartSeries value, shows a tooltip with the cursor's Y
 * value, and shows the valve icons for that phase. The next mouse move away from the click point
 * hides them again.
 */
using static HCDatabaseEditor.EnumsChart;
using HC06Support;
using System.Data;
using static System.Net.Mime.MediaTypeNames;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using static HC06Support.Enums;
using Action = HC06Support.Enums.Action;
using CustomControls;
namespace HCDatabaseEditor
{
    public partial class WaterAdditionForm : Form
    {
        /// <summary>
        /// All captions, axis titles, legend texts and tooltip prefixes are looked up here by key,
        /// using the culture from the application settings rather than the thread culture.
        /// </summary>
        System.Resources.ResourceManager rmWaterAddition = new("HCDatabaseEditor.Languages.WaterAdditionFormLanguages",
    System.Reflection.Assembly.GetExecutingAssembly());
        private DataRow WaterMixLogRecord;
        /// <summary>
        /// Only element 0 is read anywhere in this form. The constructor and both chart methods
        /// index it directly, so the array must hold at least one table.
        /// </summary>
        private DataTable[] WaterMixTraces;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Set on every chart click and cleared by the first mouse move to a different point. While
        /// it has a value, the tooltip and valve icons are showing.
        /// </summary>
        private Point? clickPosition;

        /// <summary>
        /// RequestedWater and NonRequestedWater keep the totals passed to the constructor; the text
        /// boxes are filled from the parameters themselves.
        /// </summary>
        decimal RequestedWater;
        decimal NonRequestedWater;
        /// <summary>
        /// Compared with the WaterMode enum to choose the Y axis title and tooltip unit. A value
        /// that matches none of the three cases sets no Y title in the constructor and shows no
        /// tooltip on click.
        /// </summary>
        int SelectedWaterMode;
        /// <summary>
        /// Only the value 1 has a meaning here: in the click handler it switches metered and
        /// weighed tooltips to the gallon and pound resource keys.
        /// </summary>
        int language;


        /// <summary>
        /// The table rows are expected to carry "EntryTime" (DateTime), "WaterAmount" (numeric) and
        /// "Action" (castable to Action) columns, in time order with the largest amount last,
        /// because SetChartScale reads its limits from the first and last rows.
        /// </summary>
        public WaterAdditionForm(DataTable[] mixGraphs, DataRow MixLogRecordToUse,
            decimal AddedWater, decimal ErrorWater, int waterMode, int SystemLanguage)
        {
            InitializeComponent();


            WaterMixLogRecord = MixLogRecordToUse;
            WaterMixTraces = mixGraphs;

            // Binds the table as the chart's data source, although every plotted point is added by
            // hand in CreateChartSeries.
            chWaterAddition.DataSource = WaterMixTraces[0];

            RequestedWater = AddedWater;
            NonRequestedWater = ErrorWater;
            SelectedWaterMode = waterMode;
            language = SystemLanguage;


            // Must run before any click can be handled: the click handler parses series names back
            // into chartSeries values, and only the series added here carry names that parse.
            CreateChartSeries();
                   


            // Stel de achtergrond en voorgrond in op transparant
                chWaterAddition.BackColor = Color.Transparent;
                chWaterAddition.ForeColor = Color.Transparent;

            // The title is added in code so its text can come from the language resources.
            chWaterAddition.Titles.Add(new Title(
                        rmWaterAddition.GetString("WaterFlowGraph", HCDatabaseEditor.Properties.Settings.Default.Culture)
                        , Docking.Top, new Font("Default", 16, FontStyle.Bold), Color.Black));

            // Configureer legenda
            chWaterAddition.Legends[0].Title = rmWaterAddition.GetString("ValveStatus", HCDatabaseEditor.Properties.Settings.Default.Culture);
            chWaterAddition.Legends[0].BorderColor = Color.White;

            // Configureer assen

            ChartArea thisArea = new ChartArea();
            // The designer's chart area is not replaced. thisArea only collects the axis titles,
            // which are copied onto ChartAreas[0] a few lines below.
            switch (SelectedWaterMode)
            {
                case (int)WaterMode.Metered: // Liters or Gallons
                    thisArea.AxisY.Title = rmWaterAddition.GetString("WaterAddedLitre", HCDatabaseEditor.Properties.Settings.Default.Culture); // Set X & Y axis labels
                    break;
                case (int)WaterMode.Weighed: // Kg
                    thisArea.AxisY.Title = rmWaterAddition.GetString("WaterAddedKG", HCDatabaseEditor.Properties.Settings.Default.Culture); // Set X & Y axis labels
                    break;
                case (int)WaterMode.Timed: // Timed
                    thisArea.AxisY.Title = rmWaterAddition.GetString("WaterAddedTimed", HCDatabaseEditor.Properties.Settings.Default.Culture); // Set X & Y axis labels
                    break;
            }
            thisArea.AxisX.Title = rmWaterAddition.GetString("Time", HCDatabaseEditor.Properties.Settings.Default.Culture);

            // X values are DateTimes, so ticks show clock time of day, for example 14:03:27, not
            // time elapsed since the mix started.
            chWaterAddition.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";

            chWaterAddition.ChartAreas[0].AxisX.Title = thisArea.AxisX.Title.ToString();
            chWaterAddition.ChartAreas[0].AxisY.Title = thisArea.AxisY.Title.ToString();

            // Y tick labels always show two decimals, while the text boxes and tooltips round to
            // one.
            chWaterAddition.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";


            // Runs after the series are built. It reads the table directly, not the plotted
            // points.
            SetChartScale();


            lbErrorWater.Text = rmWaterAddition.GetString("ErrorWater", HCDatabaseEditor.Properties.Settings.Default.Culture);
            lbTotalWater.Text = rmWaterAddition.GetString("TotalWater", HCDatabaseEditor.Properties.Settings.Default.Culture);
            // Formats to one decimal with the current culture; for example 123.456 is shown as
            // 123.5.
            tbTotalWater.Text = AddedWater.ToString("0.0");
            tbErrorWater.Text = ErrorWater.ToString("0.0");
            gbWaterAdded.Text= rmWaterAddition.GetString("WaterAddition", HCDatabaseEditor.Properties.Settings.Default.Culture);
            tbTotalWater.ReadOnly = true;
            tbErrorWater.ReadOnly = true;
            // Docking to Fill after layout makes the chart take the whole client area, so the
            // designer's fixed position and size for it no longer apply.
            chWaterAddition.Dock = DockStyle.Fill;

        }

        /// <summary>
        /// Hides the click popup as soon as the pointer leaves the exact pixel that was clicked.
        /// Moves while nothing is showing do nothing, because clickPosition is then null.
        /// </summary>
        private void chWaterAddition_MouseMove(object sender, MouseEventArgs e)
        {
            if (clickPosition.HasValue)
            {
                Point newPosition = e.Location;
                // Compares the new position with the stored click point, so a move event reported
                // at the click point itself does not close the popup straight away.
                if (newPosition != clickPosition)
                {
                    if (tooltip != null)
                    {
                        tooltip.RemoveAll();
                        // Clearing the stored point here means the icons stay hidden until the
                        // next click on a data point.
                        clickPosition = null;
                        valveFine.Visible = false;
                        valveCoarse.Visible = false;
                        lbCoarseValve.Visible = false;
                        lbFineValve.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Clicks that hit no data point still store clickPosition, so the next move runs the hide
        /// logic, which has nothing visible to hide.
        /// </summary>
        private void chWaterAddition_MouseClick(object sender, MouseEventArgs e)
        {

            // Haal de klikpositie op
            Point pos = e.Location;
            clickPosition = pos;

            // Testen of de gebruiker op het parcel is geklikt
            HitTestResult[] results = chWaterAddition.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);

            // Kijk of de gebruiker op een gegevenspunt is geklikt
            foreach (HitTestResult result in results)
            {
                // Because HitTest was filtered to DataPoint this is normally true. Several
                // overlapping points can return several results, and each one overwrites the
                // tooltip and icons in turn.
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    // Converts the cursor pixels to axis values, so the tooltip shows the Y value
                    // under the pointer rather than the stored value of the point that was hit.
                    double xValue = result.ChartArea.AxisX.PixelPositionToValue(pos.X);
                    double yValue = result.ChartArea.AxisY.PixelPositionToValue(pos.Y);

                    // Works because every series created in CreateChartSeries is named with
                    // chartSeries.ToString(). The parsed value also serves as the resource key for
                    // the series caption in the tooltip.
                    chartSeries SeriesName = (chartSeries)(Enum.Parse(typeof(chartSeries), result.Series.Name));

                    // Toon tooltip met waarden
                    switch (SelectedWaterMode)
                    {
                        case (int)WaterMode.Metered:
                            // Only the resource key for the unit label changes with language.
                            // yValue is shown as plotted, with no unit conversion.
                            if (language == 1) // if english, use gallon
                            {
                                // The tooltip reads unit label, "=", the value rounded to one
                                // decimal, and the series caption, and is placed 15 pixels above
                                // the pointer. For example, y = 42.37 gives "...=42.4  ...".
                                tooltip.Show(rmWaterAddition.GetString("WaterAddedGallon", HCDatabaseEditor.Properties.Settings.Default.Culture) + "=" + Math.Round(yValue, 1).ToString()
                                    + "  " + rmWaterAddition.GetString(SeriesName.ToString(), HCDatabaseEditor.Properties.Settings.Default.Culture), chWaterAddition, e.Location.X, e.Location.Y - 15);
                            }
                            else
                            {
                                tooltip.Show(rmWaterAddition.GetString("WaterAddedLitre", HCDatabaseEditor.Properties.Settings.Default.Culture) + "=" + Math.Round(yValue, 1).ToString()
                                    + "  " + rmWaterAddition.GetString(SeriesName.ToString(), HCDatabaseEditor.Properties.Settings.Default.Culture), chWaterAddition, e.Location.X, e.Location.Y - 15);
                            }
                            break;
                        case (int)WaterMode.Weighed:
                            if (language == 1) // if english, use lb
                            {
                                tooltip.Show(rmWaterAddition.GetString("WaterAddedLB", HCDatabaseEditor.Properties.Settings.Default.Culture) + "=" + Math.Round(yValue, 1).ToString()
                                    + "  " + rmWaterAddition.GetString(SeriesName.ToString(), HCDatabaseEditor.Properties.Settings.Default.Culture), chWaterAddition, e.Location.X, e.Location.Y - 15);
                            }
                            else
                            {
                                tooltip.Show(rmWaterAddition.GetString("WaterAddedKG", HCDatabaseEditor.Properties.Settings.Default.Culture) + "=" + Math.Round(yValue, 1).ToString()
                                    + "  " + rmWaterAddition.GetString(SeriesName.ToString(), HCDatabaseEditor.Properties.Settings.Default.Culture), chWaterAddition, e.Location.X, e.Location.Y - 15);
                            }
                            break;
                        case (int)WaterMode.Timed:
                            // Timed mode has no language branch; it always uses the seconds key.
                            tooltip.Show(rmWaterAddition.GetString("WaterAddedseconds", HCDatabaseEditor.Properties.Settings.Default.Culture) + "=" + Math.Round(yValue, 1).ToString()
                                + "  " + rmWaterAddition.GetString(SeriesName.ToString(), HCDatabaseEditor.Properties.Settings.Default.Culture), chWaterAddition, e.Location.X, e.Location.Y - 15);
                            break;
                    }

                    // Sets the state and visibility of both valve icons and their labels to match
                    // the phase of the clicked series. Phases without a coarse valve hide the
                    // coarse icon and its label.
                    switch (SeriesName)
                    {
                        // Both valves are open: both icons are shown in their "on" colours.
                        case chartSeries.CoarseAndFineValve:
                            valveCoarse.On = true;
                            valveFine.On = true;
                            valveCoarse.Visible = true;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = true;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("FineValve", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("CoarseValve", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // This series holds every row whose action is not one of the six open or
                        // pre-wet actions, so both icons are shown in their "off" colours.
                        case chartSeries.ValvesClosed:
                            valveCoarse.On = false;
                            valveFine.On = false;
                            valveCoarse.Visible = true;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = true;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("FineValve", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("CoarseValve", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // Only the fine valve is open; the coarse icon is shown but off.
                        case chartSeries.FineValveOpen:
                            valveCoarse.On = false;
                            valveFine.On = true;
                            valveCoarse.Visible = true;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = true;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("FineValve", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("CoarseValve", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // Trimming is shown as a single "on" icon whose label reads the trimming
                        // caption. The coarse label is filled in too, but it stays hidden.
                        case chartSeries.Trimming:
                            valveCoarse.On = true;
                            valveFine.On = true;
                            valveCoarse.Visible = false;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = false;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("Trimming", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("Trimming", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // Same layout as trimming: one "on" icon captioned with the pre-wet text.
                        case chartSeries.PreWetWater:
                            valveCoarse.On = true;
                            valveFine.On = true;
                            valveCoarse.Visible = false;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = false;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("PreWetWater", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("PreWetWater", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // Both icons are on, labelled with the pre-wet fine and pre-wet coarse
                        // captions.
                        case chartSeries.PrewetCoarseAndFine:
                            valveCoarse.On = true;
                            valveFine.On = true;
                            valveCoarse.Visible = true;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = true;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("PreWetFine", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("PreWetCoarse", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // Pre-wet with only the fine valve: the coarse icon is shown but off.
                        case chartSeries.PreWetFine:
                            valveCoarse.On = false;
                            valveFine.On = true;
                            valveCoarse.Visible = true;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = true;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("PreWetFine", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("PreWetCoarse", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;
                        // Both icons are off. No series is created with this name in
                        // CreateChartSeries, so a click can only reach this case if such a series
                        // is added there.
                        case chartSeries.PreWetNoWaterAdded:
                            valveCoarse.On = false;
                            valveFine.On = false;
                            valveCoarse.Visible = true;
                            valveFine.Visible = true;
                            lbCoarseValve.Visible = true;
                            lbFineValve.Visible = true;
                            lbFineValve.Text = rmWaterAddition.GetString("PreWetCoarse", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            lbCoarseValve.Text = rmWaterAddition.GetString("PreWetFine", HCDatabaseEditor.Properties.Settings.Default.Culture);
                            break;

                    }

                }
            }
        }

        /// <summary>
        /// Paints the client area with a diagonal gradient from cornflower blue to light yellow, at
        /// a 45-degree angle scaled to the rectangle. The designer gives the chart and labels
        /// transparent backgrounds so the gradient shows through.
        /// </summary>
        private void WaterAdditionForm_Paint(object sender, PaintEventArgs e)
        {
            // Een LinearGradientBrush-object maken met behulp van de methode System.Drawing.drawing2d.LinearGradientBrush
            Rectangle FormBounds = ClientRectangle;

            // A minimised form has a zero-size client rectangle, and LinearGradientBrush throws
            // for an empty rectangle, so painting is skipped then.
            if (FormBounds.Width > 0 && FormBounds.Height > 0)
            {
                using System.Drawing.Drawing2D.LinearGradientBrush lgbrush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle,
                    Color.CornflowerBlue, Color.LightGoldenrodYellow, 45f, true);

                // Vul het formulierachtergrondgebied met het verloopvenster
                e.Graphics.FillRectangle(lgbrush, ClientRectangle);
            }
        }

        /// <summary>
        /// Sizes both axes from the first table. The Y range runs from 0 to a little above the last
        /// row's amount, with about 20 ticks, and the X axis gets about 5 labels across the mix.
        /// The table must have at least one row, or the last-row lookup has no row to read.
        /// </summary>
        private void SetChartScale()
        {
            // Relies on rows being in time order, with the amount in the last row as the largest,
            // as it is for a running total.
            DataRow Row = WaterMixTraces[0].Rows[WaterMixTraces[0].Rows.Count - 1];
            DataRow RowFirst = WaterMixTraces[0].Rows[0];
            double MaximumWaterAdded = Convert.ToDouble(Row["WaterAmount"]);
            // Example: a final amount of 250 gives 12.5, which Math.Round rounds to 12 by banker's
            // rounding. The axis maximum is then 255.
            double YInterval = MaximumWaterAdded / 20;

            // A total below 10 gives an interval that rounds to 0, which leaves the chart to
            // choose its own Y interval.
            chWaterAddition.ChartAreas[0].AxisY.Interval = Math.Round(YInterval, 0);
            chWaterAddition.ChartAreas[0].AxisY.Minimum = 0;
            // 5 added to maximum water added, to allow for graph point to enter chart area correctly,
            // rather than get cut off graphically 
            chWaterAddition.ChartAreas[0].AxisY.Maximum = MaximumWaterAdded + 5;

            // Both EntryTime values are cast directly, so the column must hold DateTime values,
            // not strings.
            DateTime MixEnd = (DateTime)Row["EntryTime"];
            DateTime MixStart = (DateTime)RowFirst["EntryTime"];
            double TotalMixTimeInSeconds = (MixEnd - MixStart).TotalSeconds;
            // Example: a mix lasting 137 seconds gives 27.4, which rounds to a 27-second label
            // step.
            double XInterval = TotalMixTimeInSeconds / 5;

            // Interval counts in seconds once IntervalType is Seconds. Without this, a DateTime
            // axis would read 27 as 27 of its automatic unit.
            chWaterAddition.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chWaterAddition.ChartAreas[0].AxisX.Interval = Math.Round(XInterval, 0);
        }

        /// <summary>
        /// Builds seven named series, each from the same rows filtered by the Action column.
        /// ValvesClosed takes every action the other six do not, so each row is plotted in exactly
        /// one series. A series that ends up with no points is dropped from the legend, so the
        /// legend lists only phases present in this mix.
        /// </summary>
        private void CreateChartSeries()
        {

            // Added waterflow rate with both valves open - DarkGreen
            #region coarse and fine valve
            chWaterAddition.Series.Add(chartSeries.CoarseAndFineValve.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].ChartType = SeriesChartType.FastPoint;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].Color = Color.DarkGreen;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].BorderWidth = 4;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].YValueType = ChartValueType.Double;


            // Legend captions come from the resource file, while the series names stay as enum
            // names so the click handler can parse them.
            chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].LegendText =
                        rmWaterAddition.GetString("CoarseAndFineValveOpen", HCDatabaseEditor.Properties.Settings.Default.Culture);


            // The (Action) cast unboxes the cell value, so it only works if the column holds the
            // enum's underlying integer type. A value of another numeric type throws
            // InvalidCastException.
            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                // Selects rows in which both valves were open; these are plotted at time against
                // amount.
                if (((Action)row["Action"]) == Action.CoarseAndFineValveOn)
                {
                    chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].Points.AddXY((DateTime)row["EntryTime"], Convert.ToDouble(row["WaterAmount"]));
                }
            }
            // The empty series stays in the chart and simply has no legend entry.
            if (chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.CoarseAndFineValve.ToString()].IsVisibleInLegend = false;
            }
            #endregion

            #region valves closed
            // Added waterflow rate with both valves closed - DarkRed
            // count 1
            chWaterAddition.Series.Add(chartSeries.ValvesClosed.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].ChartType = SeriesChartType.Point;

            // Set the marker to be invisable
            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].MarkerStyle = MarkerStyle.None;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].Color = Color.DarkRed;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].BorderWidth = 4;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].YValueType = ChartValueType.Double;

            chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].LegendText = rmWaterAddition.GetString("ValvesClosed", HCDatabaseEditor.Properties.Settings.Default.Culture);


            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                // The six excluded actions are exactly those that the other series pick up. Any
                // other action, including ones added to the enum later, falls into this
                // valves-closed series.
                if (((Action)row["Action"] != Action.CoarseAndFineValveOn &&
                    ((Action)row["Action"] != Action.FineValveOnlyOn &&
                    ((Action)row["Action"] != Action.PreWetWater &&
                    ((Action)row["Action"] != Action.Trimming &&
                    ((Action)row["Action"] != Action.PreWetCoarseAndFineValve &&
                    ((Action)row["Action"] != Action.PreWetFineValve)))))))
                {
                    // Unlike the first series, this one converts EntryTime with Convert.ToDateTime
                    // rather than a direct cast.
                    chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].Points.AddXY(Convert.ToDateTime(row["EntryTime"]), Convert.ToDouble(row["WaterAmount"]));
                }

            }
            if (chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.ValvesClosed.ToString()].IsVisibleInLegend = false;
            }
            #endregion

            #region fine valve open
            // Added waterflow rate with fine valve open - yellow
            // count 2
            chWaterAddition.Series.Add(chartSeries.FineValveOpen.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].ChartType = SeriesChartType.FastPoint;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].Color = Color.Yellow;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].BorderWidth = 4;

            // Set the marker to be invisable
            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].MarkerStyle = MarkerStyle.None;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].YValueType = ChartValueType.Double;

            chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].LegendText = rmWaterAddition.GetString("FineValveOpen", HCDatabaseEditor.Properties.Settings.Default.Culture);

            // Picks rows where only the fine valve was open.
            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                if (((Action)row["Action"] == Action.FineValveOnlyOn))
                {
                    chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].Points.AddXY(Convert.ToDateTime(row["EntryTime"]), Convert.ToDouble(row["WaterAmount"]));
                }

            }
            if (chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.FineValveOpen.ToString()].IsVisibleInLegend = false;
            }
            #endregion

            #region prewet water
            // Pre wet water flow rate - purple
            // count 3
            chWaterAddition.Series.Add(chartSeries.PreWetWater.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].ChartType = SeriesChartType.FastPoint;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].Color = Color.Purple;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].BorderWidth = 4;

            // Set the marker to be invisable
            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].MarkerStyle = MarkerStyle.None;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].YValueType = ChartValueType.Double;

            chWaterAddition.Series[chartSeries.PreWetWater.ToString()].LegendText = rmWaterAddition.GetString("PreWetWater", HCDatabaseEditor.Properties.Settings.Default.Culture);

            // Picks pre-wet rows that carry no valve detail.
            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                if (((Action)row["Action"] == Action.PreWetWater))
                {
                    chWaterAddition.Series[chartSeries.PreWetWater.ToString()].Points.AddXY(Convert.ToDateTime(row["EntryTime"]), Convert.ToDouble(row["WaterAmount"]));
                }

            }
            if (chWaterAddition.Series[chartSeries.PreWetWater.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.PreWetWater.ToString()].IsVisibleInLegend = false;
            }
            #endregion

            #region trimming
            // Trimming Water - Orange
            // count 4
            chWaterAddition.Series.Add(chartSeries.Trimming.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.Trimming.ToString()].ChartType = SeriesChartType.FastPoint;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.Trimming.ToString()].Color = Color.DarkOrange;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.Trimming.ToString()].BorderWidth = 4;

            // Set the marker to be invisable
            chWaterAddition.Series[chartSeries.Trimming.ToString()].MarkerStyle = MarkerStyle.None;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.Trimming.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.Trimming.ToString()].YValueType = ChartValueType.Double;

            chWaterAddition.Series[chartSeries.Trimming.ToString()].LegendText = rmWaterAddition.GetString("Trimming", HCDatabaseEditor.Properties.Settings.Default.Culture);

            // Picks trimming rows.
            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                if (((Action)row["Action"] == Action.Trimming))
                {
                    chWaterAddition.Series[chartSeries.Trimming.ToString()].Points.AddXY(Convert.ToDateTime(row["EntryTime"]), Convert.ToDouble(row["WaterAmount"]));
                }

            }
            if (chWaterAddition.Series[chartSeries.Trimming.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.Trimming.ToString()].IsVisibleInLegend = false;
            }
            #endregion

            #region prewet coarse and fine
            // Prewet Course and fine - black -
            // count 5
            chWaterAddition.Series.Add(chartSeries.PrewetCoarseAndFine.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].ChartType = SeriesChartType.FastPoint;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].Color = Color.Black;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].BorderWidth = 4;

            // Set the marker to be invisable
            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].MarkerStyle = MarkerStyle.None;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].YValueType = ChartValueType.Double;

            chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].LegendText = rmWaterAddition.GetString("PrewetCoarseAndFine", HCDatabaseEditor.Properties.Settings.Default.Culture);

            // Picks pre-wet rows in which both valves were open.
            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                if (((Action)row["Action"] == Action.PreWetCoarseAndFineValve))
                {
                    chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].Points.AddXY(Convert.ToDateTime(row["EntryTime"]), Convert.ToDouble(row["WaterAmount"]));
                }

            }
            if (chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.PrewetCoarseAndFine.ToString()].IsVisibleInLegend = false;
            }

            #endregion
            #region prewet Fine
            // PreWet Fine - Cyan
            // count 6
            chWaterAddition.Series.Add(chartSeries.PreWetFine.ToString());

            // Set the chart type
            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].ChartType = SeriesChartType.FastPoint;

            // Specify the default color.
            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].Color = Color.Cyan;

            // Specify the default border width.
            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].BorderWidth = 4;

            // Set the marker to be invisable
            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].MarkerStyle = MarkerStyle.None;

            // Set the X and Y value data types to 'DateTime' and 'Double', respectively.
            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].XValueType = ChartValueType.DateTime;
            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].YValueType = ChartValueType.Double;

            chWaterAddition.Series[chartSeries.PreWetFine.ToString()].LegendText = rmWaterAddition.GetString("PreWetFine", HCDatabaseEditor.Properties.Settings.Default.Culture);

            // Picks pre-wet rows in which only the fine valve was open.
            foreach (DataRow row in WaterMixTraces[0].Rows)
            {
                if (((Action)row["Action"] == Action.PreWetFineValve))
                {
                    chWaterAddition.Series[chartSeries.PreWetFine.ToString()].Points.AddXY(Convert.ToDateTime(row["EntryTime"]), Convert.ToDouble(row["WaterAmount"]));
                }

            }
            // The last of the seven series gets the same legend rule as the others: no points
            // means no legend entry.
            if (chWaterAddition.Series[chartSeries.PreWetFine.ToString()].Points.Count < 1)
            {
                chWaterAddition.Series[chartSeries.PreWetFine.ToString()].IsVisibleInLegend = false;
            }
            #endregion
        }
    }
}

/*
 * Builds each of the editor's windows directly over tables read from the sample file for each
 * test, then inspects the controls and chart series the window fills. Traces pairs a mix log with
 * its raw and moisture trace tables from CreateDualMixTraceByID, the input most of these forms
 * take, and Dispose closes any form left open.
 */
using System.Windows.Forms.DataVisualization.Charting;
using HC06Support;
using HCDatabaseEditor;

/// <summary>The editor's own windows, each opened on a database written by HC06Support.</summary>
public class WindowTests : IDisposable
{
    private readonly DataSet data = new DataSet();

    public WindowTests()
    {
        DatabaseActions.OpenDataBase(data, Ui.SampleFile());
    }

    public void Dispose() => Ui.CloseAll();

    private DataTable[] Traces(int mixLogID) => DatabaseActions.CreateDualMixTraceByID(data, data.Tables["MixLog"].Rows.Find(mixLogID));

    [Fact]
    public void RecipeEditFormShowsTheStoredRowScaledAndClampsAnOutOfRangeTarget()
    {
        DataRow recipe = data.Tables["Recipes"].Rows.Find(1);
        recipe["MoistureTarget"] = 50.0;
        recipe["MoistureGain2"] = 0.2;
        recipe["MoistureOffset2"] = 1.0;
        AccessLevel.AccessNumber = 336;
        using (var form = new RecipeEditForm(data.Tables["Recipes"], ref recipe, 0, "Metered"))
        {
            var target = Ui.Find<NumericUpDown>(form, "nudMoistureTarget");
            // The stored target of 50 shows as 50 * 0.2 + 1 = 11, converted with the second pair
            // just set.
            Assert.Equal(11.0, (double)target.Value, 3);
            // (30 - 1) / 0.2 = 145 is beyond the sensor's 100: the target drops to 100 * 0.2 + 1.
            target.Value = 30;
            using (new Answers(Answers.Press("OK")))
                Ui.Raise(target, "OnLeave");
            Assert.Equal(21m, target.Value);
        }
    }

    [Fact]
    public void WaterAdditionFormPutsEachTraceRowInTheSeriesOfItsAction()
    {
        DataTable[] traces = Traces(1);
        using (var form = new WaterAdditionForm(traces, data.Tables["MixLog"].Rows.Find(1), 25.5m, 0.4m, 0, 0))
        {
            SeriesCollection series = Ui.Find<Chart>(form, "chWaterAddition").Series;
            var counts = series.ToDictionary(s => s.Name, s => s.Points.Count);
            // The action series counts add up to 10, and every other row goes to ValvesClosed.
            Assert.Equal(3, counts["CoarseAndFineValve"]);
            Assert.Equal(2, counts["FineValveOpen"]);
            Assert.Equal(1, counts["PreWetWater"]);
            Assert.Equal(1, counts["PrewetCoarseAndFine"]);
            Assert.Equal(1, counts["PreWetFine"]);
            Assert.Equal(2, counts["Trimming"]);
            Assert.Equal(traces[0].Rows.Count - 10, counts["ValvesClosed"]);
            Assert.Equal(1.5 * 7, series["CoarseAndFineValve"].Points[0].YValues[0]);
            // Afternoon times read as such on the time axis.
            string format = Ui.Find<Chart>(form, "chWaterAddition").ChartAreas[0].AxisX.LabelStyle.Format;
            Assert.Equal("15:30:00", new DateTime(2024, 3, 5, 15, 30, 0).ToString(format));
        }
    }

    [Fact]
    public void GraphCompareFormBindsTheUnscaledOrTheMoistureTrace()
    {
        DataTable[] traces = Traces(1);
        foreach (bool moisture in new[] { false, true })
        {
            // The flag picks the series: false binds the raw table, true the moisture table, both
            // from the same pair.
            using (var form = new graphCompareForm(traces, data.Tables["MixLog"].Rows.Find(1), moisture))
            {
                Chart chart = Ui.Find<Chart>(form, "chCompare");
                chart.ChartAreas[0].RecalculateAxesScale();
                DataPointCollection points = chart.Series["Compare"].Points;
                // Both modes plot one point per raw trace row; only the values change.
                Assert.Equal(traces[0].Rows.Count, points.Count);
                // The first point is a prewet reading of 41: moisture 41 * 0.2 + 1.
                Assert.Equal(moisture ? 9.2 : 41.0, points[0].YValues[0], 6);
            }
        }
    }

    [Fact]
    public void ModeCheckLooksOnlyAtTheTableItIsGiven()
    {
        var check = new MeasurementModeCheck();
        // Mix 3 was measured by a sensor that logs its measurement modes, mix 1 was not.
        Assert.True(check.ModeCheckMixTrace(Traces(3)));
        Assert.False(check.ModeCheckMixTrace(Traces(1)));
    }

    [Fact]
    public void OptionFormsReturnTheChosenOption()
    {
        using (var selector = new FileTypeSelectorForm())
        {
            using (new Answers(Answers.Choose("rbTSV")))
                Assert.Equal(DialogResult.OK, selector.ShowDialog());
            // The form reports the chosen format as its FileType number, here TSV.
            Assert.Equal((int)EnumsChart.FileType.TSV, selector.SaveMixLogFile);
        }
        using (var options = new MixLogDeleteOptionForm())
        {
            using (new Answers(Answers.Choose("rbKeepCalibrationMixLogs")))
                Assert.Equal(DialogResult.OK, options.ShowDialog());
            // Choosing to keep calibration mixes still returns OK, with the delete flag off.
            Assert.False(options.DeleteCalibrationMixLogs);
        }
    }
}

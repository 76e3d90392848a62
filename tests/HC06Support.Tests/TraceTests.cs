/// <summary>The mix trace tables of a mix log, chosen by its ID or by its time window, raw and in moisture.</summary>
public class TraceTests : IDisposable
{
    private readonly TestDatabase db = new TestDatabase();
    private readonly DataSet data;
    private readonly DataRow log;

    /// <summary>
    /// Log 1 (batch 1, 0 s to 60 s) with traces 1-5 at 0, 10, 20, 30 and 60 s; log 2 with trace 6.
    /// Prewet pair 0.2/-1, pair 1 0.1/+1, pair 2 0.3/-2 (stored as float), switching at 50.
    /// </summary>
    public TraceTests()
    {
        data = db.Open();
        db.AddLog(data, 1, 0, "PrewetMoistureGain", 0.2, "PrewetMoistureOffset", -1.0, "MoistureGain1", 0.1, "MoistureOffset1", 1.0,
            "MoistureGain2", 0.3, "MoistureOffset2", -2.0, "SwitchCalPoint", 50.0);
        db.AddLog(data, 2, 100);
        int[] seconds = { 0, 10, 20, 30, 60 }, actions = { 1, 0, 2, 3, 3 };
        double[] sensor = { 40, 40, 40, 60, 50 };
        for (int i = 0; i < 5; i++)
            db.AddTrace(data, i + 1, 1, seconds[i], sensor[i], actions[i]);
        db.AddTrace(data, 6, 2, 110, 40, 3);
        // Opens the database a second time once every log and trace row is written, so the tests
        // read the rows back as stored rather than the set they were added through.
        data = db.Open();
        log = data.Tables["MixLog"].Rows.Find(1);
    }

    public void Dispose() => db.Dispose();

    /// <summary>
    /// Orders by ID so the assertions don't depend on row order, and returns the cells boxed: an
    /// expected 40 must be written 40.0, since a boxed int never equals a boxed double.
    /// </summary>
    private static object[] Column(DataTable table, string column) => table.Rows.Cast<DataRow>().OrderBy(r => r["ID"]).Select(r => r[column]).ToArray();

    [Fact]
    public void SingleTraceByIDTakesTheLogsTracesAndByTimeThoseStrictlyInsideItsWindow()
    {
        Assert.Equal(new object[] { 1, 2, 3, 4, 5 }, Column(DatabaseActions.CreateSingleMixTraceByID(data, 1), "ID"));
        Assert.Equal(new object[] { 6 }, Column(DatabaseActions.CreateSingleMixTraceByID(data, 2), "ID"));
        // Only traces 2-4, at 10, 20 and 30 s, lie strictly inside Start to 60 s; traces 1 and 5
        // sit on its edges.
        Assert.Equal(new object[] { 2, 3, 4 }, Column(DatabaseActions.CreateSingleMixTrace(data, 1, 1, TestDatabase.Start, 60), "ID"));
        Assert.Empty(Column(DatabaseActions.CreateSingleMixTrace(data, 1, 2, TestDatabase.Start, 60), "ID")); // other batch
    }

    [Fact]
    public void DualTraceConvertsWithThePrewetPairBelowAction2ThenPair1BelowTheSwitchPoint()
    {
        DataTable[] byID = DatabaseActions.CreateDualMixTraceByID(data, log);
        DataTable[] byTime = DatabaseActions.CreateDualMixTrace(data, 1, 1, TestDatabase.Start, 60, log);

        Assert.Equal(new object[] { 40.0, 40.0, 40.0, 60.0, 50.0 }, Column(byID[0], "SensorValue"));
        // Traced: trace 1 (action 1) and trace 2 (action 0) take the prewet pair, 40 * 0.2 - 1 =
        // 7; trace 3 (action 2, reading 40) takes pair 1, 40 * 0.1 + 1 = 5; traces 4 and 5 take
        // pair 2, 60 * 0.3 - 2 = 16 and 50 * 0.3 - 2 = 13, so a reading equal to the switch point
        // already uses pair 2. Rounding absorbs the float error of the stored pairs.
        Assert.Equal(new[] { 7.0, 7.0, 5.0, 16.0, 13.0 }, Column(byID[1], "SensorValue").Select(v => Math.Round((double)v, 4)));
        Assert.Equal(new object[] { 40.0, 40.0, 60.0 }, Column(byTime[0], "SensorValue"));
        Assert.Equal(new[] { 7.0, 5.0, 16.0 }, Column(byTime[1], "SensorValue").Select(v => Math.Round((double)v, 4)));
    }
}

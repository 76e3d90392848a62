using HC06Support;

/// <summary>
/// Writes an HC06 database to try the editor on, through HC06Support as the mixer's own software
/// does: two recipes, recipe 1 calibrated twice, and three mix logs of recipe 1 with their traces.
/// Usage: SampleDatabase.exe path.sdf
/// </summary>
public static class SampleDatabase
{
    public static readonly DateTime Start = new DateTime(2024, 3, 5, 10, 0, 0);

    public static void Main(string[] args)
    {
        Write(args[0]);
        Console.WriteLine("Wrote " + args[0]);
    }

    public static void Write(string path)
    {
        var data = new DataSet();
        DatabaseActions.OpenDataBase(data, path);
        DatabaseActions.CreateDefaultRecipe(path, data, Enums.Language.English, Enums.WaterModeType.Metered);
        int traceID = 1;
        for (int log = 1; log <= 3; log++)
        {
            DataRow mix = NewRow(data.Tables["MixLog"]);
            DateTime entryTime = Start.AddMinutes(10 * log);
            mix["ID"] = log;
            mix["EntryTime"] = entryTime;
            mix["RecipeNumber"] = 1;
            mix["BatchNumber"] = log;
            mix["PrewetControlMethod"] = "Preset";
            mix["ControlMethod"] = "Auto";
            mix["RecipeMode"] = "Auto";
            mix["CalibrationMix"] = log < 3;
            mix["PrewetMixValue"] = 40.0;
            mix["InitialMixValue"] = 38.4;
            mix["DryMixValue"] = 45.0 + log;
            mix["WetMixValue"] = 75.0 - log;
            mix["TargetValue"] = 75.0;
            mix["WetMixDeviation"] = 1.0 * log;
            mix["PrewetWater"] = 5.0;
            mix["MainWater"] = 20.0;
            mix["TotalWater"] = 25.5;
            mix["AdditionError"] = 0.4;
            mix["DryWeight"] = 1000.0;
            mix["CementWeight"] = 200.0;
            mix["MixTemperature"] = 20.0;
            mix["TotalTime"] = 100;
            mix["PrewetMoistureGain"] = 0.2;
            mix["PrewetMoistureOffset"] = 1.0;
            mix["MoistureGain1"] = 0.2;
            mix["MoistureOffset1"] = 1.0;
            mix["MoistureGain2"] = 0.25;
            mix["MoistureOffset2"] = -2.0;
            mix["SwitchCalPoint"] = 60.0;
            DatabaseActions.AddMixLogToDatabaseWithID(path, mix);

            // One trace point every 5 s through prewet, dry mix, water addition, wet mix and trim.
            Enums.Action[] actions =
            {
                Enums.Action.PreWetMix, Enums.Action.PreWetWater, Enums.Action.PreWetCoarseAndFineValve, Enums.Action.PreWetFineValve,
                Enums.Action.CementIn, Enums.Action.DryMixing, Enums.Action.DryMixing, Enums.Action.CoarseAndFineValveOn,
                Enums.Action.CoarseAndFineValveOn, Enums.Action.CoarseAndFineValveOn, Enums.Action.FineValveOnlyOn, Enums.Action.FineValveOnlyOn,
                Enums.Action.WetMix, Enums.Action.WetMix, Enums.Action.Trimming, Enums.Action.Trimming, Enums.Action.MixComplete,
            };
            for (int i = 0; i < actions.Length; i++)
            {
                DataRow trace = NewRow(data.Tables["MixTrace"]);
                trace["ID"] = traceID++;
                trace["MixLog_ID"] = log;
                trace["RecipeNumber"] = 1;
                trace["BatchNumber"] = log;
                trace["EntryTime"] = entryTime.AddSeconds(5 * (i + 1));
                trace["SensorValue"] = 40.0 + 2.5 * i + log;
                // Only the last mix was measured by a sensor that logs its measurement modes.
                trace["SensorValueModeE"] = log == 3 ? 41.0 + 2.5 * i : 0.0;
                trace["Action"] = (int)actions[i];
                trace["WaterAmount"] = 1.5 * i;
                DatabaseActions.AddMixTraceToDatabaseWithID(path, trace);
            }
        }
        // Recipe 1 was last calibrated with mix 2.
        data.Tables["Recipes"].Rows.Find(1)["CalibrationMixID"] = 2;
        DatabaseActions.UpdateDatabase(path, data, "Recipes", "Dalvevio");
    }

    /// <summary>A new row of the table with every column set to the zero of its type.</summary>
    private static DataRow NewRow(DataTable table)
    {
        DataRow row = table.NewRow();
        foreach (DataColumn column in table.Columns)
        {
            if (column.DataType == typeof(string))
                row[column] = "";
            else if (column.DataType == typeof(bool))
                row[column] = false;
            else if (column.DataType == typeof(DateTime))
                row[column] = Start;
            else
                row[column] = Convert.ChangeType(0, column.DataType);
        }
        return row;
    }
}

/*
 * Turns one mix log table into eight display variants and hands out the one DisplayState selects.
 * The constructor builds every variant up front. For each of four unit systems it copies and
 * converts the log with ConvertMixLogUnits, then passes that converted copy to
 * ConvertMixLogSensorValues, so each moisture table shares its partner's units. SetFilter applies
 * one row filter to all eight default views, so changing DisplayState keeps the same filter in
 * force. The tables are built only in the constructor, and assigning MixLog later leaves them
 * untouched.
 */
using System.Data;
namespace HC06Support;

public class DataViewConversions
{
    /// <summary>
    /// Each state pairs a unit system with a sensor scaling and maps to one cached table in
    /// GetMixLog.
    /// </summary>
    public enum MixLogDisplayState
    {
        UnscaledMetric = 0,
        UnscaledVolumeImperial = 1,
        MoistureMetric = 2,
        MoistureVolumeImperial = 3,
        UnscaledWeightImperial = 4,
        MoistureWeightImperial = 5,
        UnscaledTimedImperial = 6,
        MoistureTimedImperial = 7
    }
    /// <summary>
    /// Metric has no case in ConvertMixLogUnits and so yields a plain copy. The imperial members
    /// decide which water columns are converted and into what.
    /// </summary>
    public enum UnitConversion
    {
        Metric = 0,
        ImperialVolume = 1,
        ImperialWeight = 2,
        ImperialTimed = 3,
    }
    /// <summary>
    /// Unscaled yields a plain copy, while Moisture rewrites the sensor columns.
    /// </summary>
    public enum SensorConversion
    {
        Unscaled = 0,
        Moisture = 1
    }


    /// <summary>
    /// Each display state has one cached table here, built in the constructor and handed out by
    /// GetMixLog without copying.
    /// </summary>
    private DataTable ImperialUnscaledWeightMixLog;
    private DataTable ImperialMoistureWeightMixLog;
    private DataTable ImperialUnscaledVolumeMixLog;
    private DataTable ImperialMoistureVolumeMixLog;
    private DataTable ImperialMoistureTimedMixLog;
    private DataTable ImperialUnscaledTimedMixLog;
    private DataTable MetricUnscaledMixLog;
    private DataTable MetricMoistureMixLog;

    /// <summary>
    /// This selects the table GetMixLog returns, and changing it rebuilds or copies nothing.
    /// </summary>
    public MixLogDisplayState DisplayState { get; set; }

    /// <summary>
    /// The constructor reads this source log, and every variant is a separate table copied from it.
    /// </summary>
    public DataTable MixLog { get; set; }


    public DataViewConversions(DataTable MixLogToConvert)
    {
        MixLog = MixLogToConvert;
        // Starts on the unscaled metric view, which holds the source values unconverted.
        DisplayState = MixLogDisplayState.UnscaledMetric;

        // Add Tables
        ImperialUnscaledVolumeMixLog = ConvertMixLogUnits(MixLog, UnitConversion.ImperialVolume);
        // Built from the converted imperial table rather than from MixLog, so its water, weight
        // and temperature columns are already imperial and only the sensor columns change.
        ImperialMoistureVolumeMixLog = ConvertMixLogSensorValues(ImperialUnscaledVolumeMixLog, SensorConversion.Moisture);

        ImperialUnscaledWeightMixLog = ConvertMixLogUnits(MixLog, UnitConversion.ImperialWeight);
        ImperialMoistureWeightMixLog = ConvertMixLogSensorValues(ImperialUnscaledWeightMixLog, SensorConversion.Moisture);

        ImperialUnscaledTimedMixLog = ConvertMixLogUnits(MixLog, UnitConversion.ImperialTimed);
        ImperialMoistureTimedMixLog = ConvertMixLogSensorValues(ImperialUnscaledTimedMixLog, SensorConversion.Moisture);

        // Metric conversion is a plain copy, so this table differs from MixLog only in being a
        // separate instance.
        MetricUnscaledMixLog = ConvertMixLogUnits(MixLog, UnitConversion.Metric);
        MetricMoistureMixLog = ConvertMixLogSensorValues(MetricUnscaledMixLog, SensorConversion.Moisture);
    }

    /// <summary>
    /// Filter is a DataView RowFilter expression applied to converted values, so "TotalWater &gt;
    /// 100" means 100 gallons in the imperial volume view but 100 litres in the metric one. An
    /// invalid expression throws at the first view, and the views after it keep their previous
    /// filter.
    /// </summary>
    public void SetFilter(string Filter)
    {
        ImperialUnscaledWeightMixLog.DefaultView.RowFilter = Filter;
        ImperialMoistureWeightMixLog.DefaultView.RowFilter = Filter;
        ImperialUnscaledVolumeMixLog.DefaultView.RowFilter = Filter;
        ImperialMoistureVolumeMixLog.DefaultView.RowFilter = Filter;
        ImperialMoistureTimedMixLog.DefaultView.RowFilter = Filter;
        ImperialUnscaledTimedMixLog.DefaultView.RowFilter = Filter;
        MetricUnscaledMixLog.DefaultView.RowFilter = Filter;
        MetricMoistureMixLog.DefaultView.RowFilter = Filter;
    }

    /// <summary>
    /// Returns a new table and leaves the input unmodified. Rows are matched by index between
    /// source and copy, which works because Copy keeps row order. Values are always read from the
    /// source, so each conversion starts from the logged metric number.
    /// </summary>
    public static DataTable ConvertMixLogUnits(DataTable MixLogToConvert, UnitConversion ConversionType)
    {
        var NewMixLog = MixLogToConvert.Copy();
        switch (ConversionType)
        {
            // Weight-dispensed water turns every water column into pounds, and dry weight, cement
            // weight and temperature are converted as well.
            case DataViewConversions.UnitConversion.ImperialWeight:
                for (int i = 0; i < MixLogToConvert.Rows.Count; i++)
                {
                    // A failure, for example a DBNull cell, leaves the whole row as logged.
                    try
                    {
                        // Columns are written one at a time, so a failure partway leaves earlier
                        // columns converted until the catch restores the whole row.
                        NewMixLog.Rows[i]["PrewetWater"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["PrewetWater"]));
                        NewMixLog.Rows[i]["MainWater"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["MainWater"]));
                        NewMixLog.Rows[i]["CalculatedWater"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["CalculatedWater"]));
                        NewMixLog.Rows[i]["AutomaticTrim"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["AutomaticTrim"]));
                        NewMixLog.Rows[i]["ManualTrim"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["ManualTrim"]));
                        NewMixLog.Rows[i]["AdditionError"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["AdditionError"]));
                        NewMixLog.Rows[i]["TotalWater"] = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(MixLogToConvert.Rows[i]["TotalWater"]));
                        // Convert.ToInt32 first rounds the weight to a whole kilo with halves to
                        // even, so 1234.5 becomes 1234 before conversion to pounds.
                        NewMixLog.Rows[i]["DryWeight"] = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToInt32(MixLogToConvert.Rows[i]["DryWeight"]));
                        NewMixLog.Rows[i]["CementWeight"] = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToInt32(MixLogToConvert.Rows[i]["CementWeight"]));
                        NewMixLog.Rows[i]["MixTemperature"] = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(MixLogToConvert.Rows[i]["MixTemperature"]));
                    }
                    catch (Exception ex)
                    {
                        // The row keeps its logged values and carries the error.
                        NewMixLog.Rows[i].ItemArray = MixLogToConvert.Rows[i].ItemArray;
                        NewMixLog.Rows[i].RowError = ex.Message;
                    }
                }
                break;

            // Metered water turns the water columns into gallons, and weights and temperature
            // convert as in the weight case.
            case DataViewConversions.UnitConversion.ImperialVolume:
                for (int i = 0; i < MixLogToConvert.Rows.Count; i++)
                {
                    try
                    {
                        NewMixLog.Rows[i]["PrewetWater"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["PrewetWater"]));
                        NewMixLog.Rows[i]["MainWater"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["MainWater"]));
                        NewMixLog.Rows[i]["CalculatedWater"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["CalculatedWater"]));
                        NewMixLog.Rows[i]["AutomaticTrim"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["AutomaticTrim"]));
                        NewMixLog.Rows[i]["ManualTrim"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["ManualTrim"]));
                        NewMixLog.Rows[i]["AdditionError"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["AdditionError"]));
                        NewMixLog.Rows[i]["TotalWater"] = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(MixLogToConvert.Rows[i]["TotalWater"]));
                        NewMixLog.Rows[i]["DryWeight"] = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToInt32(MixLogToConvert.Rows[i]["DryWeight"]));
                        NewMixLog.Rows[i]["CementWeight"] = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToInt32(MixLogToConvert.Rows[i]["CementWeight"]));
                        NewMixLog.Rows[i]["MixTemperature"] = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(MixLogToConvert.Rows[i]["MixTemperature"]));
                    }
                    catch (Exception ex)
                    {
                        // The row keeps its logged values and carries the error.
                        NewMixLog.Rows[i].ItemArray = MixLogToConvert.Rows[i].ItemArray;
                        NewMixLog.Rows[i].RowError = ex.Message;
                    }
                }
                break;

            // Timed water keeps the water columns as logged, and only the weights and temperature
            // are converted.
            case DataViewConversions.UnitConversion.ImperialTimed:
                for (int i = 0; i < MixLogToConvert.Rows.Count; i++)
                {
                    try
                    {
                        NewMixLog.Rows[i]["DryWeight"] = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToInt32(MixLogToConvert.Rows[i]["DryWeight"]));
                        NewMixLog.Rows[i]["CementWeight"] = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToInt32(MixLogToConvert.Rows[i]["CementWeight"]));
                        NewMixLog.Rows[i]["MixTemperature"] = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(MixLogToConvert.Rows[i]["MixTemperature"]));
                    }
                    catch (Exception ex)
                    {
                        // The row keeps its logged values and carries the error.
                        NewMixLog.Rows[i].ItemArray = MixLogToConvert.Rows[i].ItemArray;
                        NewMixLog.Rows[i].RowError = ex.Message;
                    }
                }
                break;
        }

        // A Metric or undefined ConversionType reaches here with the unmodified copy.
        return NewMixLog;
    }

    /// <summary>
    /// Each sensor column is converted with the calibration of its own stage. The initial and
    /// prewet columns use PrewetMoistureGain and PrewetMoistureOffset, the dry mix uses set 1, and
    /// the target and wet mix use set 2. The gain and offset columns themselves stay as logged.
    /// </summary>
    public static DataTable ConvertMixLogSensorValues(DataTable MixLogToConvert, SensorConversion SensorUnitType)
    {
        var NewMixLog = MixLogToConvert.Copy();

        switch (SensorUnitType)
        {
            case DataViewConversions.SensorConversion.Unscaled:
                break;
            case DataViewConversions.SensorConversion.Moisture:
                for (int i = 0; i < MixLogToConvert.Rows.Count; i++)
                {
                    // As in the unit conversion, a row that fails stays as logged.
                    try
                    {
                        // Deviation columns take only the gain, through the no-offset converter,
                        // and are rounded to a whole number with halves to even, so 2.5 becomes 2.
                        // Value columns go through float with both gain and offset and are not
                        // rounded.
                        NewMixLog.Rows[i]["InitialMixDeviation"] = Math.Round(Converters.SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToDouble(MixLogToConvert.Rows[i]["InitialMixDeviation"]), Convert.ToDouble(MixLogToConvert.Rows[i]["PrewetMoistureGain"])));
                        NewMixLog.Rows[i]["InitialMixValue"] = Converters.SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(MixLogToConvert.Rows[i]["InitialMixValue"]), Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMoistureGain"]), Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMoistureOffset"]));
                        NewMixLog.Rows[i]["PrewetTargetValue"] = Converters.SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetTargetValue"]), Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMoistureGain"]), Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMoistureOffset"]));
                        NewMixLog.Rows[i]["PrewetMixValue"] = Converters.SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMixValue"]), Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMoistureGain"]), Convert.ToSingle(MixLogToConvert.Rows[i]["PrewetMoistureOffset"]));
                        NewMixLog.Rows[i]["PrewetMixDeviation"] = Math.Round(Converters.SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToDouble(MixLogToConvert.Rows[i]["PrewetMixDeviation"]), Convert.ToDouble(MixLogToConvert.Rows[i]["PrewetMoistureGain"])));
                        NewMixLog.Rows[i]["DryMixValue"] = Converters.SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(MixLogToConvert.Rows[i]["DryMixValue"]), Convert.ToSingle(MixLogToConvert.Rows[i]["MoistureGain1"]), Convert.ToSingle(MixLogToConvert.Rows[i]["MoistureOffset1"]));
                        NewMixLog.Rows[i]["DryMixDeviation"] = Math.Round(Converters.SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToDouble(MixLogToConvert.Rows[i]["DryMixDeviation"]), Convert.ToDouble(MixLogToConvert.Rows[i]["MoistureGain1"])));
                        NewMixLog.Rows[i]["TargetValue"] = Converters.SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(MixLogToConvert.Rows[i]["TargetValue"]), Convert.ToSingle(MixLogToConvert.Rows[i]["MoistureGain2"]), Convert.ToSingle(MixLogToConvert.Rows[i]["MoistureOffset2"]));
                        NewMixLog.Rows[i]["WetMixValue"] = Converters.SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(MixLogToConvert.Rows[i]["WetMixValue"]), Convert.ToSingle(MixLogToConvert.Rows[i]["MoistureGain2"]), Convert.ToSingle(MixLogToConvert.Rows[i]["MoistureOffset2"]));
                        NewMixLog.Rows[i]["WetMixDeviation"] = Math.Round(Converters.SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToDouble(MixLogToConvert.Rows[i]["WetMixDeviation"]), Convert.ToDouble(MixLogToConvert.Rows[i]["MoistureGain2"])));
                    }
                    catch (Exception ex)
                    {
                        // The row keeps its logged values and carries the error.
                        NewMixLog.Rows[i].ItemArray = MixLogToConvert.Rows[i].ItemArray;
                        NewMixLog.Rows[i].RowError = ex.Message;
                    }
                }
                break;
        }

        // An Unscaled or undefined SensorUnitType returns the unmodified copy.
        return NewMixLog;
    }

    /// <summary>
    /// Returns the cached table itself, so a caller's edits persist and show in later calls for the
    /// same state. Any undefined DisplayState falls back to unscaled metric.
    /// </summary>
    public DataTable GetMixLog()
    {
        switch (DisplayState)
        {
            case MixLogDisplayState.UnscaledWeightImperial:
                return ImperialUnscaledWeightMixLog;

            case MixLogDisplayState.MoistureWeightImperial:
                return ImperialMoistureWeightMixLog;

            case MixLogDisplayState.UnscaledVolumeImperial:
                return ImperialUnscaledVolumeMixLog;

            case MixLogDisplayState.MoistureVolumeImperial:
                return ImperialMoistureVolumeMixLog;

            case MixLogDisplayState.MoistureMetric:
                return MetricMoistureMixLog;

            case MixLogDisplayState.UnscaledTimedImperial:
                return ImperialUnscaledTimedMixLog;

            case MixLogDisplayState.MoistureTimedImperial:
                return ImperialMoistureTimedMixLog;

            case MixLogDisplayState.UnscaledMetric:
            default:
                return MetricUnscaledMixLog;
        }
    }
}

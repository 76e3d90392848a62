/*
 * Builds a copy of a SQL Server Compact .sdf database whose MixLog table has the older pre-2.9.0
 * column layout. The single method copies the source file next to itself under a _Legacy name and
 * opens the copy. It then drops that copy's MixLog table, recreates it from the
 * CreateMixLogTablePre290 schema string, and inserts every row of the MixLog table from a
 * caller-supplied DataSet, one parameterised INSERT at a time. The copy's own MixLog rows are
 * discarded by the drop, so the legacy table's rows come only from the DataSet. The steps depend
 * on their order: the copy must exist before the connection opens, and the old table must be
 * dropped before the CREATE can succeed.
 */
using DataBaseOperations;
using System;
using System.Linq;
using System.IO;
using System.Data.SqlServerCe;
using System.Data;

namespace HCDatabaseEditor
{
    /// <summary>
    /// Holds the schema strings for the older MixLog layouts and the static conversion routine that
    /// writes one of them. It keeps no instance state, and every member is static, so all of them
    /// are reached through the class name.
    /// </summary>
    public class LegacyDatabaseActions
    {

        /// <summary>
        /// Schema string for MixLog in the pre-2.9.0 layout. For each of the Prewet, Initial, Dry
        /// and Wet value and deviation groups it includes per-mode columns suffixed ModeF, ModeA,
        /// ModeV, ModeE and ModeI. EntryTime is the primary key, so two source rows with the same
        /// timestamp cannot both be inserted, and the second INSERT throws. The INSERT in
        /// createLegacyDataBasePre2_9_0 names exactly these columns, so adding or removing a column
        /// here needs the same edit there and a matching parameter.
        /// </summary>
        public static string CreateMixLogTablePre290 = "CREATE TABLE MixLog (EntryTime datetime PRIMARY KEY,RecipeNumber int,BatchNumber int,PrewetControlMethod nvarchar(255),ControlMethod nvarchar(255),AutoTrackInitial bit,AutoTrackPrewet bit,AutoTrackDry bit,AutoTrackWet bit,PrewetMixValue float,PrewetMixValueModeF float,PrewetMixValueModeA float,PrewetMixValueModeV float,PrewetMixValueModeE float,PrewetMixValueModeI float,PrewetMixDeviation float,PrewetMixDeviationModeF float,PrewetMixDeviationModeA float,PrewetMixDeviationModeV float,PrewetMixDeviationModeE float,PrewetMixDeviationModeI float,InitialMixValue float,InitialMixValueModeF float,InitialMixValueModeA float,InitialMixValueModeV float,InitialMixValueModeE float,InitialMixValueModeI float,InitialMixDeviation float,InitialMixDeviationModeF float,InitialMixDeviationModeA float,InitialMixDeviationModeV float,InitialMixDeviationModeE float,InitialMixDeviationModeI float,DryMixValue float,DryMixValueModeF float,DryMixValueModeA float,DryMixValueModeV float,DryMixValueModeE float,DryMixValueModeI float,DryMixDeviation float,DryMixDeviationModeF float,DryMixDeviationModeA float,DryMixDeviationModeV float,DryMixDeviationModeE float,DryMixDeviationModeI float,PrewetTargetValue float,TargetValue float,WetMixValue float,WetMixValueModeF float,WetMixValueModeA float,WetMixValueModeV float,WetMixValueModeE float,WetMixValueModeI float,WetMixDeviation float,WetMixDeviationModeF float,WetMixDeviationModeA float,WetMixDeviationModeV float,WetMixDeviationModeE float,WetMixDeviationModeI float,RecipeMode nvarchar(255),PrewetWater float,MainWater float,CalculatedWater float,AutomaticTrim float,ManualTrim float,AdditionError float,TotalWater float,WCRatio float,InitialMixTime int,PrewetMixTime int,DryMixTime int,WetMixTime int,WaterAdditionTime int,TotalTime int,DryWeight float,CementWeight float,MixTemperature float,PrewetMoistureGain float,PrewetMoistureOffset float,MoistureGain1 float,MoistureOffset1 float,MoistureGain2 float,MoistureOffset2 float,CalcGain float,CalcOffset float,ProportionalGain float,IntegralGain float,DerivativeGain float,PresetType bit,AdmixEnablePercentage float,SwitchCalPoint float,CementInError bit,WaterMeterFault bit,LeakingWaterValve bit,WaitingForWaterTankToFill bit, NoWaterRequired bit,TooMuchWaterCalculated bit,PrewetTargetNotReached bit,MixTooWetRejected bit,MixTooDryRejected bit,MixTooWetAccepted bit,MixTooDryAccepted bit,WaterLimitExceeded bit,MaxDryTimeReached bit,MaxWetTimeReached bit,MixAborted bit,SensorFault bit,MixerBladesWorn bit,CalibrationMix bit)";

        /// <summary>
        /// Variant of the pre-2.9.0 schema with every Mode-suffixed column removed and all other
        /// columns unchanged, including the EntryTime primary key. The INSERT in
        /// createLegacyDataBasePre2_9_0 writes the mode columns, so it matches
        /// CreateMixLogTablePre290 and not this layout.
        /// </summary>
        public static string CreateMixLogTablePre290NoModes = "CREATE TABLE MixLog (EntryTime datetime PRIMARY KEY,RecipeNumber int,BatchNumber int,PrewetControlMethod nvarchar(255),ControlMethod nvarchar(255),AutoTrackInitial bit,AutoTrackPrewet bit,AutoTrackDry bit,AutoTrackWet bit,PrewetMixValue float,PrewetMixDeviation float,InitialMixValue float,InitialMixDeviation float,DryMixValue float,DryMixDeviation float,PrewetTargetValue float,TargetValue float,WetMixValue float,WetMixDeviation float,RecipeMode nvarchar(255),PrewetWater float,MainWater float,CalculatedWater float,AutomaticTrim float,ManualTrim float,AdditionError float,TotalWater float,WCRatio float,InitialMixTime int,PrewetMixTime int,DryMixTime int,WetMixTime int,WaterAdditionTime int,TotalTime int,DryWeight float,CementWeight float,MixTemperature float,PrewetMoistureGain float,PrewetMoistureOffset float,MoistureGain1 float,MoistureOffset1 float,MoistureGain2 float,MoistureOffset2 float,CalcGain float,CalcOffset float,ProportionalGain float,IntegralGain float,DerivativeGain float,PresetType bit,AdmixEnablePercentage float,SwitchCalPoint float,CementInError bit,WaterMeterFault bit,LeakingWaterValve bit,WaitingForWaterTankToFill bit, NoWaterRequired bit,TooMuchWaterCalculated bit,PrewetTargetNotReached bit,MixTooWetRejected bit,MixTooDryRejected bit,MixTooWetAccepted bit,MixTooDryAccepted bit,WaterLimitExceeded bit,MaxDryTimeReached bit,MaxWetTimeReached bit,MixAborted bit,SensorFault bit,MixerBladesWorn bit,CalibrationMix bit)";

        /// <summary>
        /// This lock is static, so a single instance is shared by all callers in the process. It
        /// guards the whole copy, drop, create and insert sequence, so a second call that targets
        /// the same _Legacy file waits instead of overwriting it mid-write. It does not coordinate
        /// with other processes that open the same file.
        /// </summary>
        static readonly object databaseLock = new object();

        /// <summary>
        /// databasePath is a plain file path to the source .sdf file, not a
        /// connection string. orignalDataSet must hold a "MixLog" table whose rows carry every
        /// column read below. If that table is missing, the Rows lookup fails with a
        /// NullReferenceException. If the table has no rows, the result is a copy with an empty
        /// pre-2.9.0 MixLog table.
        /// </summary>
        public static void createLegacyDataBasePre2_9_0(string databasePath, DataSet orignalDataSet)
        {
            // The lock is held for the entire conversion, including every row insert, so a large
            // MixLog table blocks other calls for as long as the loop runs. The lock statement
            // releases the lock even when an exception leaves the block.
            lock (databaseLock)
            {
                // Every failure ends up in the catch below and is thrown on to the caller, whether
                // it comes from the file copy, opening the connection, the DDL, or a bad cast on a
                // row. Nothing is retried, and a partly written legacy file is left on disk.
                try
                {
                    // get location and filename
                    string newLocation = Path.GetDirectoryName(databasePath);
                    // The extension is discarded and .sdf is appended later, so the copy always
                    // gets an .sdf extension. For example, C:\logs\mix.sdf gives directory C:\logs
                    // and name mix, which become C:\logs\mix_Legacy.sdf. A source named mix.bak
                    // would also yield mix_Legacy.sdf. When databasePath has no directory part,
                    // GetDirectoryName returns an empty string, Path.Combine keeps just the name,
                    // and the copy lands at a path relative to the current directory.
                    string newFileName = Path.GetFileNameWithoutExtension(databasePath);

                    // add legacy to file name
                    newFileName = Path.Combine(newLocation, newFileName + "_Legacy");

                    // remake filename
                    string newFilePath = String.Format("{0}{1}", newFileName, ".sdf");

                    // copy file to new location
                    File.Copy(databasePath, newFilePath, true);

                    // Create new table with older columns
                    using (SqlCeConnection oldSqlCe = new SqlCeConnection(SQLCETasks.CreateConnectionString(newFilePath, "Dalvevio")))
                    {
                        // Opening needs the copied file, which is why File.Copy runs before this.
                        // The connection string comes from SQLCETasks.CreateConnectionString,
                        // given the copy's path and a fixed second argument. If the copy cannot be
                        // opened with that string, Open throws and the copy stays on disk.
                        oldSqlCe.Open();

                        // execute SqlCe commands to drop table and re create it from pre 2.9.0
                        using SqlCeCommand sqlDrop = new SqlCeCommand("DROP TABLE MixLog", oldSqlCe);
                        // The copied file must already contain a MixLog table; if it does not,
                        // this DROP throws and no legacy schema is created. Dropping discards the
                        // copy's existing MixLog rows and layout, so everything written afterwards
                        // comes from orignalDataSet alone.
                        sqlDrop.ExecuteNonQuery();

                        using SqlCeCommand cmd = new SqlCeCommand(CreateMixLogTablePre290, oldSqlCe);
                        // Recreates MixLog from CreateMixLogTablePre290, the layout that includes
                        // the mode columns. The using declarations on this command and on the drop
                        // command keep both alive until the connection's using block ends.
                        cmd.ExecuteNonQuery();

                        int count = 0;

                        // write table data from original file to legacy
                        foreach (DataRow row in orignalDataSet.Tables["MixLog"].Rows)
                        {
                            count++;
                            DateTime time = (DateTime)row["EntryTime"];

                            using SqlCeCommand sqlInsert = new SqlCeCommand("INSERT INTO MixLog (EntryTime,RecipeNumber,BatchNumber,PrewetControlMethod,ControlMethod,AutoTrackInitial,AutoTrackPrewet,AutoTrackDry,AutoTrackWet,PrewetMixValue,PrewetMixValueModeF,PrewetMixValueModeA,PrewetMixValueModeV,PrewetMixValueModeE,PrewetMixValueModeI,PrewetMixDeviation,PrewetMixDeviationModeF,PrewetMixDeviationModeA,PrewetMixDeviationModeV,PrewetMixDeviationModeE,PrewetMixDeviationModeI,InitialMixValue,InitialMixValueModeF,InitialMixValueModeA,InitialMixValueModeV,InitialMixValueModeE,InitialMixValueModeI,InitialMixDeviation,InitialMixDeviationModeF,InitialMixDeviationModeA,InitialMixDeviationModeV,InitialMixDeviationModeE,InitialMixDeviationModeI,DryMixValue,DryMixValueModeF,DryMixValueModeA,DryMixValueModeV,DryMixValueModeE,DryMixValueModeI,DryMixDeviation,DryMixDeviationModeF,DryMixDeviationModeA,DryMixDeviationModeV,DryMixDeviationModeE,DryMixDeviationModeI,PrewetTargetValue,TargetValue,WetMixValue,WetMixValueModeF,WetMixValueModeA,WetMixValueModeV,WetMixValueModeE,WetMixValueModeI,WetMixDeviation,WetMixDeviationModeF,WetMixDeviationModeA,WetMixDeviationModeV,WetMixDeviationModeE,WetMixDeviationModeI,RecipeMode,PrewetWater,MainWater,CalculatedWater,AutomaticTrim,ManualTrim,AdditionError,TotalWater,WCRatio,InitialMixTime,PrewetMixTime,DryMixTime,WetMixTime,WaterAdditionTime,TotalTime,DryWeight,CementWeight,MixTemperature,PrewetMoistureGain,PrewetMoistureOffset,MoistureGain1,MoistureOffset1,MoistureGain2,MoistureOffset2,CalcGain,CalcOffset,ProportionalGain,IntegralGain,DerivativeGain,PresetType,AdmixEnablePercentage,SwitchCalPoint,CementInError,WaterMeterFault,LeakingWaterValve,WaitingForWaterTankToFill,NoWaterRequired,TooMuchWaterCalculated,PrewetTargetNotReached,MixTooWetRejected,MixTooDryRejected,MixTooWetAccepted,MixTooDryAccepted,WaterLimitExceeded,MaxDryTimeReached,MaxWetTimeReached,MixAborted,SensorFault,MixerBladesWorn,CalibrationMix) Values(@EntryTime,@RecipeNumber,@BatchNumber,@PrewetControlMethod,@ControlMethod,@AutoTrackInitial,@AutoTrackPrewet,@AutoTrackDry,@AutoTrackWet,@PrewetMixValue,@PrewetMixValueModeF,@PrewetMixValueModeA,@PrewetMixValueModeV,@PrewetMixValueModeE,@PrewetMixValueModeI,@PrewetMixDeviation,@PrewetMixDeviationModeF,@PrewetMixDeviationModeA,@PrewetMixDeviationModeV,@PrewetMixDeviationModeE,@PrewetMixDeviationModeI,@InitialMixValue,@InitialMixValueModeF,@InitialMixValueModeA,@InitialMixValueModeV,@InitialMixValueModeE,@InitialMixValueModeI,@InitialMixDeviation,@InitialMixDeviationModeF,@InitialMixDeviationModeA,@InitialMixDeviationModeV,@InitialMixDeviationModeE,@InitialMixDeviationModeI,@DryMixValue,@DryMixValueModeF,@DryMixValueModeA,@DryMixValueModeV,@DryMixValueModeE,@DryMixValueModeI,@DryMixDeviation,@DryMixDeviationModeF,@DryMixDeviationModeA,@DryMixDeviationModeV,@DryMixDeviationModeE,@DryMixDeviationModeI,@PrewetTargetValue,@TargetValue,@WetMixValue,@WetMixValueModeF,@WetMixValueModeA,@WetMixValueModeV,@WetMixValueModeE,@WetMixValueModeI,@WetMixDeviation,@WetMixDeviationModeF,@WetMixDeviationModeA,@WetMixDeviationModeV,@WetMixDeviationModeE,@WetMixDeviationModeI,@RecipeMode,@PrewetWater,@MainWater,@CalculatedWater,@AutomaticTrim,@ManualTrim,@AdditionError,@TotalWater,@WCRatio,@InitialMixTime,@PrewetMixTime,@DryMixTime,@WetMixTime,@WaterAdditionTime,@TotalTime,@DryWeight,@CementWeight,@MixTemperature,@PrewetMoistureGain,@PrewetMoistureOffset,@MoistureGain1,@MoistureOffset1,@MoistureGain2,@MoistureOffset2,@CalcGain,@CalcOffset,@ProportionalGain,@IntegralGain,@DerivativeGain,@PresetType,@AdmixEnablePercentage,@SwitchCalPoint,@CementInError,@WaterMeterFault,@LeakingWaterValve,@WaitingForWaterTankToFill,@NoWaterRequired,@TooMuchWaterCalculated,@PrewetTargetNotReached,@MixTooWetRejected,@MixTooDryRejected,@MixTooWetAccepted,@MixTooDryAccepted,@WaterLimitExceeded,@MaxDryTimeReached,@MaxWetTimeReached,@MixAborted,@SensorFault,@MixerBladesWorn,@CalibrationMix)", oldSqlCe);

                            // Each parameter name matches the @-placeholder of the same name in
                            // the INSERT text. Direct casts such as (DateTime), (int), (string)
                            // and (bool) unbox the stored value as it is. A DBNull, or a value of
                            // another type such as a long in an int column, throws
                            // InvalidCastException. A column missing from the DataRow throws
                            // ArgumentException.
                            sqlInsert.Parameters.Add(new SqlCeParameter("EntryTime", (DateTime)row["EntryTime"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("RecipeNumber", (int)row["RecipeNumber"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("BatchNumber", (int)row["BatchNumber"]));
                            // A DataRow stores missing values as DBNull, and casting DBNull to
                            // string throws InvalidCastException. So both control method columns
                            // must hold text in every source row.
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetControlMethod", (string)row["PrewetControlMethod"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("ControlMethod", (string)row["ControlMethod"]));
                            // The four AutoTrack flags map to bit columns. The (bool) cast needs a
                            // boxed Boolean, so a source column holding 0 and 1 as integers would
                            // throw here instead of converting.
                            sqlInsert.Parameters.Add(new SqlCeParameter("AutoTrackInitial", (bool)row["AutoTrackInitial"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("AutoTrackPrewet", (bool)row["AutoTrackPrewet"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("AutoTrackDry", (bool)row["AutoTrackDry"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("AutoTrackWet", (bool)row["AutoTrackWet"]));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixValue", Convert.ToSingle(row["PrewetMixValue"])));
                            // Convert.ToSingle accepts any IConvertible number or numeric string
                            // and narrows it to a 4-byte float before it reaches the 8-byte float
                            // column, so digits past about seven significant places are lost. For
                            // example, a source double 0.1 is stored as roughly 0.100000001490116.
                            // A DBNull in any of these columns makes Convert.ToSingle throw
                            // InvalidCastException.
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixValueModeF", Convert.ToSingle(row["PrewetMixValueModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixValueModeA", Convert.ToSingle(row["PrewetMixValueModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixValueModeV", Convert.ToSingle(row["PrewetMixValueModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixValueModeE", Convert.ToSingle(row["PrewetMixValueModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixValueModeI", Convert.ToSingle(row["PrewetMixValueModeI"])));
                            // Deviation and its five mode variants follow the same value pattern.
                            // The parameters are added in the order of the INSERT column list.
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixDeviation", Convert.ToSingle(row["PrewetMixDeviation"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeF", Convert.ToSingle(row["PrewetMixDeviationModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeA", Convert.ToSingle(row["PrewetMixDeviationModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeV", Convert.ToSingle(row["PrewetMixDeviationModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeE", Convert.ToSingle(row["PrewetMixDeviationModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeI", Convert.ToSingle(row["PrewetMixDeviationModeI"])));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixValue", Convert.ToSingle(row["InitialMixValue"])));
                            // The Initial group repeats the Prewet pattern: one plain value, five
                            // mode values, one plain deviation and five mode deviations, each
                            // narrowed by Convert.ToSingle.
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixValueModeF", Convert.ToSingle(row["InitialMixValueModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixValueModeA", Convert.ToSingle(row["InitialMixValueModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixValueModeV", Convert.ToSingle(row["InitialMixValueModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixValueModeE", Convert.ToSingle(row["InitialMixValueModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixValueModeI", Convert.ToSingle(row["InitialMixValueModeI"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixDeviation", Convert.ToSingle(row["InitialMixDeviation"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeF", Convert.ToSingle(row["InitialMixDeviationModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeA", Convert.ToSingle(row["InitialMixDeviationModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeV", Convert.ToSingle(row["InitialMixDeviationModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeE", Convert.ToSingle(row["InitialMixDeviationModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeI", Convert.ToSingle(row["InitialMixDeviationModeI"])));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixValue", Convert.ToSingle(row["DryMixValue"])));
                            // The Dry group has the same twelve-column pattern. A source column
                            // holding a numeric string such as "12,5" is parsed with the current
                            // thread culture. It yields 12.5 under a culture that uses the comma
                            // as decimal separator, and 125 under one where the comma groups
                            // thousands.
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixValueModeF", Convert.ToSingle(row["DryMixValueModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixValueModeA", Convert.ToSingle(row["DryMixValueModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixValueModeV", Convert.ToSingle(row["DryMixValueModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixValueModeE", Convert.ToSingle(row["DryMixValueModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixValueModeI", Convert.ToSingle(row["DryMixValueModeI"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixDeviation", Convert.ToSingle(row["DryMixDeviation"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixDeviationModeF", Convert.ToSingle(row["DryMixDeviationModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixDeviationModeA", Convert.ToSingle(row["DryMixDeviationModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixDeviationModeV", Convert.ToSingle(row["DryMixDeviationModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixDeviationModeE", Convert.ToSingle(row["DryMixDeviationModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixDeviationModeI", Convert.ToSingle(row["DryMixDeviationModeI"])));
                            // The two target values sit between the dry and wet groups, in the
                            // same position they have in the INSERT column list and the schema
                            // string.
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetTargetValue", Convert.ToSingle(row["PrewetTargetValue"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("TargetValue", Convert.ToSingle(row["TargetValue"])));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixValue", Convert.ToSingle(row["WetMixValue"])));
                            // The Wet group has twelve columns in the same order. Together the
                            // four groups account for forty-eight value and deviation parameters.
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixValueModeF", Convert.ToSingle(row["WetMixValueModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixValueModeA", Convert.ToSingle(row["WetMixValueModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixValueModeV", Convert.ToSingle(row["WetMixValueModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixValueModeE", Convert.ToSingle(row["WetMixValueModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixValueModeI", Convert.ToSingle(row["WetMixValueModeI"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixDeviation", Convert.ToSingle(row["WetMixDeviation"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixDeviationModeF", Convert.ToSingle(row["WetMixDeviationModeF"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixDeviationModeA", Convert.ToSingle(row["WetMixDeviationModeA"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixDeviationModeV", Convert.ToSingle(row["WetMixDeviationModeV"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixDeviationModeE", Convert.ToSingle(row["WetMixDeviationModeE"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixDeviationModeI", Convert.ToSingle(row["WetMixDeviationModeI"])));

                            // back to normal
                            sqlInsert.Parameters.Add(new SqlCeParameter("RecipeMode", (string)row["RecipeMode"]));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetWater", Convert.ToSingle(row["PrewetWater"])));
                            // Water quantities are narrowed to Single like the mix values, so a
                            // DBNull in any of them stops the whole call on this row.
                            sqlInsert.Parameters.Add(new SqlCeParameter("MainWater", Convert.ToSingle(row["MainWater"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("CalculatedWater", Convert.ToSingle(row["CalculatedWater"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("AutomaticTrim", Convert.ToSingle(row["AutomaticTrim"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("ManualTrim", Convert.ToSingle(row["ManualTrim"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("AdditionError", Convert.ToSingle(row["AdditionError"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("TotalWater", Convert.ToSingle(row["TotalWater"])));
                            // WCRatio goes through Single as well, so a stored double 0.45 comes
                            // back as about 0.449999988 when read from the legacy file.
                            sqlInsert.Parameters.Add(new SqlCeParameter("WCRatio", Convert.ToSingle(row["WCRatio"])));
                            // Mix and addition times are read with (int) rather than Convert, so
                            // they must already be boxed Int32 values. A decimal or double time
                            // column in the DataSet throws here instead of being rounded.
                            sqlInsert.Parameters.Add(new SqlCeParameter("InitialMixTime", (int)row["InitialMixTime"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMixTime", (int)row["PrewetMixTime"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryMixTime", (int)row["DryMixTime"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WetMixTime", (int)row["WetMixTime"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WaterAdditionTime", (int)row["WaterAdditionTime"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("TotalTime", (int)row["TotalTime"]));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("DryWeight", Convert.ToSingle(row["DryWeight"])));
                            // Weights and temperature are narrowed to Single in the same way. An
                            // integer weight such as 2400 converts exactly, because Single
                            // represents whole numbers of that size without loss.
                            sqlInsert.Parameters.Add(new SqlCeParameter("CementWeight", Convert.ToSingle(row["CementWeight"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixTemperature", Convert.ToSingle(row["MixTemperature"])));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMoistureGain", Convert.ToSingle(row["PrewetMoistureGain"])));
                            // The calibration and controller settings each go through
                            // Convert.ToSingle. So integer-typed source columns are accepted for
                            // these gains and offsets, even though the time columns above reject
                            // them.
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetMoistureOffset", Convert.ToSingle(row["PrewetMoistureOffset"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MoistureGain1", Convert.ToSingle(row["MoistureGain1"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MoistureOffset1", Convert.ToSingle(row["MoistureOffset1"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MoistureGain2", Convert.ToSingle(row["MoistureGain2"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MoistureOffset2", Convert.ToSingle(row["MoistureOffset2"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("CalcGain", Convert.ToSingle(row["CalcGain"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("CalcOffset", Convert.ToSingle(row["CalcOffset"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("ProportionalGain", Convert.ToSingle(row["ProportionalGain"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("IntegralGain", Convert.ToSingle(row["IntegralGain"])));
                            sqlInsert.Parameters.Add(new SqlCeParameter("DerivativeGain", Convert.ToSingle(row["DerivativeGain"])));
                            // PresetType is a bit column read with a bool cast. It sits between
                            // the float gains and AdmixEnablePercentage, matching its slot in the
                            // INSERT list.
                            sqlInsert.Parameters.Add(new SqlCeParameter("PresetType", (bool)row["PresetType"]));

                            // use convert to ensure different delimiters do not cause errors,
                            // also ensures floats if values have decimal points
                            sqlInsert.Parameters.Add(new SqlCeParameter("AdmixEnablePercentage", Convert.ToSingle(row["AdmixEnablePercentage"])));
                            // SwitchCalPoint is the last float column before the run of bit flags.
                            // It uses the same Single narrowing as the others.
                            sqlInsert.Parameters.Add(new SqlCeParameter("SwitchCalPoint", Convert.ToSingle(row["SwitchCalPoint"])));

                            // back to normal flags
                            sqlInsert.Parameters.Add(new SqlCeParameter("CementInError", (bool)row["CementInError"]));
                            // All remaining fault and outcome flags are bit columns read with
                            // (bool). A single DBNull among them makes the cast throw, which ends
                            // the whole call at this row.
                            sqlInsert.Parameters.Add(new SqlCeParameter("WaterMeterFault", (bool)row["WaterMeterFault"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("LeakingWaterValve", (bool)row["LeakingWaterValve"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WaitingForWaterTankToFill", (bool)row["WaitingForWaterTankToFill"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("NoWaterRequired", (bool)row["NoWaterRequired"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("TooMuchWaterCalculated", (bool)row["TooMuchWaterCalculated"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("PrewetTargetNotReached", (bool)row["PrewetTargetNotReached"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixTooWetRejected", (bool)row["MixTooWetRejected"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixTooDryRejected", (bool)row["MixTooDryRejected"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixTooWetAccepted", (bool)row["MixTooWetAccepted"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixTooDryAccepted", (bool)row["MixTooDryAccepted"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("WaterLimitExceeded", (bool)row["WaterLimitExceeded"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MaxDryTimeReached", (bool)row["MaxDryTimeReached"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MaxWetTimeReached", (bool)row["MaxWetTimeReached"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixAborted", (bool)row["MixAborted"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("SensorFault", (bool)row["SensorFault"]));
                            sqlInsert.Parameters.Add(new SqlCeParameter("MixerBladesWorn", (bool)row["MixerBladesWorn"]));
                            // CalibrationMix is the last column in both the schema string and the
                            // INSERT list. After it, the parameter collection holds one entry for
                            // each placeholder in the statement.
                            sqlInsert.Parameters.Add(new SqlCeParameter("CalibrationMix", (bool)row["CalibrationMix"]));

                            // Runs without an explicit transaction, so each row is committed on
                            // its own. If row N throws, rows 1 to N-1 stay in the legacy file and
                            // the rest are never written. The using declaration disposes this
                            // command at the end of each iteration.
                            sqlInsert.ExecuteNonQuery();
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Hands the caught exception on to the caller. The enclosing lock statement
                    // releases the lock as it propagates. A _Legacy file that was already copied
                    // is not deleted.
                    throw e;
                }
            }
        }
    }
}

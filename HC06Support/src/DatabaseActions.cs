/*
 * Keeps a SQL Server Compact database file and an in-memory DataSet copy of its five tables
 * (Recipes, SystemParameters, MixLog, MixTrace, UserAccounts) in step. OpenDataBase creates a
 * missing file or verifies and repairs an existing one, then FillDatasets loads each table,
 * creating any table the file lacks from the CREATE TABLE strings, and gives a new file a default
 * recipe and default settings. The column-check methods hand each expected column and its default
 * to DataSetToSqlCE.ColumnCreate, and the ID methods rebuild MixLog and MixTrace with identity IDs
 * and link traces to their logs. The delete and archive methods mark old logs and traces deleted
 * in memory, copying them into dated archive files first where archiving, and write the tables
 * back through DataSetToSqlCE.UpdateDatabase, while the trace helpers return detached copies of
 * MixTrace rows for display, one of them with calibrated sensor values.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Management;
using System.Linq.Expressions;
using System.Threading;
using DataBaseOperations;
using Enums = HC06Support.Enums;
using NumericConverter = Converters.NumericConverter;


namespace HC06Support
{
    /// <summary>
    /// Class to contain all actions relating to the database.
    /// </summary>
    public class DatabaseActions
    {
        /// <summary>
        /// One static lock object shared by every method that takes a lock, so only one thread at a
        /// time works on the DataSet or the file through those methods. A C# lock is re-entrant for
        /// the thread that holds it, which is why FillDatasets can hold it and still call
        /// FillDataSet, SetDefaultSystemParams and CreateDefaultRecipe, each of which locks it
        /// again. Not every method takes it: the three insert-with-ID methods, CreateDatabase and
        /// MixLogColumnCheck run without it unless their caller already holds it, as
        /// ArchiveOldMixLogRecords does.
        /// </summary>
        private static readonly object databaseLock = new object();
        /// <summary>
        /// DDL for the Recipes table. CreateDatabase runs it for a new file, and FillDataSet runs
        /// it when a SELECT on an existing file fails. RecipeNumber is the primary key, and
        /// FillDatasets also sets it as the key of the in-memory table, so CreateDefaultRecipe must
        /// pick a number no loaded row already uses. The column names here are the ones
        /// CreateDefaultRecipe writes and RecipeColumnCheck passes to ColumnCreate, so a new recipe
        /// column needs adding in all three places to stay consistent.
        /// </summary>
        public static string CreateRecipesTable = "CREATE TABLE Recipes (RecipeNumber int PRIMARY KEY," +
            "RecipeName nvarchar(255)," +
            "RecipeDesc nvarchar(1000)," +
            "PrewetWater float," +
            "PrewetTarget float," +
            "PrewetWaterLimit float," +
            "PresetWater float," +
            "PresetWaterLimit float," +
            "MoistureTarget float," +
            "WaterLimit float," +
            "WaterTrim float," +
            "AdmixEnablePercentage int," +
            "AdmixAmount float," +
            "DryWeight float," +
            "DryWeightCal float," +
            "CementWeight float," +
            "InitialMixTime int," +
            "PrewetMixTime int," +
            "MaxDryMixTime int," +
            "MaxWetMixTime int," +
            "MixExtensionEnable bit," +
            "MixExtensionTime int," +
            "CementTimeout int," +
            "PlusTolerance float," +
            "MinusTolerance float," +
            "AveragingTime int," +
            "PrewetMode int," +
            "ATInitialEnable bit," +
            "ATPrewetEnable bit," +
            "ATDryEnable bit," +
            "ATWetEnable bit," +
            "LocalAutoTrackEnable bit," +
            "LocalAutoTrackInitialMixDev float," +
            "LocalAutoTrackInitialMixTime float," +
            "LocalAutoTrackPrewetMixDev float," +
            "LocalAutoTrackPrewetMixTime float," +
            "LocalAutoTrackDryMixDev float," +
            "LocalAutoTrackDryMixTime int," +
            "LocalAutoTrackWetMixDev float," +
            "LocalAutoTrackWetMixTime int," +
            "PrewetMoistureOffset float," +
            "PrewetMoistureGain float," +
            "MoistureOffset1 float," +
            "MoistureGain1 float," +
            "MoistureOffset2 float," +
            "MoistureGain2 float," +
            "CalcGain float," +
            "CalcOffset float," +
            "UsePrewetValueForCalc bit," +
            "LocalAutoLoopEnabled bit," +
            "LocalProportionalGain float," +
            "LocalIntegralGain float," +
            "LocalDerivativeGain float," +
            "ControlMethod int," +
            "BatchCounter int," +
            "TemperatureSetpoint float," +
            "TemperatureCoefficient float," +
            "PresetType bit," +
            "SwitchCalPoint float," +
            "RecipeGain float," +
            "UnitStoredAs int," +
            "RecipeUnscaledMode int," +
            "CalibrationMixID int)";

        /// <summary>
        /// DDL for MixLog. ID is an identity column, so a plain INSERT gets its ID from the
        /// database, while the WithID insert methods switch IDENTITY_INSERT on to keep an ID chosen
        /// elsewhere. The same column list is spelled out in the INSERT statements of
        /// AddMixLogToDatabaseWithID and AddMixLogIDToMixLogAndMixTrace, and MixLogColumnCheck
        /// names the same columns, so a schema change has to be repeated in each. Each mix stage
        /// has a base value and deviation plus five ModeF, ModeA, ModeV, ModeE and ModeI variants
        /// of each.
        /// </summary>
        public static string CreateMixLogTable = "CREATE TABLE MixLog (ID int NOT NULL IDENTITY PRIMARY KEY," +
            "EntryTime datetime," +
            "RecipeNumber int," +
            "BatchNumber int," +
            "PrewetControlMethod nvarchar(255)," +
            "ControlMethod nvarchar(255)," +
            "AutoTrackInitial bit," +
            "AutoTrackPrewet bit," +
            "AutoTrackDry bit," +
            "AutoTrackWet bit," +
            "PrewetMixValue float," +
            "PrewetMixValueModeF float," +
            "PrewetMixValueModeA float," +
            "PrewetMixValueModeV float," +
            "PrewetMixValueModeE float," +
            "PrewetMixValueModeI float," +
            "PrewetMixDeviation float," +
            "PrewetMixDeviationModeF float," +
            "PrewetMixDeviationModeA float," +
            "PrewetMixDeviationModeV float," +
            "PrewetMixDeviationModeE float," +
            "PrewetMixDeviationModeI float," +
            "InitialMixValue float," +
            "InitialMixValueModeF float," +
            "InitialMixValueModeA float," +
            "InitialMixValueModeV float," +
            "InitialMixValueModeE float," +
            "InitialMixValueModeI float," +
            "InitialMixDeviation float," +
            "InitialMixDeviationModeF float," +
            "InitialMixDeviationModeA float," +
            "InitialMixDeviationModeV float," +
            "InitialMixDeviationModeE float," +
            "InitialMixDeviationModeI float," +
            "DryMixValue float," +
            "DryMixValueModeF float," +
            "DryMixValueModeA float," +
            "DryMixValueModeV float," +
            "DryMixValueModeE float," +
            "DryMixValueModeI float," +
            "DryMixDeviation float," +
            "DryMixDeviationModeF float," +
            "DryMixDeviationModeA float," +
            "DryMixDeviationModeV float," +
            "DryMixDeviationModeE float," +
            "DryMixDeviationModeI float," +
            "PrewetTargetValue float," +
            "TargetValue float," +
            "WetMixValue float," +
            "WetMixValueModeF float," +
            "WetMixValueModeA float," +
            "WetMixValueModeV float," +
            "WetMixValueModeE float," +
            "WetMixValueModeI float," +
            "WetMixDeviation float," +
            "WetMixDeviationModeF float," +
            "WetMixDeviationModeA float," +
            "WetMixDeviationModeV float," +
            "WetMixDeviationModeE float," +
            "WetMixDeviationModeI float," +
            "RecipeMode nvarchar(255)," +
            "PrewetWater float," +
            "MainWater float," +
            "CalculatedWater float," +
            "AutomaticTrim float," +
            "ManualTrim float," +
            "AdditionError float," +
            "TotalWater float," +
            "WCRatio float," +
            "InitialMixTime int," +
            "PrewetMixTime int," +
            "DryMixTime int," +
            "WetMixTime int," +
            "WaterAdditionTime int," +
            "TotalTime int," +
            "DryWeight float," +
            "CementWeight float," +
            "MixTemperature float," +
            "PrewetMoistureGain float," +
            "PrewetMoistureOffset float," +
            "MoistureGain1 float," +
            "MoistureOffset1 float," +
            "MoistureGain2 float," +
            "MoistureOffset2 float," +
            "CalcGain float," +
            "CalcOffset float," +
            "ProportionalGain float," +
            "IntegralGain float," +
            "DerivativeGain float," +
            "PresetType bit," +
            "AdmixEnablePercentage float," +
            "SwitchCalPoint float," +
            "CementInError bit," +
            "WaterMeterFault bit," +
            "LeakingWaterValve bit," +
            "WaitingForWaterTankToFill bit, " +
            "NoWaterRequired bit," +
            "TooMuchWaterCalculated bit," +
            "PrewetTargetNotReached bit," +
            "MixTooWetRejected bit," +
            "MixTooDryRejected bit," +
            "MixTooWetAccepted bit," +
            "MixTooDryAccepted bit," +
            "WaterLimitExceeded bit," +
            "MaxDryTimeReached bit," +
            "MaxWetTimeReached bit," +
            "MixAborted bit," +
            "SensorFault bit," +
            "MixerBladesWorn bit," +
            "CalibrationMix bit)";

        /// <summary>
        /// DDL for SystemParameters. WaterMode is declared the primary key, and FillDatasets keys
        /// the in-memory table on it too. The code in this class reads and writes only Rows[0], so
        /// the table serves as a single settings row whose key is the water mode value.
        /// SystemColumnCheck passes defaults for these columns on existing files, and Archiving is
        /// one column here that SetDefaultSystemParams does not assign.
        /// </summary>
        public static string CreateSysParamTable = "CREATE TABLE SystemParameters (WaterMode int PRIMARY KEY," +
            "MeterPulses float," +
            "MeterTimeout int," +
            "FineDelivery float," +
            "FineInflightWater float," +
            "CoarseInflightWater float," +
            "WaterValveOnTime float," +
            "WaterValveOffTime float," +
            "FineValveOnly bit," +
            "AveragingTime int," +
            "LanguageUsed int," +
            "SystemProportionalGain float," +
            "SystemIntegralGain float," +
            "SystemDerivativeGain float," +
            "SystemATInitialMixDev float," +
            "SystemATInitialMixTime float," +
            "SystemATPrewetMixDev float," +
            "SystemATPrewetMixTime float," +
            "SystemATDryDev float," +
            "SystemATDryMixTime float," +
            "SystemATWetDev float," +
            "SystemATWetMixTime float," +
            "RemoteRecipeMethod int," +
            "RS232Mode nvarchar(50)," +
            "CycleLoops int," +
            "RemoteSupportConnection nvarchar(255)," +
            "RemoteSupportTelephoneNumber nvarchar(50)," +
            "RemoteConnectionPublisher nvarchar(255)," +
            "RemoteConnectionSubscriber nvarchar(255)," +
            "EnableCursor bit," +
            "CementInAlarmEnable bit," +
            "WaterMeterFaultAlarmEnable bit," +
            "LeakingWaterValveAlarmEnable bit," +
            "NoWaterRequiredAlarmEnable bit," +
            "TooMuchWaterCalculatedAlarmEnable bit," +
            "MixTooWetAlarmEnable bit," +
            "MixTooDryAlarmEnable bit," +
            "WaterLimitExceededEnable bit," +
            "MaxDryMixTimeReachedEnable bit," +
            "MaxWetMixTimeReachedEnable bit," +
            "SensorFaultAlarmEnable bit," +
            "MixerBladesWornAlarmEnable bit," +
            "AnalogueIn1Config bit," +
            "AnalogueIn2Config bit," +
            "AnalogueOut1Config bit," +
            "AnalogueOut2Config bit," +
            "WeighScaleEmptyAVal int," +
            "WeighScaleFullAVal int," +
            "WeighScaleFullWeight int," +
            "MixerBladesWornValue int," +
            "MixerBladesWornTime int," +
            "AdmixMode int," +
            "SystemMaxTemp float," +
            "SystemMinTemp float," +
            "MaxMixLogs int," +
            "WaterTankFullType int," +
            "Archiving bit)";

        /// <summary>
        /// DDL for MixTrace, the sampled readings taken during a mix. MixLog_ID links a sample to
        /// MixLog.ID: the delete, archive and display methods select traces by it, and the value 0
        /// is treated as a trace that belongs to no log. For traces written without that link,
        /// AddMixLogIDToMixLogAndMixTrace matches them to a log by recipe number, batch number and
        /// a time window, and CreateSingleMixTrace selects them the same way.
        /// </summary>
        public static string CreateMixTraceTable = "CREATE TABLE MixTrace (ID int NOT NULL IDENTITY PRIMARY KEY," +
            "MixLog_ID int," +
            "RecipeNumber int," +
            "BatchNumber int," +
            "EntryTime datetime," +
            "SensorValue float," +
            "SensorValueModeF float," +
            "SensorValueModeA float," +
            "SensorValueModeV float," +
            "SensorValueModeE float," +
            "SensorValueModeI float," +
            "Action int," +
            "WaterAmount float)";
        /// <summary>
        /// DDL for UserAccounts. UserName is the primary key, so each name can appear only once in
        /// the file; FillDatasets and UserAccountsColumnCheck key the in-memory table on the same
        /// column, so a duplicate name also fails in memory when rows are added.
        /// </summary>
        public static string CreateUserAccounts = "CREATE TABLE UserAccounts(" +
            "UserName nvarchar(255) PRIMARY KEY," +
            "Password nvarchar(255)," +
            "AccessLevel int," +
            "UserID  int)";


        /// <summary>
        /// Creates the default recipe that is needed to use the HC06
        /// </summary>
        /// <param name="DatabasePath">File path to the database</param>
        /// <param name="DataSetToUpdate">Dataset to add the recipe to</param>
        /// <param name="LanguageToUse">Language that is being used</param>
        /// <param name="WaterMode">Which unit stleye the is being used</param>
        public static void CreateDefaultRecipe(string DatabasePath, DataSet DataSetToUpdate, Enums.Language LanguageToUse, Enums.WaterModeType WaterMode)
        {
            // Appends one recipe row with default values to the in-memory Recipes table and then
            // writes that table back to the file, all while holding the lock. The caller must
            // already have loaded Recipes into DataSetToUpdate, as FillDatasets does, because the
            // table is looked up by name and every existing RecipeNumber is cast straight to int,
            // which throws on a null or non-int value.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                int i;
                // Finds the highest RecipeNumber in use and adds one, so the new key cannot
                // collide with any loaded row. Example: numbers 1, 2 and 5 give maxrow 5 and the
                // new recipe 6; an empty table leaves maxrow at 0 and gives 1. Gaps left by
                // removed recipes are not reused.
                int maxrow = 0;
                for (i = 0; i < DataSetToUpdate.Tables["Recipes"].Rows.Count; i++)
                {
                    if ((int)DataSetToUpdate.Tables["Recipes"].Rows[i]["RecipeNumber"] > maxrow)
                    {
                        maxrow = (int)DataSetToUpdate.Tables["Recipes"].Rows[i]["RecipeNumber"];
                    }
                }
                maxrow = maxrow + 1;
    
                // NewRow returns a detached row that already has the table's columns; it joins the
                // table only at Rows.Add below, so none of the assignments in between are visible
                // in the table until then.
                DataRow NewRow= DataSetToUpdate.Tables["Recipes"].NewRow();
                NewRow["RecipeNumber"] = maxrow;
                NewRow["RecipeName"] = "";
                NewRow["RecipeDesc"] = "";
                NewRow["PrewetWater"] = 0.0f;
                // American settings store limits and temperature in converted units and record
                // which unit in UnitStoredAs: Metered 1, Weighed 2, Timed 3. For Metered and Timed
                // the 500 litre limits are converted to gallons, for Weighed to pounds, and the 20
                // °C setpoint is converted to Fahrenheit for all three. A WaterMode outside the
                // three cases sets neither limit nor UnitStoredAs, so those columns stay null in
                // the new row.
                if (LanguageToUse == Enums.Language.American)
                {
                    NewRow["TemperatureSetpoint"] = NumericConverter.ConvertCelciusToFahrenheit(20.0f);
                    switch (WaterMode)
                    {
                        case Enums.WaterModeType.Metered:
                            NewRow["PrewetWaterLimit"] = NumericConverter.ConvertLitresToGallons(500.0f);
                            NewRow["WaterLimit"] = NumericConverter.ConvertLitresToGallons(500.0f);
                            NewRow["UnitStoredAs"] = 1;
                            break;
                        case Enums.WaterModeType.Timed:
                            NewRow["PrewetWaterLimit"] = NumericConverter.ConvertLitresToGallons(500.0f);
                            NewRow["WaterLimit"] = NumericConverter.ConvertLitresToGallons(500.0f);
                            NewRow["UnitStoredAs"] = 3;
                            break;
                        case Enums.WaterModeType.Weighed:
                            NewRow["PrewetWaterLimit"] = NumericConverter.ConvertLitresToPounds(500.0f);
                            NewRow["WaterLimit"] = NumericConverter.ConvertLitresToPounds(500.0f);
                            NewRow["UnitStoredAs"] = 2;
                            break;
                    }               
                }
                else
                {
                    // Every other language keeps the metric figures as written: 500 for both water
                    // limits, 20 for the temperature setpoint, and UnitStoredAs 0.
                    NewRow["PrewetWaterLimit"] = 500;
                    NewRow["WaterLimit"] = 500;                  
                    NewRow["TemperatureSetpoint"] = 20;
                    NewRow["UnitStoredAs"] = 0;
                }
                // From here on the values are the same for every language; together with the
                // branch above, every column in the Recipes DDL receives a value, so a row built
                // for one of the three water modes has no null columns.
                NewRow["PresetWater"] = 0.0f;
                NewRow["PresetWaterLimit"] = 0;
                NewRow["MoistureTarget"] = 0;
                NewRow["WaterTrim"] = 0;
                NewRow["AdmixEnablePercentage"] = 0;
                NewRow["AdmixAmount"] = 0;
                NewRow["DryWeight"] = 0;
                NewRow["DryWeightCal"] = 0;
                NewRow["CementWeight"] = 0;
                NewRow["InitialMixTime"] = 0;
                NewRow["PrewetMixTime"] = 0;
                NewRow["MaxDryMixTime"] = 0;
                NewRow["MaxWetMixTime"] = 0;
                NewRow["MixExtensionEnable"] = false;
                NewRow["MixExtensionTime"] = 0;
                NewRow["CementTimeout"] = 0;
                // AveragingTime and the local auto-track times start at 10, while mix times,
                // limits for preset water and the admix settings start at 0 and the enable flags
                // start false.
                NewRow["AveragingTime"] = 10;
                NewRow["PrewetMode"] = false;
                NewRow["ATInitialEnable"] = false;
                NewRow["ATPrewetEnable"] = false;
                NewRow["ATDryEnable"] = false;
                NewRow["ATWetEnable"] = false;
                NewRow["LocalAutoTrackEnable"] = false;
                NewRow["LocalAutoTrackInitialMixTime"] = 10;
                NewRow["LocalAutoTrackPrewetMixTime"] = 10;
                NewRow["LocalAutoTrackWetMixTime"] = 10;
                NewRow["LocalAutoTrackWetMixTime"] = 10;
                NewRow["LocalAutoTrackDryMixTime"] = 10;
                NewRow["LocalAutoTrackWetMixTime"] = 10;
                // Prewet, both calibration ranges and the calculation all start with the same gain
                // and offset pair, so in a new recipe CreateDualMixTrace's linear conversion, gain
                // times raw reading plus offset, gives the same result whichever pair it picks.
                NewRow["PrewetMoistureOffset"] = -3.6463;
                NewRow["PrewetMoistureGain"] = 0.1818;
                NewRow["MoistureOffset1"] = -3.6463;
                NewRow["MoistureGain1"] = 0.1818;
                NewRow["MoistureOffset2"] = -3.6463;
                NewRow["MoistureGain2"] = 0.1818;
                NewRow["CalcGain"] = 0.1818;
                NewRow["CalcOffset"] = -3.6463;
                NewRow["UsePrewetValueForCalc"] = false;
                NewRow["LocalAutoLoopEnabled"] = false;
                NewRow["LocalProportionalGain"] = 5;
                NewRow["LocalIntegralGain"] = 0;
                NewRow["LocalDerivativeGain"] = 0;
                NewRow["ControlMethod"] = 0;
                NewRow["BatchCounter"] = 0;
                NewRow["TemperatureCoefficient"] = 0;
                NewRow["PresetType"] = false;
                // MoistureTarget was already set to 0 above; this later assignment is the one the
                // row keeps, so the new recipe is saved with 75.06.
                NewRow["MoistureTarget"] = 75.06;
                NewRow["PrewetTarget"] = 64.06;
                NewRow["SwitchCalPoint"] = 70;
                // DataRow lookup by column name falls back to a case-insensitive match when no
                // exact match exists, so the lower-case dev spelling in these four names still
                // reaches the ...MixDev columns of the schema.
                NewRow["LocalAutoTrackInitialMixdev"] = 1.1;
                NewRow["LocalAutoTrackPrewetMixdev"] = 1.1;
                NewRow["LocalAutoTrackWetMixdev"] = 1.1;
                NewRow["LocalAutoTrackDryMixdev"] = 1.1;
                NewRow["PlusTolerance"] = 2.75;
                NewRow["MinusTolerance"] = 2.75;
                NewRow["RecipeGain"] = 1;
                // RecipeUnscaledMode starts at -1 and CalibrationMixID at 0.
                // DeleteOldMixLogRecords counts recipes whose CalibrationMixID is not 0, so a new
                // recipe adds nothing to that count.
                NewRow["RecipeUnscaledMode"] = -1;
                NewRow["CalibrationMixID"] = 0;
                // Rows.Add appends, so the row at Count - 1 on the next line is the one just
                // added, and EndEdit commits any pending edit on it before the write.
                DataSetToUpdate.Tables["Recipes"].Rows.Add(NewRow);
                DataSetToUpdate.Tables["Recipes"].Rows[DataSetToUpdate.Tables["Recipes"].Rows.Count - 1].EndEdit();
                // DataSetToSqlCE.UpdateDatabase writes the whole Recipes table, so any other
                // unsaved changes in it are written together with the new row.
                DataSetToSqlCE.UpdateDatabase(DatabasePath, DataSetToUpdate, "Recipes", "Dalvevio");
            }
        }

        /// <summary>
        /// Set the default system parameters in the database
        /// </summary>
        /// <param name="DatabasePath">The path to the database</param>
        /// <param name="DataSetToUpdate">The dataset to add them too.</param>
        public static void SetDefaultSystemParams(string DatabasePath, DataSet DataSetToUpdate)
        {
            // Writes the default system settings into the first SystemParameters row, creating
            // that row when the table is empty, and then writes the table to the file. An existing
            // Rows[0] is overwritten in place, so every setting listed below replaces whatever
            // value it held; any rows after the first are not touched.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                DataRow NewRow;
                if (DataSetToUpdate.Tables["SystemParameters"].Rows.Count < 1)
                {
                    NewRow = DataSetToUpdate.Tables["SystemParameters"].NewRow();
                }
                else
                {
                    NewRow = DataSetToUpdate.Tables["SystemParameters"].Rows[0];
                }

                // WaterMode is the table's primary key, so on an existing row this assignment also
                // changes the row's key to 0.
                NewRow["WaterMode"] = 0;
                NewRow["MeterPulses"] = 1.0f;
                NewRow["MeterTimeout"] = 5;
                NewRow["FineDelivery"] = 10;
                NewRow["FineInflightWater"] = 0.0f;
                NewRow["CoarseInflightWater"] = 0.0f;
                NewRow["WaterValveOnTime"] = 0.5f;
                NewRow["WaterValveOffTime"] = 0.5f;
                NewRow["FineValveOnly"] = false;
                NewRow["AveragingTime"] = 5;
                NewRow["LanguageUsed"] = 0;
                NewRow["SystemProportionalGain"] = 5.0f;
                NewRow["SystemIntegralGain"] = 0.0f;
                NewRow["SystemDerivativeGain"] = 0.0f;
                NewRow["SystemATInitialMixDev"] = 0.1f;
                NewRow["SystemATInitialMixTime"] = 10;
                NewRow["SystemATPrewetMixDev"] = 0.1f;
                NewRow["SystemATPrewetMixTime"] = 10;
                NewRow["SystemATDryMixTime"] = 10;
                NewRow["SystemATDryDev"] = 0.1f;
                NewRow["SystemATDryMixTime"] = 10;
                NewRow["SystemATWetDev"] = 0.1f;
                NewRow["SystemATWetMixTime"] = 10;
                NewRow["RemoteRecipeMethod"] = 0;
                // The connection and remote-support strings are fixed defaults; SystemColumnCheck
                // passes the same values for these columns to ColumnCreate.
                NewRow["RS232Mode"] = "HC06";
                NewRow["CycleLoops"] = 1;
                NewRow["RemoteSupportConnection"] = "remote-support.example";
                NewRow["RemoteSupportTelephoneNumber"] = "+44 (0)1632 960 000";
                NewRow["RemoteConnectionPublisher"] = "localhost:7003";
                NewRow["RemoteConnectionSubscriber"] = "localhost:7004";
                // The cursor and all alarm enable flags start true, and the four analogue
                // configuration flags start false.
                NewRow["EnableCursor"] = true;
                NewRow["CementInAlarmEnable"] = true;
                NewRow["WaterMeterFaultAlarmEnable"] = true;
                NewRow["LeakingWaterValveAlarmEnable"] = true;
                NewRow["NoWaterRequiredAlarmEnable"] = true;
                NewRow["TooMuchWaterCalculatedAlarmEnable"] = true;
                NewRow["MixTooWetAlarmEnable"] = true;
                NewRow["MixTooDryAlarmEnable"] = true;
                NewRow["WaterLimitExceededEnable"] = true;
                NewRow["MaxDryMixTimeReachedEnable"] = true;
                NewRow["MaxWetMixTimeReachedEnable"] = true;
                NewRow["SensorFaultAlarmEnable"] = true;
                NewRow["MixerBladesWornAlarmEnable"] = true;
                NewRow["AnalogueIn1Config"] = false;
                NewRow["AnalogueIn2Config"] = false;
                NewRow["AnalogueOut1Config"] = false;
                NewRow["AnalogueOut2Config"] = false;
                NewRow["WeighScaleEmptyAVal"] = 0.0f;
                NewRow["WeighScaleFullAVal"] = 4095.0f;
                NewRow["WeighScaleFullWeight"] = 1000;
                NewRow["MixerBladesWornTime"] = 10;
                NewRow["MixerBladesWornValue"] = 10.0f;
                NewRow["AdmixMode"] = 3;
                NewRow["SystemMaxTemp"] =0.0f;
                NewRow["SystemMinTemp"] = 100.0f;
                NewRow["WaterTankFullType"] = 0;
                // MaxMixLogs 100 is the limit ArchiveOldMixLogRecords and DeleteOldMixLogRecords
                // read from Rows[0] when trimming MixLog. Archiving is not assigned anywhere in
                // this method, so a row created here keeps it null.
                NewRow["MaxMixLogs"] = 100;
                // The same emptiness test as above decides whether to add the row: only a newly
                // created row is added, because an existing Rows[0] already belongs to the table
                // and adding it a second time would throw.
                if (DataSetToUpdate.Tables["SystemParameters"].Rows.Count < 1)
                {
                    DataSetToUpdate.Tables["SystemParameters"].Rows.Add(NewRow);
                }
                DataSetToSqlCE.UpdateDatabase(DatabasePath, DataSetToUpdate, "SystemParameters", "Dalvevio");
            }
        }

        /// <summary>
        /// Fills a dataset with all the info from an sql server database.
        /// </summary>
        /// <param name="TableName">The table to fill the dataset with.</param>
        /// <param name="DataSetToFill">The DataSet to fill.</param>
        /// <param name="Path">The path to the database</param>
        /// <param name="Password">The password for the database</param>
        public static void FillDataSet(string TableName, string PrimaryKey, DataSet DataSetToFill, string Path, string Password)
        {
            // Loads one table from the file into DataSetToFill under TableName with SELECT *,
            // creating the table in the file first when that SELECT fails. When PrimaryKey is not
            // null, that column becomes the in-memory key; FillDatasets passes null for MixLog and
            // MixTrace when the file lacks their ID column, since no key can be set on a column
            // that does not exist.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                // Each call opens and disposes its own connection built by
                // SQLCETasks.CreateConnectionString from the given path and password.
                using (SqlCeConnection conn = new SqlCeConnection(SQLCETasks.CreateConnectionString(Path, Password)))
                {
                    // Open sits outside the try, so a file that cannot be opened throws to the
                    // caller instead of reaching the table-creating catch below.
                    conn.Open();
                    try
                    {
                        // Create a string that is the select statement that will return a list of record for the TableName we require
                        string selectAllRows = "SELECT * FROM " + TableName;

                        // Create a command object that will use the connection that we have created
                        using (SqlCeDataAdapter da = new SqlCeDataAdapter(selectAllRows, conn))
                        {
                            // Put the results into standing member dataTable
                            da.Fill(DataSetToFill, TableName);

                            // Fill adds into an existing table of this name rather than replacing
                            // it: once the table has a primary key, rows whose key matches are
                            // refreshed instead of duplicated, and rows that are no longer in the
                            // file are never removed. That is why callers such as
                            // DeleteAllMixTraceAndMixlogData clear a table before reloading it.
                            if (PrimaryKey != null)
                            {
                                // Set the primary key to be the
                                DataSetToFill.Tables[TableName].PrimaryKey = new DataColumn[] { DataSetToFill.Tables[TableName].Columns[PrimaryKey] };
                            }
                        }

                    }
                    catch
                    {
                        // If we get here then the database doesn't contain the table in question so we need to create it.
                        switch (TableName)
                        {
                            // Any exception from the first attempt lands in this catch, not only a
                            // missing table, and the matching CREATE TABLE runs. For a name
                            // outside these five cases nothing is created and the second Fill
                            // below fails again, its exception going to the caller; if the table
                            // existed and something else failed, the CREATE itself throws because
                            // the table is already there.
                            case "Recipes":
                                (new SqlCeCommand(CreateRecipesTable, conn)).ExecuteNonQuery();
                                break;
                            case "SystemParameters":
                                (new SqlCeCommand(CreateSysParamTable, conn)).ExecuteNonQuery();
                                break;
                            case "MixLog":
                                (new SqlCeCommand(CreateMixLogTable, conn)).ExecuteNonQuery();
                                break;
                            case "MixTrace":
                                (new SqlCeCommand(CreateMixTraceTable, conn)).ExecuteNonQuery();                                
                                break;
                            case "UserAccounts":
                                (new SqlCeCommand(CreateUserAccounts, conn)).ExecuteNonQuery();
                                break;
                        }
                        // Create a string that is the select statement that will return a list of record for the TableName we require
                        string selectAllRows = "SELECT * FROM " + TableName;

                        // Create a command object that will use the connection that we have created
                        using (SqlCeDataAdapter da = new SqlCeDataAdapter(selectAllRows, conn))
                        {
                            // Put the results into standing member dataTable
                            da.Fill(DataSetToFill, TableName);

                            // The retry repeats the same select and key setup against the newly
                            // created, empty table, so the DataSet gets the table's columns even
                            // though no rows come back.
                            if (PrimaryKey != null)
                            {
                                // Set the primary key to be the
                                DataSetToFill.Tables[TableName].PrimaryKey = new DataColumn[] { DataSetToFill.Tables[TableName].Columns[PrimaryKey] };
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fill the four required datasets for the application.
        /// </summary>
        /// <param name="DataSetToFill">Dataset to fill.</param>
        /// <param name="FileExisted">If the file already existed when it was loaded.</param>
        public static void FillDatasets(ref DataSet DataSetToFill, bool FileExisted, string Path, string Password)
        {
            // Reloads the whole DataSet from the file in a fixed order: Recipes, SystemParameters,
            // MixLog, MixTrace, UserAccounts. For a file that did not exist before, it then writes
            // the default settings and a default recipe, always with English and Metered, so a new
            // file starts with metric limits and UnitStoredAs 0.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                // DataSet.Clear empties the rows of every table but keeps their columns and keys,
                // so the Fill calls below start from empty tables instead of merging into rows
                // left from an earlier load.
                DataSetToFill.Clear();
                // Call the sub that fills a dataset for the recipes table
                FillDataSet("Recipes", "RecipeNumber", DataSetToFill, Path, Password);

                // Again call the sub with different parameters this time it is finling the system parameters dataset from the sys param table
                FillDataSet("SystemParameters", "WaterMode", DataSetToFill, Path, Password);

                //Check whether is an old database without the log entryID in.
                if (SQLCETasks.ColumnExists("MixLog", "ID", Path, Password))
                {
                    //Call the sub with parameters this time to fill a dataset with the required table of mix logs
                    FillDataSet("MixLog", "ID", DataSetToFill, Path, Password);

                    //Sets the new ID column to be Identity to avoid errors.
                    DataSetToFill.Tables["MixLog"].Columns["ID"].AutoIncrementSeed = DataSetToSqlCE.ReseedIdentityColumn("MixLog", Path, Password);
                    // With an ID column present, the in-memory ID column becomes auto-increment,
                    // seeded from the value DataSetToSqlCE.ReseedIdentityColumn returns, so rows
                    // added in memory get IDs counting up from that seed instead of duplicating
                    // loaded ones.
                    DataSetToFill.Tables["MixLog"].Columns["ID"].AutoIncrement = true;
                }
                else
                {
                    // No ID column in the file means no key can be set, so null is passed and
                    // FillDataSet leaves MixLog without a primary key and without auto-increment.
                    FillDataSet("MixLog", null, DataSetToFill, Path, Password);
                }
                //Check whether is an old database without the log entryID in.
                if (SQLCETasks.ColumnExists("MixTrace", "ID", Path, Password))
                {
                    // Call the sub with parameters this time to fill a dataset with the required table of mixtraces
                    FillDataSet("MixTrace", "ID", DataSetToFill, Path, Password);

                    //Sets the new ID column to be Identity to avoid errors.
                    DataSetToFill.Tables["MixTrace"].Columns["ID"].AutoIncrementSeed = DataSetToSqlCE.ReseedIdentityColumn("MixTrace", Path, Password);
                    DataSetToFill.Tables["MixTrace"].Columns["ID"].AutoIncrement = true;
                }
                else
                {
                    // Same choice for MixTrace: without its ID column the table is loaded unkeyed,
                    // and later Fill calls into it append rather than refresh.
                    FillDataSet("MixTrace", null, DataSetToFill, Path, Password);
                }
                // Call the sub with parameters this time to fill a dataset with the required table of user accounts
                FillDataSet("UserAccounts", "UserName", DataSetToFill, Path, Password);

                // Sort the mix logs by desceding, so that the most recent is on top.
                DataSetToFill.Tables["MixLog"].DefaultView.Sort = "EntryTime DESC";

                // If the file didn't exist then we will set the defaults
                if (!FileExisted)
                {
                    // Sets the default system parameters
                    SetDefaultSystemParams(Path, DataSetToFill);

                    // Sets the default recipe
                    CreateDefaultRecipe(Path, DataSetToFill, Enums.Language.English, Enums.WaterModeType.Metered);
                }
            }
        }

        /// <summary>
        /// Creates a sql server compact database containing all the tables the application needs.
        /// </summary>
        public static string CreateDatabase(string Path,string Password)
        {
            // Create the database.
            SqlCeEngine db = new SqlCeEngine(SQLCETasks.CreateConnectionString(Path, Password));
            // Creates a new database file at Path with the five tables, one CREATE TABLE statement
            // each, run over a single connection. The method takes no lock itself; OpenDataBase
            // and ArchiveOldMixLogRecords call it while they hold databaseLock.
            db.CreateDatabase();
            // Create the connection string that we will connect to the database on
            string connectionString = SQLCETasks.CreateConnectionString(Path, Password);

            // Open a new connection to the database using the conectionString defined above.
            using (SqlCeConnection conn = new SqlCeConnection(connectionString))
            {
                // The CREATE statements run one after another with no transaction, so if one
                // throws, the file keeps only the tables created before it; FillDataSet creates
                // any missing one on a later load.
                conn.Open();

                // Create the tables
                (new SqlCeCommand(CreateRecipesTable, conn)).ExecuteNonQuery();
                (new SqlCeCommand(CreateSysParamTable, conn)).ExecuteNonQuery();
                (new SqlCeCommand(CreateMixLogTable, conn)).ExecuteNonQuery();
                (new SqlCeCommand(CreateMixTraceTable, conn)).ExecuteNonQuery();
                (new SqlCeCommand(CreateUserAccounts, conn)).ExecuteNonQuery();
            }
            // Returns the same Path it was given, which lets ArchiveOldMixLogRecords assign the
            // new archive's path to fullpath in one step.
            return Path;
        }


        /// <summary>
        /// Method to open database file and fill the data retrieved into a DataSet table returned to the caller
        /// </summary>
        /// <param name="DataSetToFill"></param>
        public static void OpenDataBase(DataSet DataSetToFill,string Path)
        {
            // Create the boolean indicator to determine whether the file exists already
            bool FileExisted=true;
            // Opens the file at Path for use. A missing file is created with all five tables; an
            // existing one is verified and repaired when verification fails; then FillDatasets
            // loads every table. FileExisted stays true unless the file was created here, and only
            // in that case does FillDatasets write default settings and a default recipe.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                //check whether .sdf file exists
                if (!File.Exists(Path))
                {
                    // If it doesn't then indiacate this and create the database with the required tables
                    FileExisted = false;
                    CreateDatabase(Path, "Dalvevio");
                }
                //checks whether the database has been corrupted somehow and fixes it if it has.
                else
                {
                    using (SqlCeEngine engine = new SqlCeEngine(SQLCETasks.CreateConnectionString(Path, "Dalvevio")))
                    {
                        // Verify runs only for a file that already existed, and a failed check
                        // leads to Repair before FillDatasets reads any table, all inside the lock
                        // so no other locked method reads the file in between.
                        if (!(engine.Verify()))
                        { 
                            engine.Repair(null, RepairOption.RecoverCorruptedRows); 
                        }
                    }
                }
                // Call the sub that fils all the datasets in dataset.
                FillDatasets(ref DataSetToFill, FileExisted,Path,"Dalvevio");
            }
        }

        /// <summary>
        /// Passes each SystemParameters column with its default value, and for strings a length, to
        /// DataSetToSqlCE.ColumnCreate, then writes the table back and reloads it keyed on
        /// WaterMode. The defaults are the values SetDefaultSystemParams writes for a new file,
        /// plus Archiving, which defaults to true here.
        /// </summary>
        public static void SystemColumnCheck(DataSet DataSetToCheck, string FileName)
        {
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WaterMode", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MeterPulses", 1.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MeterTimeout", 5, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "FineDelivery", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "FineInflightWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "CoarseInflightWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WaterValveOnTime", 0.5f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WaterValveOffTime", 0.5f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "FineValveOnly", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "AveragingTime", 5, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "LanguageUsed", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemProportionalGain", 5.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemIntegralGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemDerivativeGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATInitialMixDev", 0.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATInitialMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATPrewetMixDev", 0.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATPrewetMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATDryDev", 0.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATDryMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATWetDev", 0.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemATWetMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "RemoteRecipeMethod", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "CycleLoops", 1, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "RemoteSupportConnection", "remote-support.example", 255, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "RemoteSupportTelephoneNumber", "+44 (0)1632 960 000", 50, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "RemoteConnectionPublisher", "localhost:7003", 255, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "RemoteConnectionSubscriber", "localhost:7004", 255, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "EnableCursor", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "CementInAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WaterMeterFaultAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "LeakingWaterValveAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "NoWaterRequiredAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "TooMuchWaterCalculatedAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MixTooWetAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MixTooDryAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WaterLimitExceededEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MaxDryMixTimeReachedEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MaxWetMixTimeReachedEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SensorFaultAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MixerBladesWornAlarmEnable", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "AnalogueIn1Config", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "AnalogueIn2Config", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "AnalogueOut1Config", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "AnalogueOut2Config", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WeighScaleEmptyAVal", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WeighScaleFullAVal", 4095.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WeighScaleFullWeight", 1000, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MixerBladesWornValue", 10.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MixerBladesWornTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "AdmixMode", 3, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemMaxTemp",0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "SystemMinTemp", 100.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "RS232Mode","HC06", 255, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "MaxMixLogs", 100.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "Archiving", true, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("SystemParameters", "WaterTankFullType", 0, DataSetToCheck, FileName, "Dalvevio");

                // The write comes before the reload so that the reload reads whatever ColumnCreate
                // and any pending edits left in the file; because the table is already keyed on
                // WaterMode, Fill refreshes the existing settings row instead of adding a second
                // one.
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToCheck, "SystemParameters", "Dalvevio");
                FillDataSet("SystemParameters", "WaterMode", DataSetToCheck, FileName, "Dalvevio");
            }
        }

        /// <summary>
        /// Checks whether the mix log table in the passed in dataset already has the ID column
        /// </summary>
        /// <param name="DataSetToCheck">Dataset containing the database</param>
        /// <param name="FileName">File name associated with the dataset passed in</param>
        /// <returns>TRUE if MixLog Entry ID has already been added, FALSE if hasnt.</returns>
        public static bool MixLogIDCheck(DataSet DataSetToCheck, string FileName)
        {
            // Looks only at the in-memory MixLog table, not at the file; the other methods use
            // SQLCETasks.ColumnExists to ask the file. A DataSet that has no MixLog table throws
            // here rather than returning false.
            if (DataSetToCheck.Tables["MixLog"].Columns.Contains("ID"))
                return true;
            else return false;

        }
        /// <summary>
        /// Method to insert a copy of a data row, including its ID, into the given table of the passed database
        /// </summary>
        /// <param name="FileName">File name of the database to add the record to</param>
        /// <param name="TableName">Table to add the record to</param>
        /// <param name="NewRow">Row to add</param>
        public static void AddRecordToDatabaseWithID(string FileName, string TableName, DataRow NewRow)
        {
            // Inserts one DataRow, with all its columns including any ID, into TableName of the
            // database file FileName. ArchiveOldMixLogRecords uses it to copy recipes, settings,
            // users, logs and traces into an archive file, so the target table needs a column for
            // each column of the row's table. The method takes no lock of its own and opens a new
            // connection per row.
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
            {
                con.Open();

                // Allows the inital table add to add the originally assigned ID, which thereafter becomes read only.
                SqlCeCommand cmd = new SqlCeCommand();
                // IDENTITY_INSERT is switched on only when the row's table has an ID column; of
                // the five schemas here only MixLog and MixTrace have one, so Recipes,
                // SystemParameters and UserAccounts rows go in as plain inserts.
                if (NewRow.Table.Columns.Contains("ID"))
                {
                    cmd = new SqlCeCommand("SET IDENTITY_INSERT " + TableName + " ON", con);
                    cmd.ExecuteNonQuery();
                }

                // The statement is built from the column names in table order. Example: a table
                // with columns ID, A and B gives INSERT INTO T (ID, A, B) Values(@ID, @A, @B);
                // counting up to count is how the last name in each list is written without the
                // trailing comma.
                string cmdText = "INSERT INTO " + TableName + " (";

                // Retrieve the amount of indivdual columns and build up the text to add the csv lines into the database.
                int count = NewRow.Table.Columns.Count;
                int currentColumn = 0;
                foreach (DataColumn column in NewRow.Table.Columns)
                {
                    currentColumn++;
                    if (currentColumn == count)
                    {
                        // If we get to the last one then remove the ,
                        cmdText = cmdText + column.ColumnName;
                    }
                    else
                    {
                        // Add the column name.
                        cmdText = cmdText + column.ColumnName + ", ";
                    }

                }
                cmdText = cmdText + ") Values(";

                // Retrieve the amount of indivdual columns and build up the text to add the csv lines into the database.
                currentColumn = 0;
                foreach (DataColumn column in NewRow.Table.Columns)
                {
                    currentColumn++;
                    if (currentColumn == count)
                    {
                        // If we get to the last one then remove the ,
                        cmdText = cmdText + "@" + column.ColumnName;
                    }
                    else
                    {
                        // Add the column name.
                        cmdText = cmdText + "@" + column.ColumnName + ", ";
                    }
                }
                cmdText = cmdText + ")";

                // Execute the dml statement
                cmd = new System.Data.SqlServerCe.SqlCeCommand(cmdText, con);

                // Each parameter is named after its column and takes the row's current value, so
                // values are matched to the placeholders by name.
                foreach (DataColumn column in NewRow.Table.Columns)
                {

                    cmd.Parameters.Add(new SqlCeParameter(column.ColumnName, NewRow[column.ColumnName]));

                }
                cmd.ExecuteNonQuery();

                // Switched off again on the same connection after the insert. If the INSERT
                // throws, this step is skipped and the exception reaches the caller;
                // ArchiveOldMixLogRecords catches it and leaves the row in place.
                if (NewRow.Table.Columns.Contains("ID"))
                {
                    cmd = new SqlCeCommand("SET IDENTITY_INSERT " + TableName + " OFF", con);
                    cmd.ExecuteNonQuery();
                }

            }
        }

        public static void AddMixTraceToDatabaseWithID(string FileName, DataRow NewRow)
        {
            // Inserts one MixTrace row into the file keeping its own ID, by wrapping a fixed
            // INSERT of all thirteen columns in IDENTITY_INSERT ON and OFF. Every value is cast
            // straight to its .NET type, so a null (DBNull) or a value of another type, such as a
            // float column held as single, throws InvalidCastException before the INSERT runs.
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
            {
                con.Open();

                // Allows the inital table add to add the originally assigned ID, which thereafter becomes read only.
                SqlCeCommand cmd = new SqlCeCommand("SET IDENTITY_INSERT MixTrace ON", con);
                cmd.ExecuteNonQuery();


                // Execute the dml statement
                cmd = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO MixTrace (ID,MixLog_ID,RecipeNumber,BatchNumber,EntryTime,SensorValue,SensorValueModeF,SensorValueModeA,SensorValueModeV,SensorValueModeE,SensorValueModeI,Action,WaterAmount) Values(@ID,@MixLog_ID,@RecipeNumber,@BatchNumber,@EntryTime,@SensorValue,@SensorValueModeF,@SensorValueModeA,@SensorValueModeV,@SensorValueModeE,@SensorValueModeI,@Action,@WaterAmount)", con);
                cmd.Parameters.Add(new SqlCeParameter("ID", (int)NewRow["ID"]));
                cmd.Parameters.Add(new SqlCeParameter("MixLog_ID",(int)NewRow["MixLog_ID"]));
                cmd.Parameters.Add(new SqlCeParameter("RecipeNumber", (int)NewRow["RecipeNumber"]));
                cmd.Parameters.Add(new SqlCeParameter("BatchNumber", (int)NewRow["BatchNumber"]));
                cmd.Parameters.Add(new SqlCeParameter("EntryTime", (DateTime)NewRow["EntryTime"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorValue", (double)NewRow["SensorValue"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorValueModeF", (double)NewRow["SensorValueModeF"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorValueModeA", (double)NewRow["SensorValueModeA"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorValueModeV", (double)NewRow["SensorValueModeV"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorValueModeE", (double)NewRow["SensorValueModeE"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorValueModeI", (double)NewRow["SensorValueModeI"]));
                cmd.Parameters.Add(new SqlCeParameter("Action", (int)NewRow["Action"]));
                cmd.Parameters.Add(new SqlCeParameter("WaterAmount", (double)NewRow["WaterAmount"]));
                cmd.ExecuteNonQuery();

                cmd = new SqlCeCommand("SET IDENTITY_INSERT MixTrace OFF", con);
                cmd.ExecuteNonQuery();

            }
        }



        public static void AddMixLogToDatabaseWithID(string FileName, DataRow NewRow)
        {
            // Same pattern as AddMixTraceToDatabaseWithID for a MixLog row: IDENTITY_INSERT on,
            // one INSERT naming every MixLog column with the row's own ID, then IDENTITY_INSERT
            // off. Integer, date, string and bit columns are cast directly and throw on DBNull.
            // Float columns go through Convert.ToSingle, which accepts any numeric type but also
            // throws on DBNull, and narrows each value to single precision before it is stored.
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
            {
                con.Open();

                // Allows the inital table add to add the originally assigned ID, which thereafter becomes read only.
                SqlCeCommand cmd = new SqlCeCommand("SET IDENTITY_INSERT MixLog ON", con);
                cmd.ExecuteNonQuery();

                // Execute the dml statement
                cmd = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO MixLog (ID, EntryTime,RecipeNumber,BatchNumber,PrewetControlMethod,ControlMethod,AutoTrackInitial,AutoTrackPrewet,AutoTrackDry,AutoTrackWet,PrewetMixValue,PrewetMixValueModeF,PrewetMixValueModeA,PrewetMixValueModeV,PrewetMixValueModeE,PrewetMixValueModeI,PrewetMixDeviation,PrewetMixDeviationModeF,PrewetMixDeviationModeA,PrewetMixDeviationModeV,PrewetMixDeviationModeE,PrewetMixDeviationModeI,InitialMixValue,InitialMixValueModeF,InitialMixValueModeA,InitialMixValueModeV,InitialMixValueModeE,InitialMixValueModeI,InitialMixDeviation,InitialMixDeviationModeF,InitialMixDeviationModeA,InitialMixDeviationModeV,InitialMixDeviationModeE,InitialMixDeviationModeI,DryMixValue,DryMixValueModeF,DryMixValueModeA,DryMixValueModeV,DryMixValueModeE,DryMixValueModeI,DryMixDeviation,DryMixDeviationModeF,DryMixDeviationModeA,DryMixDeviationModeV,DryMixDeviationModeE,DryMixDeviationModeI,PrewetTargetValue,TargetValue,WetMixValue,WetMixValueModeF,WetMixValueModeA,WetMixValueModeV,WetMixValueModeE,WetMixValueModeI,WetMixDeviation,WetMixDeviationModeF,WetMixDeviationModeA,WetMixDeviationModeV,WetMixDeviationModeE,WetMixDeviationModeI,RecipeMode,PrewetWater,MainWater,CalculatedWater,AutomaticTrim,ManualTrim,AdditionError,TotalWater,WCRatio,InitialMixTime,PrewetMixTime,DryMixTime,WetMixTime,WaterAdditionTime,TotalTime,DryWeight,CementWeight,MixTemperature,PrewetMoistureGain,PrewetMoistureOffset,MoistureGain1,MoistureOffset1,MoistureGain2,MoistureOffset2,CalcGain,CalcOffset,ProportionalGain,IntegralGain,DerivativeGain,PresetType,AdmixEnablePercentage,SwitchCalPoint,CementInError,WaterMeterFault,LeakingWaterValve,WaitingForWaterTankToFill,NoWaterRequired,TooMuchWaterCalculated,PrewetTargetNotReached,MixTooWetRejected,MixTooDryRejected,MixTooWetAccepted,MixTooDryAccepted,WaterLimitExceeded,MaxDryTimeReached,MaxWetTimeReached,MixAborted,SensorFault,MixerBladesWorn,CalibrationMix) Values(@ID,@EntryTime,@RecipeNumber,@BatchNumber,@PrewetControlMethod,@ControlMethod,@AutoTrackInitial,@AutoTrackPrewet,@AutoTrackDry,@AutoTrackWet,@PrewetMixValue,@PrewetMixValueModeF,@PrewetMixValueModeA,@PrewetMixValueModeV,@PrewetMixValueModeE,@PrewetMixValueModeI,@PrewetMixDeviation,@PrewetMixDeviationModeF,@PrewetMixDeviationModeA,@PrewetMixDeviationModeV,@PrewetMixDeviationModeE,@PrewetMixDeviationModeI,@InitialMixValue,@InitialMixValueModeF,@InitialMixValueModeA,@InitialMixValueModeV,@InitialMixValueModeE,@InitialMixValueModeI,@InitialMixDeviation,@InitialMixDeviationModeF,@InitialMixDeviationModeA,@InitialMixDeviationModeV,@InitialMixDeviationModeE,@InitialMixDeviationModeI,@DryMixValue,@DryMixValueModeF,@DryMixValueModeA,@DryMixValueModeV,@DryMixValueModeE,@DryMixValueModeI,@DryMixDeviation,@DryMixDeviationModeF,@DryMixDeviationModeA,@DryMixDeviationModeV,@DryMixDeviationModeE,@DryMixDeviationModeI,@PrewetTargetValue,@TargetValue,@WetMixValue,@WetMixValueModeF,@WetMixValueModeA,@WetMixValueModeV,@WetMixValueModeE,@WetMixValueModeI,@WetMixDeviation,@WetMixDeviationModeF,@WetMixDeviationModeA,@WetMixDeviationModeV,@WetMixDeviationModeE,@WetMixDeviationModeI,@RecipeMode,@PrewetWater,@MainWater,@CalculatedWater,@AutomaticTrim,@ManualTrim,@AdditionError,@TotalWater,@WCRatio,@InitialMixTime,@PrewetMixTime,@DryMixTime,@WetMixTime,@WaterAdditionTime,@TotalTime,@DryWeight,@CementWeight,@MixTemperature,@PrewetMoistureGain,@PrewetMoistureOffset,@MoistureGain1,@MoistureOffset1,@MoistureGain2,@MoistureOffset2,@CalcGain,@CalcOffset,@ProportionalGain,@IntegralGain,@DerivativeGain,@PresetType,@AdmixEnablePercentage,@SwitchCalPoint,@CementInError,@WaterMeterFault,@LeakingWaterValve,@WaitingForWaterTankToFill,@NoWaterRequired,@TooMuchWaterCalculated,@PrewetTargetNotReached,@MixTooWetRejected,@MixTooDryRejected,@MixTooWetAccepted,@MixTooDryAccepted,@WaterLimitExceeded,@MaxDryTimeReached,@MaxWetTimeReached,@MixAborted,@SensorFault,@MixerBladesWorn,@CalibrationMix)", con);
                cmd.Parameters.Add(new SqlCeParameter("ID",(int)NewRow["ID"]));
                cmd.Parameters.Add(new SqlCeParameter("EntryTime",(DateTime)NewRow["EntryTime"]));
                cmd.Parameters.Add(new SqlCeParameter("RecipeNumber", (int)NewRow["RecipeNumber"]));
                cmd.Parameters.Add(new SqlCeParameter("BatchNumber",(int)NewRow["BatchNumber"]));
                cmd.Parameters.Add(new SqlCeParameter("PrewetControlMethod", (string)NewRow["PrewetControlMethod"]));
                cmd.Parameters.Add(new SqlCeParameter("ControlMethod",(string)NewRow["ControlMethod"]));
                cmd.Parameters.Add(new SqlCeParameter("AutoTrackInitial",(bool)NewRow["AutoTrackInitial"]));
                cmd.Parameters.Add(new SqlCeParameter("AutoTrackPrewet",(bool)NewRow["AutoTrackPrewet"]));
                cmd.Parameters.Add(new SqlCeParameter("AutoTrackDry",(bool)NewRow["AutoTrackDry"]));
                cmd.Parameters.Add(new SqlCeParameter("AutoTrackWet",(bool)NewRow["AutoTrackWet"]));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixValue", Convert.ToSingle(NewRow["PrewetMixValue"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeF", Convert.ToSingle(NewRow["PrewetMixValueModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeA", Convert.ToSingle(NewRow["PrewetMixValueModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeV", Convert.ToSingle(NewRow["PrewetMixValueModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeE", Convert.ToSingle(NewRow["PrewetMixValueModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeI", Convert.ToSingle(NewRow["PrewetMixValueModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviation", Convert.ToSingle(NewRow["PrewetMixDeviation"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeF", Convert.ToSingle(NewRow["PrewetMixDeviationModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeA", Convert.ToSingle(NewRow["PrewetMixDeviationModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeV", Convert.ToSingle(NewRow["PrewetMixDeviationModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeE", Convert.ToSingle(NewRow["PrewetMixDeviationModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeI", Convert.ToSingle(NewRow["PrewetMixDeviationModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixValue", Convert.ToSingle(NewRow["InitialMixValue"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeF", Convert.ToSingle(NewRow["InitialMixValueModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeA", Convert.ToSingle(NewRow["InitialMixValueModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeV", Convert.ToSingle(NewRow["InitialMixValueModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeE", Convert.ToSingle(NewRow["InitialMixValueModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeI", Convert.ToSingle(NewRow["InitialMixValueModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviation", Convert.ToSingle(NewRow["InitialMixDeviation"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeF", Convert.ToSingle(NewRow["InitialMixDeviationModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeA", Convert.ToSingle(NewRow["InitialMixDeviationModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeV", Convert.ToSingle(NewRow["InitialMixDeviationModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeE", Convert.ToSingle(NewRow["InitialMixDeviationModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeI", Convert.ToSingle(NewRow["InitialMixDeviationModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixValue", Convert.ToSingle(NewRow["DryMixValue"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeF", Convert.ToSingle(NewRow["DryMixValueModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeA", Convert.ToSingle(NewRow["DryMixValueModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeV", Convert.ToSingle(NewRow["DryMixValueModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeE", Convert.ToSingle(NewRow["DryMixValueModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeI", Convert.ToSingle(NewRow["DryMixValueModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixDeviation", Convert.ToSingle(NewRow["DryMixDeviation"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeF", Convert.ToSingle(NewRow["DryMixDeviationModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeA", Convert.ToSingle(NewRow["DryMixDeviationModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeV", Convert.ToSingle(NewRow["DryMixDeviationModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeE", Convert.ToSingle(NewRow["DryMixDeviationModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeI", Convert.ToSingle(NewRow["DryMixDeviationModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetTargetValue", Convert.ToSingle(NewRow["PrewetTargetValue"])));
                cmd.Parameters.Add(new SqlCeParameter("TargetValue", Convert.ToSingle(NewRow["TargetValue"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixValue", Convert.ToSingle(NewRow["WetMixValue"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeF", Convert.ToSingle(NewRow["WetMixValueModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeA", Convert.ToSingle(NewRow["WetMixValueModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeV", Convert.ToSingle(NewRow["WetMixValueModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeE", Convert.ToSingle(NewRow["WetMixValueModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeI", Convert.ToSingle(NewRow["WetMixValueModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixDeviation", Convert.ToSingle(NewRow["WetMixDeviation"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeF", Convert.ToSingle(NewRow["WetMixDeviationModeF"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeA", Convert.ToSingle(NewRow["WetMixDeviationModeA"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeV", Convert.ToSingle(NewRow["WetMixDeviationModeV"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeE", Convert.ToSingle(NewRow["WetMixDeviationModeE"])));
                cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeI", Convert.ToSingle(NewRow["WetMixDeviationModeI"])));
                cmd.Parameters.Add(new SqlCeParameter("RecipeMode", (string)NewRow["RecipeMode"]));
                cmd.Parameters.Add(new SqlCeParameter("PrewetWater", Convert.ToSingle(NewRow["PrewetWater"])));
                cmd.Parameters.Add(new SqlCeParameter("MainWater", Convert.ToSingle(NewRow["MainWater"])));
                cmd.Parameters.Add(new SqlCeParameter("CalculatedWater", Convert.ToSingle(NewRow["CalculatedWater"])));
                cmd.Parameters.Add(new SqlCeParameter("AutomaticTrim", Convert.ToSingle(NewRow["AutomaticTrim"])));
                cmd.Parameters.Add(new SqlCeParameter("ManualTrim", Convert.ToSingle(NewRow["ManualTrim"])));
                cmd.Parameters.Add(new SqlCeParameter("AdditionError", Convert.ToSingle(NewRow["AdditionError"])));
                cmd.Parameters.Add(new SqlCeParameter("TotalWater", Convert.ToSingle(NewRow["TotalWater"])));
                cmd.Parameters.Add(new SqlCeParameter("WCRatio", Convert.ToSingle(NewRow["WCRatio"])));
                cmd.Parameters.Add(new SqlCeParameter("InitialMixTime",(int)NewRow["InitialMixTime"]));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMixTime",(int)NewRow["PrewetMixTime"]));
                cmd.Parameters.Add(new SqlCeParameter("DryMixTime",(int)NewRow["DryMixTime"]));
                cmd.Parameters.Add(new SqlCeParameter("WetMixTime",(int)NewRow["WetMixTime"]));
                cmd.Parameters.Add(new SqlCeParameter("WaterAdditionTime", (int)NewRow["WaterAdditionTime"]));
                cmd.Parameters.Add(new SqlCeParameter("TotalTime",(int)NewRow["TotalTime"]));
                cmd.Parameters.Add(new SqlCeParameter("DryWeight", Convert.ToSingle(NewRow["DryWeight"])));
                cmd.Parameters.Add(new SqlCeParameter("CementWeight", Convert.ToSingle(NewRow["CementWeight"])));
                cmd.Parameters.Add(new SqlCeParameter("MixTemperature", Convert.ToSingle(NewRow["MixTemperature"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMoistureGain", Convert.ToSingle(NewRow["PrewetMoistureGain"])));
                cmd.Parameters.Add(new SqlCeParameter("PrewetMoistureOffset", Convert.ToSingle(NewRow["PrewetMoistureOffset"])));
                cmd.Parameters.Add(new SqlCeParameter("MoistureGain1", Convert.ToSingle(NewRow["MoistureGain1"])));
                cmd.Parameters.Add(new SqlCeParameter("MoistureOffset1", Convert.ToSingle(NewRow["MoistureOffset1"])));
                cmd.Parameters.Add(new SqlCeParameter("MoistureGain2", Convert.ToSingle(NewRow["MoistureGain2"])));
                cmd.Parameters.Add(new SqlCeParameter("MoistureOffset2", Convert.ToSingle(NewRow["MoistureOffset2"])));
                cmd.Parameters.Add(new SqlCeParameter("CalcGain", Convert.ToSingle(NewRow["CalcGain"])));
                cmd.Parameters.Add(new SqlCeParameter("CalcOffset", Convert.ToSingle(NewRow["CalcOffset"])));
                cmd.Parameters.Add(new SqlCeParameter("ProportionalGain", Convert.ToSingle(NewRow["ProportionalGain"])));
                cmd.Parameters.Add(new SqlCeParameter("IntegralGain", Convert.ToSingle(NewRow["IntegralGain"])));
                cmd.Parameters.Add(new SqlCeParameter("DerivativeGain", Convert.ToSingle(NewRow["DerivativeGain"])));
                cmd.Parameters.Add(new SqlCeParameter("PresetType", (bool)NewRow["PresetType"]));
                cmd.Parameters.Add(new SqlCeParameter("AdmixEnablePercentage", Convert.ToSingle(NewRow["AdmixEnablePercentage"])));
                cmd.Parameters.Add(new SqlCeParameter("SwitchCalPoint", Convert.ToSingle(NewRow["SwitchCalPoint"])));
                cmd.Parameters.Add(new SqlCeParameter("CementInError",(bool)NewRow["CementInError"]));
                cmd.Parameters.Add(new SqlCeParameter("WaterMeterFault", (bool)NewRow["WaterMeterFault"]));
                cmd.Parameters.Add(new SqlCeParameter("LeakingWaterValve", (bool)NewRow["LeakingWaterValve"]));
                cmd.Parameters.Add(new SqlCeParameter("WaitingForWaterTankToFill", (bool)NewRow["WaitingForWaterTankToFill"]));
                cmd.Parameters.Add(new SqlCeParameter("NoWaterRequired", (bool)NewRow["NoWaterRequired"]));
                cmd.Parameters.Add(new SqlCeParameter("TooMuchWaterCalculated", (bool)NewRow["TooMuchWaterCalculated"]));
                cmd.Parameters.Add(new SqlCeParameter("PrewetTargetNotReached", (bool)NewRow["PrewetTargetNotReached"]));
                cmd.Parameters.Add(new SqlCeParameter("MixTooWetRejected", (bool)NewRow["MixTooWetRejected"]));
                cmd.Parameters.Add(new SqlCeParameter("MixTooDryRejected", (bool)NewRow["MixTooDryRejected"]));
                cmd.Parameters.Add(new SqlCeParameter("MixTooWetAccepted", (bool)NewRow["MixTooWetAccepted"]));
                cmd.Parameters.Add(new SqlCeParameter("MixTooDryAccepted", (bool)NewRow["MixTooDryAccepted"]));
                cmd.Parameters.Add(new SqlCeParameter("WaterLimitExceeded", (bool)NewRow["WaterLimitExceeded"]));
                cmd.Parameters.Add(new SqlCeParameter("MaxDryTimeReached", (bool)NewRow["MaxDryTimeReached"]));
                cmd.Parameters.Add(new SqlCeParameter("MaxWetTimeReached", (bool)NewRow["MaxWetTimeReached"]));
                cmd.Parameters.Add(new SqlCeParameter("MixAborted", (bool)NewRow["MixAborted"]));
                cmd.Parameters.Add(new SqlCeParameter("SensorFault", (bool)NewRow["SensorFault"]));
                cmd.Parameters.Add(new SqlCeParameter("MixerBladesWorn", (bool)NewRow["MixerBladesWorn"]));
                cmd.Parameters.Add(new SqlCeParameter("CalibrationMix", (bool)NewRow["CalibrationMix"]));

                cmd.ExecuteNonQuery();

                cmd = new SqlCeCommand("SET IDENTITY_INSERT MixLog OFF", con);
                cmd.ExecuteNonQuery();

            }
        }

        /// <summary>
        /// For every row in the mix log, will delete the original log in the database and add one with a new unique ID.
        /// </summary>
        /// <param name="DataSetToCheck"></param>
        /// <param name="FileName"></param>
        public static void AddMixLogIDToMixLogAndMixTrace(DataSet DataSetToCheck, string FileName)
        {
            // Rebuilds a MixLog that has no ID column. The in-memory table gets an ID column, the
            // file's MixLog is dropped and recreated from CreateMixLogTable, every in-memory row
            // is inserted again so the database assigns identity IDs, and the table is reloaded
            // keyed on ID. Each reloaded log then stamps its ID onto the MixTrace rows in its time
            // window, and traces nobody claims are deleted from the file. Once DROP TABLE has run,
            // the in-memory rows are the only copy, so an insert that throws part way leaves the
            // rows not yet written only in memory.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {

                // AddIDColumn changes only the DataSet; the INSERT below leaves ID out, so the
                // recreated identity column numbers the rows in the order they are inserted.
                DataSetToSqlCE.AddIDColumn(DataSetToCheck, "MixLog", "ID");

                using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
                {
                    con.Open();
                    System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("DROP TABLE MixLog", con);
                    cmd.ExecuteNonQuery();

                    cmd = new System.Data.SqlServerCe.SqlCeCommand(CreateMixLogTable, con);
                    cmd.ExecuteNonQuery();

                    // Go through the dataset and add it into the database manually for each line.



                    foreach (DataRow dr in DataSetToCheck.Tables["MixLog"].Rows)
                    {

                        // Every listed column needs a non-null value in each row, since the casts
                        // and Convert.ToSingle throw on DBNull.
                        DateTime entryTime = (DateTime)dr["EntryTime"];

                        cmd = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO MixLog (EntryTime,RecipeNumber,BatchNumber,PrewetControlMethod,ControlMethod,AutoTrackInitial,AutoTrackPrewet,AutoTrackDry,AutoTrackWet,PrewetMixValue,PrewetMixValueModeF,PrewetMixValueModeA,PrewetMixValueModeV,PrewetMixValueModeE,PrewetMixValueModeI,PrewetMixDeviation,PrewetMixDeviationModeF,PrewetMixDeviationModeA,PrewetMixDeviationModeV,PrewetMixDeviationModeE,PrewetMixDeviationModeI,InitialMixValue,InitialMixValueModeF,InitialMixValueModeA,InitialMixValueModeV,InitialMixValueModeE,InitialMixValueModeI,InitialMixDeviation,InitialMixDeviationModeF,InitialMixDeviationModeA,InitialMixDeviationModeV,InitialMixDeviationModeE,InitialMixDeviationModeI,DryMixValue,DryMixValueModeF,DryMixValueModeA,DryMixValueModeV,DryMixValueModeE,DryMixValueModeI,DryMixDeviation,DryMixDeviationModeF,DryMixDeviationModeA,DryMixDeviationModeV,DryMixDeviationModeE,DryMixDeviationModeI,PrewetTargetValue,TargetValue,WetMixValue,WetMixValueModeF,WetMixValueModeA,WetMixValueModeV,WetMixValueModeE,WetMixValueModeI,WetMixDeviation,WetMixDeviationModeF,WetMixDeviationModeA,WetMixDeviationModeV,WetMixDeviationModeE,WetMixDeviationModeI,RecipeMode,PrewetWater,MainWater,CalculatedWater,AutomaticTrim,ManualTrim,AdditionError,TotalWater,WCRatio,InitialMixTime,PrewetMixTime,DryMixTime,WetMixTime,WaterAdditionTime,TotalTime,DryWeight,CementWeight,MixTemperature,PrewetMoistureGain,PrewetMoistureOffset,MoistureGain1,MoistureOffset1,MoistureGain2,MoistureOffset2,CalcGain,CalcOffset,ProportionalGain,IntegralGain,DerivativeGain,PresetType,AdmixEnablePercentage,SwitchCalPoint,CementInError,WaterMeterFault,LeakingWaterValve,WaitingForWaterTankToFill,NoWaterRequired,TooMuchWaterCalculated,PrewetTargetNotReached,MixTooWetRejected,MixTooDryRejected,MixTooWetAccepted,MixTooDryAccepted,WaterLimitExceeded,MaxDryTimeReached,MaxWetTimeReached,MixAborted,SensorFault,MixerBladesWorn,CalibrationMix) Values(@EntryTime,@RecipeNumber,@BatchNumber,@PrewetControlMethod,@ControlMethod,@AutoTrackInitial,@AutoTrackPrewet,@AutoTrackDry,@AutoTrackWet,@PrewetMixValue,@PrewetMixValueModeF,@PrewetMixValueModeA,@PrewetMixValueModeV,@PrewetMixValueModeE,@PrewetMixValueModeI,@PrewetMixDeviation,@PrewetMixDeviationModeF,@PrewetMixDeviationModeA,@PrewetMixDeviationModeV,@PrewetMixDeviationModeE,@PrewetMixDeviationModeI,@InitialMixValue,@InitialMixValueModeF,@InitialMixValueModeA,@InitialMixValueModeV,@InitialMixValueModeE,@InitialMixValueModeI,@InitialMixDeviation,@InitialMixDeviationModeF,@InitialMixDeviationModeA,@InitialMixDeviationModeV,@InitialMixDeviationModeE,@InitialMixDeviationModeI,@DryMixValue,@DryMixValueModeF,@DryMixValueModeA,@DryMixValueModeV,@DryMixValueModeE,@DryMixValueModeI,@DryMixDeviation,@DryMixDeviationModeF,@DryMixDeviationModeA,@DryMixDeviationModeV,@DryMixDeviationModeE,@DryMixDeviationModeI,@PrewetTargetValue,@TargetValue,@WetMixValue,@WetMixValueModeF,@WetMixValueModeA,@WetMixValueModeV,@WetMixValueModeE,@WetMixValueModeI,@WetMixDeviation,@WetMixDeviationModeF,@WetMixDeviationModeA,@WetMixDeviationModeV,@WetMixDeviationModeE,@WetMixDeviationModeI,@RecipeMode,@PrewetWater,@MainWater,@CalculatedWater,@AutomaticTrim,@ManualTrim,@AdditionError,@TotalWater,@WCRatio,@InitialMixTime,@PrewetMixTime,@DryMixTime,@WetMixTime,@WaterAdditionTime,@TotalTime,@DryWeight,@CementWeight,@MixTemperature,@PrewetMoistureGain,@PrewetMoistureOffset,@MoistureGain1,@MoistureOffset1,@MoistureGain2,@MoistureOffset2,@CalcGain,@CalcOffset,@ProportionalGain,@IntegralGain,@DerivativeGain,@PresetType,@AdmixEnablePercentage,@SwitchCalPoint,@CementInError,@WaterMeterFault,@LeakingWaterValve,@WaitingForWaterTankToFill,@NoWaterRequired,@TooMuchWaterCalculated,@PrewetTargetNotReached,@MixTooWetRejected,@MixTooDryRejected,@MixTooWetAccepted,@MixTooDryAccepted,@WaterLimitExceeded,@MaxDryTimeReached,@MaxWetTimeReached,@MixAborted,@SensorFault,@MixerBladesWorn,@CalibrationMix)", con);

                        cmd.Parameters.Add(new SqlCeParameter("EntryTime", entryTime));
                        cmd.Parameters.Add(new SqlCeParameter("RecipeNumber", (int)dr["RecipeNumber"]));
                        cmd.Parameters.Add(new SqlCeParameter("BatchNumber", (int)dr["BatchNumber"]));

                        cmd.Parameters.Add(new SqlCeParameter("PrewetControlMethod", (string)dr["PrewetControlMethod"]));
                        cmd.Parameters.Add(new SqlCeParameter("ControlMethod", (string)dr["ControlMethod"]));
                        cmd.Parameters.Add(new SqlCeParameter("AutoTrackInitial", (bool)dr["AutoTrackInitial"]));
                        cmd.Parameters.Add(new SqlCeParameter("AutoTrackPrewet", (bool)dr["AutoTrackPrewet"]));

                        cmd.Parameters.Add(new SqlCeParameter("AutoTrackDry", (bool)dr["AutoTrackDry"]));
                        cmd.Parameters.Add(new SqlCeParameter("AutoTrackWet", (bool)dr["AutoTrackWet"]));

                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixValue", Convert.ToSingle(dr["PrewetMixValue"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeF", Convert.ToSingle(dr["PrewetMixValueModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeA", Convert.ToSingle(dr["PrewetMixValueModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeV", Convert.ToSingle(dr["PrewetMixValueModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeE", Convert.ToSingle(dr["PrewetMixValueModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixValueModeI", Convert.ToSingle(dr["PrewetMixValueModeI"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviation", Convert.ToSingle(dr["PrewetMixDeviation"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeF", Convert.ToSingle(dr["PrewetMixDeviationModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeA", Convert.ToSingle(dr["PrewetMixDeviationModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeV", Convert.ToSingle(dr["PrewetMixDeviationModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeE", Convert.ToSingle(dr["PrewetMixDeviationModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixDeviationModeI", Convert.ToSingle(dr["PrewetMixDeviationModeI"])));

                        cmd.Parameters.Add(new SqlCeParameter("InitialMixValue", Convert.ToSingle(dr["InitialMixValue"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeF", Convert.ToSingle(dr["InitialMixValueModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeA", Convert.ToSingle(dr["InitialMixValueModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeV", Convert.ToSingle(dr["InitialMixValueModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeE", Convert.ToSingle(dr["InitialMixValueModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixValueModeI", Convert.ToSingle(dr["InitialMixValueModeI"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviation", Convert.ToSingle(dr["InitialMixDeviation"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeF", Convert.ToSingle(dr["InitialMixDeviationModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeA", Convert.ToSingle(dr["InitialMixDeviationModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeV", Convert.ToSingle(dr["InitialMixDeviationModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeE", Convert.ToSingle(dr["InitialMixDeviationModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixDeviationModeI", Convert.ToSingle(dr["InitialMixDeviationModeI"])));

                        cmd.Parameters.Add(new SqlCeParameter("DryMixValue", Convert.ToSingle(dr["DryMixValue"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeF", Convert.ToSingle(dr["DryMixValueModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeA", Convert.ToSingle(dr["DryMixValueModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeV", Convert.ToSingle(dr["DryMixValueModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeE", Convert.ToSingle(dr["DryMixValueModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixValueModeI", Convert.ToSingle(dr["DryMixValueModeI"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixDeviation", Convert.ToSingle(dr["DryMixDeviation"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeF", Convert.ToSingle(dr["DryMixDeviationModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeA", Convert.ToSingle(dr["DryMixDeviationModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeV", Convert.ToSingle(dr["DryMixDeviationModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeE", Convert.ToSingle(dr["DryMixDeviationModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixDeviationModeI", Convert.ToSingle(dr["DryMixDeviationModeI"])));

                        cmd.Parameters.Add(new SqlCeParameter("PrewetTargetValue", Convert.ToSingle(dr["PrewetTargetValue"])));
                        cmd.Parameters.Add(new SqlCeParameter("TargetValue", Convert.ToSingle(dr["TargetValue"])));

                        cmd.Parameters.Add(new SqlCeParameter("WetMixValue", Convert.ToSingle(dr["WetMixValue"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeF", Convert.ToSingle(dr["WetMixValueModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeA", Convert.ToSingle(dr["WetMixValueModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeV", Convert.ToSingle(dr["WetMixValueModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeE", Convert.ToSingle(dr["WetMixValueModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixValueModeI", Convert.ToSingle(dr["WetMixValueModeI"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixDeviation", Convert.ToSingle(dr["WetMixDeviation"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeF", Convert.ToSingle(dr["WetMixDeviationModeF"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeA", Convert.ToSingle(dr["WetMixDeviationModeA"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeV", Convert.ToSingle(dr["WetMixDeviationModeV"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeE", Convert.ToSingle(dr["WetMixDeviationModeE"])));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixDeviationModeI", Convert.ToSingle(dr["WetMixDeviationModeI"])));

                        cmd.Parameters.Add(new SqlCeParameter("RecipeMode", (string)dr["RecipeMode"]));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetWater", Convert.ToSingle(dr["PrewetWater"])));
                        cmd.Parameters.Add(new SqlCeParameter("MainWater", Convert.ToSingle(dr["MainWater"])));
                        cmd.Parameters.Add(new SqlCeParameter("CalculatedWater", Convert.ToSingle(dr["CalculatedWater"])));
                        cmd.Parameters.Add(new SqlCeParameter("AutomaticTrim", Convert.ToSingle(dr["AutomaticTrim"])));
                        cmd.Parameters.Add(new SqlCeParameter("ManualTrim", Convert.ToSingle(dr["ManualTrim"])));
                        cmd.Parameters.Add(new SqlCeParameter("AdditionError", Convert.ToSingle(dr["AdditionError"])));
                        cmd.Parameters.Add(new SqlCeParameter("TotalWater", Convert.ToSingle(dr["TotalWater"])));
                        cmd.Parameters.Add(new SqlCeParameter("WCRatio", Convert.ToSingle(dr["WCRatio"])));
                        cmd.Parameters.Add(new SqlCeParameter("InitialMixTime", (int)dr["InitialMixTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMixTime", (int)dr["PrewetMixTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("DryMixTime", (int)dr["DryMixTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("WetMixTime", (int)dr["WetMixTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("WaterAdditionTime", (int)dr["WaterAdditionTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("TotalTime", (int)dr["TotalTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("DryWeight", Convert.ToSingle(dr["DryWeight"])));
                        cmd.Parameters.Add(new SqlCeParameter("CementWeight", Convert.ToSingle(dr["CementWeight"])));
                        cmd.Parameters.Add(new SqlCeParameter("MixTemperature", Convert.ToSingle(dr["MixTemperature"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMoistureGain", Convert.ToSingle(dr["PrewetMoistureGain"])));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetMoistureOffset", Convert.ToSingle(dr["PrewetMoistureOffset"])));
                        cmd.Parameters.Add(new SqlCeParameter("MoistureGain1", Convert.ToSingle(dr["MoistureGain1"])));
                        cmd.Parameters.Add(new SqlCeParameter("MoistureOffset1", Convert.ToSingle(dr["MoistureOffset1"])));
                        cmd.Parameters.Add(new SqlCeParameter("MoistureGain2", Convert.ToSingle(dr["MoistureGain2"])));
                        cmd.Parameters.Add(new SqlCeParameter("MoistureOffset2", Convert.ToSingle(dr["MoistureOffset2"])));
                        cmd.Parameters.Add(new SqlCeParameter("CalcGain", Convert.ToSingle(dr["CalcGain"])));
                        cmd.Parameters.Add(new SqlCeParameter("CalcOffset", Convert.ToSingle(dr["CalcOffset"])));
                        cmd.Parameters.Add(new SqlCeParameter("ProportionalGain", Convert.ToSingle(dr["ProportionalGain"])));
                        cmd.Parameters.Add(new SqlCeParameter("IntegralGain", Convert.ToSingle(dr["IntegralGain"])));
                        cmd.Parameters.Add(new SqlCeParameter("DerivativeGain", Convert.ToSingle(dr["DerivativeGain"])));
                        cmd.Parameters.Add(new SqlCeParameter("PresetType", (bool)dr["PresetType"]));
                        cmd.Parameters.Add(new SqlCeParameter("AdmixEnablePercentage", Convert.ToSingle(dr["AdmixEnablePercentage"])));
                        cmd.Parameters.Add(new SqlCeParameter("SwitchCalPoint", Convert.ToSingle(dr["SwitchCalPoint"])));
                        cmd.Parameters.Add(new SqlCeParameter("CementInError", (bool)dr["CementInError"]));
                        cmd.Parameters.Add(new SqlCeParameter("WaterMeterFault", (bool)dr["WaterMeterFault"]));
                        cmd.Parameters.Add(new SqlCeParameter("LeakingWaterValve", (bool)dr["LeakingWaterValve"]));
                        cmd.Parameters.Add(new SqlCeParameter("WaitingForWaterTankToFill", (bool)dr["WaitingForWaterTankToFill"]));
                        cmd.Parameters.Add(new SqlCeParameter("NoWaterRequired", (bool)dr["NoWaterRequired"]));
                        cmd.Parameters.Add(new SqlCeParameter("TooMuchWaterCalculated", (bool)dr["TooMuchWaterCalculated"]));
                        cmd.Parameters.Add(new SqlCeParameter("PrewetTargetNotReached", (bool)dr["PrewetTargetNotReached"]));
                        cmd.Parameters.Add(new SqlCeParameter("MixTooWetRejected", (bool)dr["MixTooWetRejected"]));
                        cmd.Parameters.Add(new SqlCeParameter("MixTooDryRejected", (bool)dr["MixTooDryRejected"]));
                        cmd.Parameters.Add(new SqlCeParameter("MixTooWetAccepted", (bool)dr["MixTooWetAccepted"]));
                        cmd.Parameters.Add(new SqlCeParameter("MixTooDryAccepted", (bool)dr["MixTooDryAccepted"]));
                        cmd.Parameters.Add(new SqlCeParameter("WaterLimitExceeded", (bool)dr["WaterLimitExceeded"]));
                        cmd.Parameters.Add(new SqlCeParameter("MaxDryTimeReached", (bool)dr["MaxDryTimeReached"]));
                        cmd.Parameters.Add(new SqlCeParameter("MaxWetTimeReached", (bool)dr["MaxWetTimeReached"]));
                        cmd.Parameters.Add(new SqlCeParameter("MixAborted", (bool)dr["MixAborted"]));
                        cmd.Parameters.Add(new SqlCeParameter("SensorFault", (bool)dr["SensorFault"]));
                        cmd.Parameters.Add(new SqlCeParameter("MixerBladesWorn", (bool)dr["MixerBladesWorn"]));
                        cmd.Parameters.Add(new SqlCeParameter("CalibrationMix", (bool)dr["CalibrationMix"]));
                        cmd.ExecuteNonQuery();
                    }
                    // The in-memory rows still carry the ID values AddIDColumn gave them, which
                    // need not equal the identities the database just assigned, so the table is
                    // cleared and reloaded to pick up the stored IDs before traces are linked to
                    // them.
                    DataSetToCheck.Tables["MixLog"].Clear();

                    // Fills the dataset with the ID field next
                    FillDataSet("MixLog", "ID", DataSetToCheck, FileName, "Dalvevio");

                    //goes through each row in the mix log and finds the mixtraces that are in between that time and the total time of that mix, and adds the new ID to it.
                    foreach (DataRow dr in DataSetToCheck.Tables["MixLog"].Rows)
                    {
                        // Retrieve the end time of the mixtrace as the initial time plus its total time.
                        DateTime EndTime = ((DateTime)dr["EntryTime"]).AddSeconds(Convert.ToDouble((int)dr["TotalTime"]));
                        // A trace belongs to a log when recipe and batch match and its EntryTime
                        // lies strictly between the log's EntryTime and EntryTime plus TotalTime
                        // seconds. Example: a log at 10:00:00 with TotalTime 90 claims matching
                        // traces from just after 10:00:00 to just before 10:01:30, but not traces
                        // stamped exactly 10:00:00 or 10:01:30.
                        cmd = new SqlCeCommand("UPDATE MixTrace SET Mixlog_ID = @MixLogID WHERE RecipeNumber = @RecipeNumber AND BatchNumber = @BatchNumber AND EntryTime > @EntryTime AND EntryTime < @FinishTime", con);
                        cmd.Parameters.Add(new SqlCeParameter("MixLogID", dr["ID"]));
                        cmd.Parameters.Add(new SqlCeParameter("RecipeNumber", dr["RecipeNumber"]));
                        cmd.Parameters.Add(new SqlCeParameter("BatchNumber", dr["BatchNumber"]));
                        cmd.Parameters.Add(new SqlCeParameter("EntryTime", (DateTime)dr["EntryTime"]));
                        cmd.Parameters.Add(new SqlCeParameter("FinishTime", EndTime));
                        cmd.ExecuteNonQuery();
                    }
                    // Traces no log claimed keep MixLog_ID 0 and are deleted from the file. The
                    // in-memory MixTrace table is not reloaded here, so it still holds them, and
                    // their old MixLog_ID values, until the next fill.
                    cmd = new SqlCeCommand("DELETE FROM MixTrace WHERE MixLog_ID = 0", con);
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Retrieves the current maximum ID from the mixlog, so that it can be carried across to the next load of this datatable
        /// </summary>
        /// <param name="path"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static int GetCurrentTableID(string path, string password, string TableName)
        {
            // Returns the largest ID in TableName; example IDs 1, 2 and 7 give 7. On an empty
            // table MAX returns null, which Convert.ToInt32 rejects, so the catch turns the result
            // into 0. A missing table or ID column throws from ExecuteScalar, which sits outside
            // the try, so that error reaches the caller.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                int UniqueID;
                // Create the connection string that we will connect to the database on
                string connectionString = SQLCETasks.CreateConnectionString(path, password);

                // Open a new connection to the database using the conectionString defined above.
                using (SqlCeConnection conn = new SqlCeConnection(connectionString))
                {
                    conn.Open();

                    System.Data.Common.DbCommand Command;
                    Command = conn.CreateCommand();
                    Command.CommandText = "SELECT MAX(ID) FROM " + TableName;
                    object obj = Command.ExecuteScalar();
                    try
                    {
                        UniqueID = Convert.ToInt32(obj);
                    }
                    catch
                    {
                        UniqueID = 0;
                    }

                    return UniqueID;

                }
            }

        }
        /// <summary>
        /// Method to check the mix log table for all the columns that are present in the table at present, and create any missing columns due to updates.
        /// </summary>
        /// <param name="DataSetToCheck"></param>
        /// <param name="FileName"></param>
        public static void MixLogColumnCheck(DataSet DataSetToCheck, string FileName)
        {

            // Passes each MixLog column with its default to DataSetToSqlCE.ColumnCreate, converts
            // two columns whose stored type no longer matches the schema, writes the table back,
            // clears it and reloads it. Unlike the other column-check methods it does not take
            // databaseLock itself.
            DataSetToSqlCE.ColumnCreate("MixLog", "RecipeNumber", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "BatchNumber", 0, DataSetToCheck, FileName, "Dalvevio");
            // Convert the columns resulting from the pre r5 version
            if (DataSetToSqlCE.GetColumnType("MixLog", "DryWeight", FileName, "Dalvevio") == "System.Int32")
            {
                // GetColumnType reports .NET type names, so System.Int32 means DryWeight is still
                // stored as an integer; SQLCETasks.ColumnConvert changes it to float to match
                // CreateMixLogTable.
                SQLCETasks.ColumnConvert("MixLog", "DryWeight", "float", FileName, "Dalvevio");
            }

            // PrewetControlMethod is passed with default Preset and length 255, and if the file
            // still holds it as an integer it is converted to nvarchar(255), the type
            // CreateMixLogTable gives it.
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetControlMethod", "Preset", 255, DataSetToCheck, FileName, "Dalvevio");
            if (DataSetToSqlCE.GetColumnType("MixLog", "PrewetControlMethod", FileName, "Dalvevio") == "System.Int32")
            {
                SQLCETasks.ColumnConvert("MixLog", "PrewetControlMethod", "nvarchar(255)", FileName, "Dalvevio");
            }


            DataSetToSqlCE.ColumnCreate("MixLog", "ControlMethod", "Preset", 255, DataSetToCheck, FileName, "Dalvevio");

            DataSetToSqlCE.ColumnCreate("MixLog", "AutoTrackInitial", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "AutoTrackPrewet", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "AutoTrackDry", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "AutoTrackWet", false, DataSetToCheck, FileName, "Dalvevio");

            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixValueModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixValueModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixValueModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixValueModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixValueModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixDeviation", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixDeviationModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixDeviationModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixDeviationModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixDeviationModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixDeviationModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");

            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixValueModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixValueModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixValueModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixValueModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixValueModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixDeviation", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixValueModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixValueModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixValueModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixValueModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixValueModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixDeviationModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixDeviationModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixDeviationModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixDeviationModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixDeviationModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixDeviation", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixDeviationModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixDeviationModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixDeviationModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixDeviationModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixDeviationModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetTargetValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "TargetValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixValueModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixValueModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixValueModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixValueModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixValueModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixDeviation", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixDeviationModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixDeviationModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixDeviationModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixDeviationModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixDeviationModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");

            DataSetToSqlCE.ColumnCreate("MixLog", "RecipeMode", "F", 255, DataSetToCheck, FileName, "Dalvevio");

            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MainWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "CalculatedWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "AutomaticTrim", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "ManualTrim", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "AdditionError", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "TotalWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WCRatio", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "InitialMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WetMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WaterAdditionTime", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "TotalTime", 0, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DryWeight", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "CementWeight", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixTemperature", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            // The prewet gain and offset default to the same values CreateDefaultRecipe gives a
            // new recipe, while the other gains, offsets and PID gains in the log default to 0.
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMoistureGain", 0.1818f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetMoistureOffset", -3.6463f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MoistureGain1", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MoistureOffset1", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MoistureGain2", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MoistureOffset2", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "CalcGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "CalcOffset", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "ProportionalGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "IntegralGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "DerivativeGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PresetType", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "AdmixEnablePercentage", 0.0f, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "SwitchCalPoint", 0.0f, DataSetToCheck, FileName, "Dalvevio");

            DataSetToSqlCE.ColumnCreate("MixLog", "CementInError", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WaterMeterFault", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "LeakingWaterValve", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WaitingForWaterTankToFill", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "NoWaterRequired", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "TooMuchWaterCalculated", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "PrewetTargetNotReached", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixTooWetRejected", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixTooDryRejected", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixTooWetAccepted", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixTooDryAccepted", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "WaterLimitExceeded", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MaxDryTimeReached", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MaxWetTimeReached", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixAborted", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "SensorFault", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "MixerBladesWorn", false, DataSetToCheck, FileName, "Dalvevio");
            DataSetToSqlCE.ColumnCreate("MixLog", "CalibrationMix", false, DataSetToCheck, FileName, "Dalvevio");

            // Written to the file before the Clear, so pending changes in the table are saved
            // before its rows are dropped. The table name on the Clear line differs in case, but
            // DataSet table lookup falls back to a case-insensitive match and finds MixLog.
            DataSetToSqlCE.UpdateDatabase(FileName, DataSetToCheck, "MixLog", "Dalvevio");
            DataSetToCheck.Tables["Mixlog"].Clear();

            // As in FillDatasets, the reload keys on ID only when the file has that column;
            // otherwise the table is loaded without a key.
            if (SQLCETasks.ColumnExists("MixLog", "ID", FileName, "Dalvevio"))
            {
                FillDataSet("MixLog", "ID", DataSetToCheck, FileName, "Dalvevio");
            }
            else
            {
                FillDataSet("MixLog", null, DataSetToCheck, FileName, "Dalvevio");
            }
        }

        /// <summary>
        /// Method to delete all mix logs from the currently opened database.
        /// </summary>
        public static void DeleteAllMixTraceAndMixlogData(DataSet DataSetToCheck, string FileName)
        {
            // Empties MixLog and MixTrace in the file with two DELETE statements on one
            // connection, then clears both in-memory tables and reloads them, which leaves them
            // empty. Calibration logs are removed as well, unlike
            // DeleteAllMixLogsAndTracesExceptCalibrationMixes.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
                {
                    con.Open();
                    SqlCeCommand cmd = new SqlCeCommand("DELETE MixLog", con);
                    cmd.ExecuteNonQuery();

                    cmd = new SqlCeCommand("DELETE MixTrace", con);
                    cmd.ExecuteNonQuery();

                }
                // Reload the mix trace and mix log tables into the dataset
                DataSetToCheck.Tables["MixTrace"].Clear();
                // The Clear is needed because Fill never removes in-memory rows that are missing
                // from the file. The reload keys both tables on ID, so it expects a file whose
                // tables already have that column.
                DataSetToCheck.Tables["MixLog"].Clear();
                FillDataSet("MixTrace", "ID", DataSetToCheck, FileName, "Dalvevio");
                FillDataSet("MixLog", "ID", DataSetToCheck, FileName, "Dalvevio");
            }
        }

        /// <summary>
        /// Method to delete all mix logs from the passed database. NOT to be used whilst mixing!
        /// </summary>
        /// <param name="FileName">Path to database</param>
        public static void DeleteAllMixTraceAndMixlogData(string FileName)
        {
            // Runs the same two DELETE statements as the overload above but leaves every DataSet
            // alone, so any loaded MixLog or MixTrace table keeps its old rows until the caller
            // reloads it; writing such a table back afterwards would try to update rows the file
            // no longer has.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
                {
                    con.Open();
                    SqlCeCommand cmd = new SqlCeCommand("DELETE MixLog", con);
                    cmd.ExecuteNonQuery();

                    cmd = new SqlCeCommand("DELETE MixTrace", con);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Method to check the mix trace table for all the columns that are present in the table at present, and create any missing columns due to updates.
        /// </summary>
        /// <param name="DataSetToCheck"></param>
        /// <param name="FileName"></param>
        public static void MixTraceColumnCheck(DataSet DataSetToCheck, string FileName)
        {
            // Brings MixTrace up to date. If the file's table has no ID column it is rebuilt: the
            // in-memory rows are kept, the table is dropped and recreated from
            // CreateMixTraceTable, columns of the new table missing in memory are added, and every
            // row is inserted again so the database numbers it. Then every file, rebuilt or not,
            // has each expected column passed to ColumnCreate with its default, and the table is
            // written back and reloaded.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                if (!SQLCETasks.ColumnExists("MixTrace", "ID", FileName, "Dalvevio"))
                {
                    DataSetToSqlCE.AddIDColumn(DataSetToCheck, "MixTrace", "ID");

                    // Creates a new connection on the database to carry out the request to delete the table and recreate it.
                    using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, "Dalvevio")))
                    {
                        con.Open();

                        // Clone copies the DataSet's tables and columns but no rows; the MixTrace
                        // table in tempds is used only to learn which columns the recreated table
                        // has.
                        DataSet tempds = DataSetToCheck.Clone();
                        System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("DROP TABLE MixTrace", con);
                        cmd.ExecuteNonQuery();

                        cmd = new System.Data.SqlServerCe.SqlCeCommand(CreateMixTraceTable, con);
                        cmd.ExecuteNonQuery();

                        // Fill a temporary dataset with the recreated mix trace table
                        FillDataSet("MixTrace", null, tempds, FileName, "Dalvevio");

                        // Any column of the recreated table that the in-memory table lacks is
                        // added with the same data type, so the reload and the ColumnCreate calls
                        // below see the same set of columns in memory and in the file.
                        foreach (DataColumn dc in tempds.Tables["MixTrace"].Columns)
                        {
                            if (!DataSetToCheck.Tables["MixTrace"].Columns.Contains(dc.ColumnName))
                            {
                                DataSetToCheck.Tables["MixTrace"].Columns.Add(dc.ColumnName, dc.DataType);
                            }
                        }

                        // Go through the dataset and re-insert the records into the new table
                        foreach (DataRow dr in DataSetToCheck.Tables["MixTrace"].Rows)
                        {
                            DateTime entryTime = (DateTime)dr["EntryTime"];
                            // Only recipe, batch, time, sensor value, action and water amount are
                            // copied. ID comes from the identity column, and since the DDL gives
                            // no defaults, MixLog_ID and the mode readings are stored as null for
                            // these rows.
                            cmd = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO MixTrace (RecipeNumber, BatchNumber, EntryTime, SensorValue, Action, WaterAmount) VALUES(@RecipeNumber,@BatchNumber,@EntryTime,@SensorValue,@Action,@WaterAmount)", con);
                            cmd.Parameters.Add(new SqlCeParameter("RecipeNumber", (int)dr["RecipeNumber"]));
                            cmd.Parameters.Add(new SqlCeParameter("BatchNumber", (int)dr["BatchNumber"]));
                            cmd.Parameters.Add(new SqlCeParameter("EntryTime", entryTime));
                            cmd.Parameters.Add(new SqlCeParameter("SensorValue", Convert.ToSingle(dr["SensorValue"])));
                            cmd.Parameters.Add(new SqlCeParameter("Action", (int)dr["Action"]));
                            cmd.Parameters.Add(new SqlCeParameter("WaterAmount", Convert.ToSingle(dr["WaterAmount"])));
                            cmd.ExecuteNonQuery();

                        }
                        // Cleared and reloaded for the same reason as in
                        // AddMixLogIDToMixLogAndMixTrace: the reload brings in the identity IDs
                        // the database assigned, replacing any values AddIDColumn put in memory.
                        DataSetToCheck.Tables["MixTrace"].Clear();
                        FillDataSet("MixTrace", "ID", DataSetToCheck, FileName, "Dalvevio");
                    }
                }

                // MixLog_ID defaults to 0, the value the delete and archive methods treat as a
                // trace that belongs to no log.
                DataSetToSqlCE.ColumnCreate("MixTrace", "MixLog_ID", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "RecipeNumber", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "BatchNumber", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "SensorValue", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "SensorValueModeF", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "SensorValueModeA", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "SensorValueModeV", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "SensorValueModeE", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "SensorValueModeI", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "Action", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("MixTrace", "WaterAmount", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToCheck, "MixTrace", "Dalvevio");
                // The final reload keys on ID when the file now has it; with the key already set,
                // Fill refreshes matching rows rather than adding duplicates.
                if (SQLCETasks.ColumnExists("MixTrace", "ID", FileName, "Dalvevio"))
                {
                    FillDataSet("MixTrace", "ID", DataSetToCheck, FileName, "Dalvevio");
                }
                else
                {
                    FillDataSet("MixTrace", null, DataSetToCheck, FileName, "Dalvevio");
                }
            }
        }
        public static void UserAccountsColumnCheck(DataSet DataSetToCheck, string FileName)
        {
            // Passes the four UserAccounts columns to ColumnCreate with their defaults: UserID 0,
            // empty user name and password with length 256, and AccessLevel 2. The table is then
            // written back and reloaded keyed on UserName.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {

                DataSetToSqlCE.ColumnCreate("UserAccounts", "UserID", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("UserAccounts", "UserName", "", 256, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("UserAccounts", "Password", "", 256, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("UserAccounts", "AccessLevel", 2, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToCheck, "UserAccounts", "Dalvevio");
                FillDataSet("UserAccounts", "UserName", DataSetToCheck, FileName, "Dalvevio");
            }
        }

        /// <summary>
        /// Deletes all Mixlogs in the database, except any with the calibration mix flag set. Also removes all relevant mixtrace data.
        /// </summary>
        /// <param name="DataSetToRemoveLogsFrom">The data set containing the database</param>
        /// <param name="FileName">The file name and path of the database</param>

        public static void DeleteAllMixLogsAndTracesExceptCalibrationMixes(DataSet DataSetToRemoveLogsFrom, string FileName)
        {
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                // Marks rows deleted in the in-memory MixLog and MixTrace tables and then writes
                // both tables to the file, MixLog first. The calibration filter is applied only
                // when the file has the CalibrationMix column; without it every loaded log is
                // selected for deletion.
                DataRow[] rows;
                if (!(SQLCETasks.ColumnExists("MixLog", "CalibrationMix", FileName, "Dalvevio")))
                {
                    rows = DataSetToRemoveLogsFrom.Tables["MixLog"].Select();
                }
                else
                {
                    rows = DataSetToRemoveLogsFrom.Tables["MixLog"].Select("NOT CalibrationMix");
                }
                foreach (DataRow dr in rows)
                {
                    DataRow[] CorrespondingMixtraces;
                    // With a MixLog_ID column each log takes only its own traces. Without it this
                    // Select returns every trace, so the first log deletes the whole MixTrace
                    // table; Select leaves out rows already marked deleted, so later logs find
                    // none.
                    if (!(SQLCETasks.ColumnExists("MixTrace", "MixLog_ID", FileName, "Dalvevio")))
                    {
                        CorrespondingMixtraces = DataSetToRemoveLogsFrom.Tables["MixTrace"].Select();
                    }
                    else
                    {
                        // The filter is built from the log's ID as text, e.g. ID 42 gives
                        // MixLog_ID = 42, so the in-memory MixLog table must have an ID column for
                        // this to work.
                        CorrespondingMixtraces = DataSetToRemoveLogsFrom.Tables["MixTrace"].Select("MixLog_ID = " + dr["ID"].ToString());
                    }
                    foreach (DataRow mixTrace in CorrespondingMixtraces)//Delete all the mixtrace data from this mixlog
                    {
                        mixTrace.Delete();
                    }
                    dr.Delete();
                }
                // Traces with MixLog_ID 0 belong to no log and are removed too. Calibration logs
                // are kept along with their traces, since their IDs are never used in a trace
                // filter.
                foreach (DataRow dr in DataSetToRemoveLogsFrom.Tables["MixTrace"].Select("MixLog_ID = 0"))//Remove all mixtraces that are left behind after their corresponding mixlog was removed.
                {
                    dr.Delete();
                }
                // The deletions reach the file only here; until then the rows are only marked
                // deleted in memory.
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveLogsFrom, "MixLog", "Dalvevio");
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveLogsFrom, "MixTrace", "Dalvevio");                
            }
        }

        /// <summary>
        /// Method to remove the oldest mix logs in the passed Dataset in comparison to the number of records it is allowed to have which is saved in the system parameters.
        /// Dataset needs to be ordered by the log ID before being passed in.
        /// </summary>
        /// <param name="DataSetToRemoveLogsFrom"></param>
        /// <param name="FileName"></param>
        public static void ArchiveOldMixLogRecords(DataSet DataSetToRemoveLogsFrom, string FileName)
        {
            // Moves the oldest non-calibration logs beyond the MaxMixLogs limit into an archive
            // database file and deletes them and their traces from the working file. The caller's
            // DataSet must have SystemParameters, Recipes and UserAccounts loaded, MixLog with ID
            // and CalibrationMix, and MixTrace with MixLog_ID. The archive file is chosen or
            // created by name in a fixed folder, and when it is created in this call the recipes,
            // settings and users are copied into it first.
            int OldestLogIDToKeep = 0;
            // The limit comes from the first settings row; Convert.ToInt32 accepts it whether the
            // column holds an integer or a floating value, e.g. 100.0 gives 100.
            int MaxNumberOfLogs = Convert.ToInt32(DataSetToRemoveLogsFrom.Tables["SystemParameters"].Rows[0]["MaxMixLogs"]);
            string fullpath = string.Empty;
            string filePath = string.Empty;
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                // The sort and filter are set on the table's DefaultView, so they remain after
                // this method returns, replacing the EntryTime DESC sort FillDatasets set; the
                // view lists the newest non-calibration logs first.
                DataView view = DataSetToRemoveLogsFrom.Tables["MixLog"].DefaultView;
                view.Sort = "ID desc";
                // When the CalibrationMix column exists, nosave becomes the calibration logs.
                // Without the column it stays a one-slot array, so the threshold in the row-count
                // test below becomes MaxMixLogs plus 1.
                DataRow[] nosave = new DataRow[1];
                if (view.ToTable().Columns.Contains("CalibrationMix"))
                {
                    nosave = DataSetToRemoveLogsFrom.Tables["MixLog"].Select("CalibrationMix = true");
                    view.RowFilter = "CalibrationMix = 0";
                }
                // First check whether there are any records beyond the max number of logs ie that we will be deleting
                // If there is then find out the ID of the oldest record we should keep
                if (DataSetToRemoveLogsFrom.Tables["MixLog"].DefaultView.Count > MaxNumberOfLogs)
                {
                    // With more non-calibration logs in the view than the limit, the entry at
                    // index MaxMixLogs - 1 is the oldest to keep. Example: limit 100 and IDs 1 to
                    // 150 sorted descending put ID 51 at index 99, so IDs 1 to 50 are archived.
                    // Otherwise OldestLogIDToKeep stays 0 and no log ID is below it, so nothing is
                    // selected for archiving.
                    OldestLogIDToKeep = (int)view[(MaxNumberOfLogs - 1)].Row["ID"];
                }
                // Now repeat the search on the table on the Entry ID being greater as a precaution so that it doesnt get deleted accidentally
                // Now we know which entry id is the oldest we want to keep we can start to delete the recipes

                if (DataSetToRemoveLogsFrom.Tables["MixLog"].Rows.Count > MaxNumberOfLogs + nosave.Length)
                {
                    // Create the archive directory to store all the files in if it doesn't exist already.
                    Directory.CreateDirectory(@"D:\HC06Archives");
                    // If there is not enough free space on the archiving drive, then delete the oldest archive.
                    if (GetTotalFreediskSpace(Path.GetPathRoot(Path.GetFullPath(@"D:\HC06Archives"))) < 50000000)
                    {
                        // Free space below 50,000,000 bytes on the archive drive removes one file,
                        // the oldest archive GetOldestArchive finds, before anything is written.
                        // GetTotalFreediskSpace returns -1 when the drive is not found or not
                        // ready, which also passes the test.
                        string oldestArchive = GetOldestArchive(FileName);
                        if (!string.IsNullOrEmpty(oldestArchive))
                        {
                            File.Delete(oldestArchive);
                        }

                    }
                    // find all the records alter than that id and store it in a datarow to pass back to the subroutine for deletion.
                    DataRow[] oldLogs = DataSetToRemoveLogsFrom.Tables["MixLog"].Select("ID < '" + OldestLogIDToKeep.ToString() + "' AND NOT CalibrationMix", "EntryTime asc");


                    //Retrieve all file pieces that we will need to search through to find the correct file, as we will match the folder to check its contents and create our own
                    #region fileName_creation
                    string[] Files = Directory.GetFiles(@"D:\HC06Archives", "HC06Database*.sdf");
                    // Archive files are named HC06Database_Archive_<sequence>_<dd-MM-yyyy>.sdf.
                    // Splitting the full path on '_' gives four pieces only when the folder path
                    // itself has no underscore: piece 2 is the sequence and piece 3 up to the dot
                    // is the date. Example: a name ending _Archive_3_<date>.sdf gives sequence 3.
                    DateTime date;
                    // LastBackupDate starts at today, so only archives dated today or later are
                    // considered; a date that fails TryParseExact becomes the default DateTime,
                    // which is earlier than today and is passed over.
                    DateTime LastBackupDate = DateTime.Today;
                    foreach (string file in Files)
                    {

                        // Sequence is reset to 0 for each file, so the test below passes for any
                        // non-negative sequence; fullpath ends as the last file in the listing
                        // whose date was not earlier than the latest date seen before it.
                        int Sequence = 0;
                        if (file.Contains("Archive"))
                        {
                            string[] Pieces = file.Split('_');
                            if (Pieces.Length == 4)
                            {
                                DateTime.TryParseExact(Pieces[3].Split('.')[0], "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);

                                if (date.Ticks >= LastBackupDate.Ticks)
                                {
                                    LastBackupDate = date;

                                    // A sequence piece that is not a number makes Convert.ToInt32
                                    // throw, which ends the method before any log is copied or
                                    // deleted.
                                    int LastSeq = Convert.ToInt32(file.Split('_')[2]);


                                    if (Sequence <= LastSeq)
                                    {
                                        Sequence = LastSeq;
                                        fullpath = Path.GetFullPath(file);
                                    }
                                }
                            }
                        }
                    }

                    // Create the filename for HC06_Database_Archive_0_DD-MM-YYYY
                    bool createdOrUsedNewFile = false;
                    // No archive dated today or later means a new file with sequence 0 and today's
                    // date; CreateDatabase returns its path, which becomes the target.
                    if (string.IsNullOrEmpty(fullpath))
                    {

                        fullpath = CreateDatabase(@"D:\HC06Archives\HC06Database_Archive_0_" + DateTime.Now.ToString("dd-MM-yyyy") + ".sdf", "Dalvevio");
                        createdOrUsedNewFile = true;
                    }
                    else
                    {
                        int currentNumInLatest;
                        using (SqlCeConnection con = new SqlCeConnection(SQLCETasks.CreateConnectionString(fullpath, "Dalvevio")))
                        {
                            con.Open();

                            // An existing archive is reused until it holds MaxMixLogs logs; the
                            // count is read from the archive file itself, not from the DataSet.
                            currentNumInLatest = Convert.ToInt32(new SqlCeCommand("SELECT COUNT(*) FROM MixLog", con).ExecuteScalar());
                        }
                        if (currentNumInLatest >= MaxNumberOfLogs)
                        {
                            // When the full archive is dated today, the next file takes the
                            // highest sequence among today's files plus one, e.g. sequences 0, 1
                            // and 3 give 4. Otherwise the first sequence from 0 upward with no
                            // existing file is used with today's date.
                            if (LastBackupDate.ToString("dd-MM-yyyy") == DateTime.Now.ToString("dd-MM-yyyy"))
                            {
                                int LastSeq = 0;
                                foreach (string file in Files)
                                {
                                    if (file.Contains(LastBackupDate.ToString("dd-MM-yyyy")))
                                    {
                                        int RelSeq = Convert.ToInt32(file.Split('_')[2]);
                                        if (RelSeq > LastSeq)
                                        {
                                            LastSeq = RelSeq;
                                        }
                                    }
                                }
                                // Needs to go up by one as one was found and is currently full.
                                LastSeq++;
                                filePath = @"D:\HC06Archives\HC06Database_Archive_" + LastSeq.ToString() + "_" + DateTime.Now.ToString("dd-MM-yyyy") + ".sdf";
                            }
                            else
                            {
                                filePath = @"D:\HC06Archives\HC06Database_Archive_0_" + DateTime.Now.ToString("dd-MM-yyyy") + ".sdf";
                                int CopyNum = 0;
                                while (File.Exists(filePath))
                                {
                                    CopyNum++;
                                    filePath = @"D:\HC06Archives\HC06Database_Archive_" + CopyNum.ToString() + "_" + DateTime.Now.ToString("dd-MM-yyyy") + ".sdf";
                                }
                            }
                            // CreateDatabase gives the new archive all five empty tables, and
                            // createdOrUsedNewFile then triggers the copying of recipes, settings
                            // and users into it.
                            fullpath = CreateDatabase(filePath, "Dalvevio");
                            createdOrUsedNewFile = true;
                        }
                    }
                    #endregion fileName_creation
                    // Recipes, settings and users are copied only into a file created in this
                    // call, so a reused archive keeps the copies it received when it was created.
                    // AddRecordToDatabaseWithID copies every column of each row, so the archive
                    // tables need at least the columns of the loaded tables, and an exception here
                    // is not caught and ends the method.
                    if (createdOrUsedNewFile && string.IsNullOrEmpty(fullpath) == false)
                    {
                        // Replicate all recipes and sys params across,

                        foreach (DataRow row in DataSetToRemoveLogsFrom.Tables["Recipes"].Rows)
                        {
                            AddRecordToDatabaseWithID(fullpath, "Recipes", row);
                        }
                        foreach (DataRow row in DataSetToRemoveLogsFrom.Tables["SystemParameters"].Rows)
                        {
                            AddRecordToDatabaseWithID(fullpath, "SystemParameters", row);
                        }
                        foreach (DataRow row in DataSetToRemoveLogsFrom.Tables["UserAccounts"].Rows)
                        {
                            AddRecordToDatabaseWithID(fullpath, "UserAccounts", row);
                        }

                    }

                    // Copy everything into the new database, in piecemeal fashion starting with the mixlog first
                    int RowsPassed = 0;

                    // oldLogs holds the non-calibration logs with ID below OldestLogIDToKeep,
                    // oldest EntryTime first. Each log is copied with its ID, then its traces are
                    // copied and deleted one by one, and the log is marked deleted last. A log
                    // whose copy throws is skipped with its traces still in place and does not
                    // count towards RowsPassed.
                    foreach (DataRow mixLog in oldLogs)
                    {
                        if ((bool)mixLog["CalibrationMix"] == false)
                        {
                            try
                            {
                                AddRecordToDatabaseWithID(fullpath, "MixLog", mixLog);
                            }
                            catch (Exception)
                            {
                                // A log that cannot be copied, for example one already in the
                                // archive from an earlier run, is kept here with its traces.
                                continue;
                            }
                            // As well as add all the associated tempmixlogs to the same location
                            DataRow[] CorrespondingMixtraces = DataSetToRemoveLogsFrom.Tables["MixTrace"].Select("MixLog_ID = " + mixLog["ID"].ToString());
                            // A trace whose copy throws stays in memory and in the file; only
                            // traces that were copied are marked deleted and counted.
                            int TracesPassed = 0;
                            foreach (DataRow mixTrace in CorrespondingMixtraces)
                            {
                                try
                                {
                                    AddRecordToDatabaseWithID(fullpath, "MixTrace", mixTrace);
                                }
                                catch (Exception)
                                {
                                    // A trace that cannot be copied is kept here.
                                    continue;
                                }
                                mixTrace.Delete();
                                TracesPassed++;
                                // To avoid an overflow error being thrown, if the number of passes exceeds a set amount then wait a minuscule amount to avoid the error
                                if (TracesPassed == 10)
                                {
                                    // A 10 ms pause follows every 10 copied traces, and every 10
                                    // logs below; each AddRecordToDatabaseWithID call opens its
                                    // own connection to the archive, so this spaces out those
                                    // connections.
                                    Thread.Sleep(10);
                                    TracesPassed = 0;
                                }
                            }
                        }
                        RowsPassed++;
                        // To avoid an overflow error being thrown, if the number of passes exceeds a set amount then wait a minuscule amount to avoid the error
                        if (RowsPassed == 10)
                        {
                            Thread.Sleep(10);
                            RowsPassed = 0;
                        }
                        // Marks the log deleted in memory only; the working file changes through
                        // the UpdateDatabase calls at the end.
                        mixLog.Delete();
                    }
                    // Once all the mix logs have been moved to new location, then search for any mix traces that arent linked to a mix log at all on the assumption that all the logs have been deleted as a result of this method
                    foreach (DataRow mixTrace in DataSetToRemoveLogsFrom.Tables["MixTrace"].Select("MixLog_ID = 0"))
                    {
                        // Traces with MixLog_ID 0 are deleted without being copied to the archive.
                        mixTrace.Delete();
                    }
                }
                // MixTrace is written before MixLog, so a log's traces leave the file before the
                // log itself. Both writes run even when nothing was over the limit, and then they
                // save whatever other changes are pending in those tables.
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveLogsFrom, "MixTrace", "Dalvevio");
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveLogsFrom, "MixLog", "Dalvevio");
            }
        }

        /// <summary>
        /// Removes the oldest mix logs, and their mix traces, beyond the maximum number of logs saved in the system parameters.
        /// </summary>
        /// <param name="DataSetToRemoveLogsFrom"></param>
        /// <param name="FileName"></param>
        public static void DeleteOldMixLogRecords(DataSet DataSetToRemoveLogsFrom, string FileName)
        {

            // Trims MixLog to the MaxMixLogs limit like ArchiveOldMixLogRecords but without
            // copying anything: the older non-calibration logs and their traces are marked deleted
            // and both tables are written back, traces first.
            int OldestLogIDToKeep = 0;
            int MaxNumberOfLogs = Convert.ToInt32(DataSetToRemoveLogsFrom.Tables["SystemParameters"].Rows[0]["MaxMixLogs"]);
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                DataView view = DataSetToRemoveLogsFrom.Tables["MixLog"].DefaultView;
                // Only the sort is set here; a RowFilter left on DefaultView by
                // ArchiveOldMixLogRecords still applies, so the count and the index below use
                // whichever rows the view currently shows.
                view.Sort = "ID desc";

                // Here nosave counts recipes with a non-zero CalibrationMixID, not calibration
                // logs, and that count raises the deletion threshold: with limit 100 and 2 such
                // recipes, deletion starts only when MixLog holds more than 102 rows.
                DataRow[] nosave = DataSetToRemoveLogsFrom.Tables["Recipes"].Select("NOT CalibrationMixID = 0");

                // First check whether there are any records beyond the max number of logs ie that we will be deleting
                // If there is then find out the ID of the oldest record we should keep
                if (DataSetToRemoveLogsFrom.Tables["MixLog"].DefaultView.Count > MaxNumberOfLogs)
                {
                    // Same index rule as in the archive method: with limit 100 and IDs 1 to 150 in
                    // the view, sorted descending, ID 51 sits at index 99, so IDs 51 and up are
                    // kept.
                    OldestLogIDToKeep = (int)view[(MaxNumberOfLogs - 1)].Row["ID"];
                }

                // Now repeat the search on the table on the Entry ID being greater as a precaution so that it doesnt get deleted accidentally
                // Now we know which entry id is the oldest we want to keep we can start to delete the recipes

                if (DataSetToRemoveLogsFrom.Tables["MixLog"].Rows.Count > MaxNumberOfLogs + nosave.Length)
                {

                    // find all the records alter than that id and store it in a datarow to pass back to the subroutine for deletion.
                    DataRow[] oldLogs = DataSetToRemoveLogsFrom.Tables["MixLog"].Select("ID < '" + OldestLogIDToKeep.ToString() + "' AND NOT CalibrationMix", "EntryTime asc");

                    // Delete the found mixtraces from the database
                    foreach (DataRow mixLog in oldLogs)
                    {
                        if ((bool)mixLog["CalibrationMix"] == false)
                        {


                            // Each selected log first marks its own traces deleted, matched by
                            // MixLog_ID, before the log row itself is marked deleted.
                            DataRow[] CorrespondingMixtraces = DataSetToRemoveLogsFrom.Tables["MixTrace"].Select("MixLog_ID = " + mixLog["ID"].ToString());

                            foreach (DataRow mixTrace in CorrespondingMixtraces)
                            {
                                mixTrace.Delete();

                            }
                            mixLog.Delete();
                        }
                    }
                    // Once the mix logs have been deleted, search for any mix traces that arent linked to a mix log at all and delete them too
                    foreach (DataRow mixTrace in DataSetToRemoveLogsFrom.Tables["MixTrace"].Select("MixLog_ID = 0"))
                    {
                        // Traces linked to no log (MixLog_ID 0) are removed as well, whether or
                        // not any log was deleted in this pass.
                        mixTrace.Delete();
                    }

                }
                // The file changes only here: MixTrace is written first and MixLog second, even
                // when no row was marked.
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveLogsFrom, "MixTrace", "Dalvevio");
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveLogsFrom, "MixLog", "Dalvevio");
            }
        }

        public static void DeleteMixTraceFromDatabase(DataSet DataSetToRemoveFrom, DateTime FromTime, string FileName)
        {
            // Deletes every in-memory MixTrace row at or before FromTime and writes the table
            // back. The Select filter compares against FromTime written as text in the current
            // culture, and each returned row is checked again with a DateTime comparison, so among
            // the rows the filter returned only those at or before FromTime are deleted.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                DataRow[] oldTraces = DataSetToRemoveFrom.Tables["MixTrace"].Select("EntryTime <= '" + FromTime.ToString() + "'");
                if (oldTraces != null)
                {
                    foreach (DataRow mixTrace in oldTraces)
                    {
                        if ((DateTime)mixTrace["EntryTime"] <= FromTime)
                        {
                            mixTrace.Delete();
                        }
                    }
                    // Select returns an empty array rather than null when nothing matches, so this
                    // write runs whenever the method is called.
                    DataSetToSqlCE.UpdateDatabase(FileName, DataSetToRemoveFrom, "MixTrace", "Dalvevio");
                }
            }
        }

        /// <summary>
        /// Method to provide the other classes a method to edit the datasets they are looking at.
        /// </summary>
        /// <param name="DatabasePath"></param>
        /// <param name="DataSetToUpdate"></param>
        /// <param name="TableName"></param>
        public static void UpdateDatabase(string DatabasePath, DataSet DataSetToUpdate, string TableName, string Password)
        {
            // Wraps DataSetToSqlCE.UpdateDatabase in databaseLock so writes from other classes
            // wait for, and are not interleaved with, the locked methods here.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                DataSetToSqlCE.UpdateDatabase(DatabasePath, DataSetToUpdate, TableName, Password);
            }
        }

        public static System.Data.DataTable CreateSingleMixTraceByID(System.Data.DataSet DataSetToAddTo, int MixLogID)
        {
            // Returns a new table with MixTrace's columns holding copies of the traces whose
            // MixLog_ID equals MixLogID. Clone copies only the schema and ImportRow copies each
            // row's values, so edits to the result never reach the DataSet; no match gives an
            // empty table.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                // The filter is built from the number as text, e.g. 42 gives MixLog_ID = 42.
                System.Data.DataRow[] dr_mixtrace = DataSetToAddTo.Tables["MixTrace"].Select("MixLog_ID = " + MixLogID.ToString());

                System.Data.DataTable MixTraceToView = DataSetToAddTo.Tables["MixTrace"].Clone();
                foreach (System.Data.DataRow dr in dr_mixtrace)
                {
                    MixTraceToView.ImportRow(dr);
                }
                return MixTraceToView;
            }
        }

        public static System.Data.DataTable CreateSingleMixTrace(System.Data.DataSet DataSetToAddTo, int RecipeNo, int BatchNo, System.DateTime FromTime, int TotalTime)
        {
            // Selects traces by recipe, batch and a time window instead of by MixLog_ID, and
            // returns them as a detached copy the same way CreateSingleMixTraceByID does. The
            // window excludes both ends: FromTime 08:00:00 with TotalTime 120 gives EndTime
            // 08:02:00, and only traces strictly between the two are copied. Both bounds go into
            // the filter as text in the current culture's date format.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                // We need to obtain the exact end time so we can select the mixlogs to graph between
                System.DateTime EndTime = FromTime.AddSeconds(TotalTime);

                System.Data.DataRow[] dr_mixtrace = DataSetToAddTo.Tables["MixTrace"].Select("RecipeNumber = " + RecipeNo.ToString() + " AND BatchNumber = " + BatchNo.ToString() + " AND EntryTime > '" + FromTime.ToString() + "' AND EntryTime < '" + EndTime.ToString() + "'");

                System.Data.DataTable MixTraceToView = DataSetToAddTo.Tables["MixTrace"].Clone();
                foreach (System.Data.DataRow dr in dr_mixtrace)
                {
                    MixTraceToView.ImportRow(dr);
                }
                return MixTraceToView;
            }
        }

        public static System.Data.DataTable[] CreateDualMixTraceByID(System.Data.DataSet DataSetToAddTo, DataRow MixLogRecord)
        {
            // Returns two independent copies of a log's traces: index 0 keeps the raw SensorValue
            // and index 1 has each value converted with the gains, offsets and switch point stored
            // on MixLogRecord. CreateSingleMixTraceByID is called twice so that the two tables
            // share no rows, and changing the second leaves the first raw.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                System.Data.DataTable[] MixTraceToView = new System.Data.DataTable[2];

                MixTraceToView[0] = CreateSingleMixTraceByID(DataSetToAddTo, (int)MixLogRecord["ID"]);
                MixTraceToView[1] = CreateSingleMixTraceByID(DataSetToAddTo, (int)MixLogRecord["ID"]);


                double PrewetMoistureGain = Convert.ToDouble(MixLogRecord["PrewetMoistureGain"]);
                double PrewetMoistureOffset = Convert.ToDouble(MixLogRecord["PrewetMoistureOffset"]);
                double MoistureGain1 = Convert.ToDouble(MixLogRecord["MoistureGain1"]);
                double MoistureGain2 = Convert.ToDouble(MixLogRecord["MoistureGain2"]);
                double MoistureOffset1 = Convert.ToDouble(MixLogRecord["MoistureOffset1"]);
                double MoistureOffset2 = Convert.ToDouble(MixLogRecord["MoistureOffset2"]);
                double SwitchCalPoint = Convert.ToDouble(MixLogRecord["SwitchCalPoint"]);
                foreach (System.Data.DataRow dr in MixTraceToView[1].Rows)
                {
                    // Actions below 2 use the prewet gain and offset; other actions use
                    // calibration 1 when the raw value is below SwitchCalPoint and calibration 2
                    // otherwise, each as gain times raw plus offset. Example with SwitchCalPoint
                    // 70, gain1 0.2 and offset1 -4: raw 50 becomes 6, while raw 80 uses gain2 and
                    // offset2. The int and double casts throw on DBNull.
                    if ((int)dr["Action"] < 2)
                    {
                        dr["SensorValue"] = PrewetMoistureGain * (double)dr["SensorValue"] + PrewetMoistureOffset;
                    }
                    else
                    {
                        // The switch-point comparison uses the raw reading, because SensorValue is
                        // read here before it is overwritten with the converted value.
                        if ((double)dr["SensorValue"] < SwitchCalPoint)
                        {
                            dr["SensorValue"] = MoistureGain1 * (double)dr["SensorValue"] + MoistureOffset1;
                        }
                        else
                        {
                            dr["SensorValue"] = MoistureGain2 * (double)dr["SensorValue"] + MoistureOffset2;
                        }
                    }
                }

                return MixTraceToView;
            }
        }

        public static System.Data.DataTable[] CreateDualMixTrace(System.Data.DataSet DataSetToAddTo, int RecipeNo, int BatchNo, System.DateTime FromTime, int TotalTime, DataRow MixLogRecord)
        {
            // Same two-copy conversion as CreateDualMixTraceByID, but both copies come from
            // CreateSingleMixTrace's recipe, batch and time-window selection. MixLogRecord
            // supplies only the calibration values; nothing here ties the selection arguments to
            // that record, so the calibration applied is whatever the record holds.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {
                System.Data.DataTable[] MixTraceToView = new System.Data.DataTable[2];

                MixTraceToView[0] = CreateSingleMixTrace(DataSetToAddTo, RecipeNo, BatchNo, FromTime, TotalTime);
                MixTraceToView[1] = CreateSingleMixTrace(DataSetToAddTo, RecipeNo, BatchNo, FromTime, TotalTime);


                double PrewetMoistureGain = Convert.ToDouble(MixLogRecord["PrewetMoistureGain"]);
                double PrewetMoistureOffset = Convert.ToDouble(MixLogRecord["PrewetMoistureOffset"]);
                double MoistureGain1 = Convert.ToDouble(MixLogRecord["MoistureGain1"]);
                double MoistureGain2 = Convert.ToDouble(MixLogRecord["MoistureGain2"]);
                double MoistureOffset1 = Convert.ToDouble(MixLogRecord["MoistureOffset1"]);
                double MoistureOffset2 = Convert.ToDouble(MixLogRecord["MoistureOffset2"]);
                double SwitchCalPoint = Convert.ToDouble(MixLogRecord["SwitchCalPoint"]);

                foreach (System.Data.DataRow dr in MixTraceToView[1].Rows)
                {
                    // The same action and switch-point rules as in CreateDualMixTraceByID apply to
                    // each row of the second copy.
                    if ((int)dr["Action"] < 2)
                    {
                        dr["SensorValue"] = PrewetMoistureGain * (double)dr["SensorValue"] + PrewetMoistureOffset;
                    }
                    else
                    {
                        if ((double)dr["SensorValue"] < SwitchCalPoint)
                        {
                            dr["SensorValue"] = MoistureGain1 * (double)dr["SensorValue"] + MoistureOffset1;
                        }
                        else
                        {
                            dr["SensorValue"] = MoistureGain2 * (double)dr["SensorValue"] + MoistureOffset2;
                        }
                    }
                }

                return MixTraceToView;
            }
        }

        public static void RecipeColumnCheck(Enums.Language LanguageUsed, Enums.WaterModeType WaterMode, DataSet DataSetToCheck, string FileName)
        {
            // Passes each Recipes column with a default to ColumnCreate, converts PrewetMode from
            // bit to int when the file still stores it as boolean, picks a UnitStoredAs default
            // from language and water mode, then writes the table back and reloads it keyed on
            // RecipeNumber.
            lock (databaseLock)//Locks the database against other threads while it is being used.
            {

                DataSetToSqlCE.ColumnCreate("Recipes", "RecipeName", "", 25, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "RecipeDesc", "", 255, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetTarget", 64.06f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetWaterLimit", 500.0f, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "PresetWater", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "PresetWaterLimit", 500, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "MoistureTarget", 75.06f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "WaterLimit", 500, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "WaterTrim", 0.0f, DataSetToCheck, FileName, "Dalvevio");         
                DataSetToSqlCE.ColumnCreate("Recipes", "AdmixEnablePercentage", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "AdmixAmount", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "DryWeight",0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "DryWeightCal", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "CementWeight",0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "InitialMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MaxDryMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MaxWetMixTime", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MixExtensionEnable", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MixExtensionTime", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "CementTimeout", 0, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "PlusTolerance", 2.75f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MinusTolerance", 2.75f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "AveragingTime", 10, DataSetToCheck, FileName, "Dalvevio");

                // PrewetMode is passed first with an integer default, and then converted to int
                // when GetColumnType still reports System.Boolean for it in the file.
                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetMode", 0, DataSetToCheck, FileName, "Dalvevio");
                // Converts the prewetmode over to the new int based enum in place of the old boolean value if it is still boolean
                if (DataSetToSqlCE.GetColumnType("Recipes", "PrewetMode", FileName, "Dalvevio") == "System.Boolean")
                {
                    SQLCETasks.ColumnConvert("Recipes", "PrewetMode", "int", FileName, "Dalvevio");
                }


                DataSetToSqlCE.ColumnCreate("Recipes", "ATInitialEnable", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "ATPrewetEnable", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "ATDryEnable", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "ATWetEnable", false, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackEnable", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackInitialMixDev", 1.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackInitialMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackPrewetMixDev", 1.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackPrewetMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackDryMixDev", 1.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackDryMixTime", 10, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackWetMixDev", 1.1f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoTrackWetMixTime", 10, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetMoistureOffset", -3.6463f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "PrewetMoistureGain", 0.1818f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MoistureOffset1", -3.6463f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MoistureGain1", 0.1818f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MoistureOffset2", -3.6463f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "MoistureGain2", 0.1818f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "CalcGain", 0.1818f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "CalcOffset", -3.6463f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "UsePrewetValueForCalc", false, DataSetToCheck, FileName, "Dalvevio");

                DataSetToSqlCE.ColumnCreate("Recipes", "LocalAutoLoopEnabled", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalProportionalGain", 5.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalIntegralGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "LocalDerivativeGain", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "ControlMethod", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "BatchCounter", 0, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "TemperatureSetpoint", 20.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "TemperatureCoefficient", 0.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "PresetType", false, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "SwitchCalPoint", 70.0f, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "RecipeGain", 1.0f, DataSetToCheck, FileName, "Dalvevio");
                // American settings give UnitStoredAs 1 for Metered and Timed and 2 for Weighed,
                // and a water mode outside those cases passes no UnitStoredAs at all; every other
                // language gives 0.
                if (LanguageUsed == Enums.Language.American)
                {
                    switch (WaterMode)
                    {
                        case Enums.WaterModeType.Metered:
                        case Enums.WaterModeType.Timed:
                            DataSetToSqlCE.ColumnCreate("Recipes", "UnitStoredAs", 1, DataSetToCheck, FileName, "Dalvevio");
                            break;
                        case Enums.WaterModeType.Weighed:
                            DataSetToSqlCE.ColumnCreate("Recipes", "UnitStoredAs", 2, DataSetToCheck, FileName, "Dalvevio");
                            break;
                    }
                }
                else
                {
                    DataSetToSqlCE.ColumnCreate("Recipes", "UnitStoredAs", 0, DataSetToCheck, FileName, "Dalvevio");
                }
                DataSetToSqlCE.ColumnCreate("Recipes", "RecipeUnscaledMode", -1, DataSetToCheck, FileName, "Dalvevio");
                DataSetToSqlCE.ColumnCreate("Recipes", "CalibrationMixID", 0, DataSetToCheck, FileName, "Dalvevio");
                // Written back before the reload; since the table is keyed on RecipeNumber, the
                // reload refreshes existing recipes rather than adding copies of them.
                DataSetToSqlCE.UpdateDatabase(FileName, DataSetToCheck, "Recipes", "Dalvevio");
                FillDataSet("Recipes", "RecipeNumber", DataSetToCheck, FileName, "Dalvevio");

            }
        }


        /// <summary>
        /// Returns the file path corresponding to the oldest backup in the 'D:\HC06Archives' folder.
        /// </summary>
        /// <param name="FileName">Name of current database used</param>
        /// <returns></returns>
        public static string GetOldestArchive(string FileName)
        {
            // Scans the archive folder, creating it if missing, for HC06Database*.sdf files, and
            // returns the full path of the oldest one judged by the date and sequence in its name,
            // or an empty string when no name splits into four pieces.
            Directory.CreateDirectory(@"D:\HC06Archives");
            //Retrieve all file pieces that we will need to search through to find the correct file
            string[] Files = Directory.GetFiles(@"D:\HC06Archives", "HC06Database*.sdf");
            DateTime date;
            DateTime OldestArchiveDate = new DateTime();
            int Sequence = 0;
            string OldestArchive = string.Empty;
            foreach (string file in Files)
            {

                
                    if (file.Contains("Archive"))
                    {
                        string[] Pieces = file.Split('_');
                        if (Pieces.Length == 4)
                        {
                            // Same name layout as in ArchiveOldMixLogRecords: piece 2 is the
                            // sequence and piece 3 up to the dot is the dd-MM-yyyy date. A date
                            // that fails to parse becomes the default DateTime, and a sequence
                            // that is not a number makes Convert.ToInt32 throw to the caller.
                            DateTime.TryParseExact(Pieces[3].Split('.')[0], "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);

                            // Example: files with date and sequence (D1, 2), (D1, 0) and (D2, 1),
                            // where D1 is earlier than D2, return the (D1, 0) file whatever order
                            // the directory lists them in.
                            int LastSeq = Convert.ToInt32(file.Split('_')[2]);
                            // The default DateTime means no archive has been seen yet, so the
                            // first file that parses sets the starting date. Of one date's
                            // archives the lowest sequence is the oldest.
                            if (date < OldestArchiveDate || OldestArchiveDate == new DateTime() || (date == OldestArchiveDate && LastSeq < Sequence))
                            {
                                OldestArchiveDate = date;
                                Sequence = LastSeq;
                                OldestArchive = Path.GetFullPath(file);
                            }
                        }
                    }
                

            }
            return OldestArchive;
        }

        public static long GetTotalFreediskSpace(string driveName)
        {

            // Returns AvailableFreeSpace, in bytes, for the ready drive whose Name equals
            // driveName exactly, such as a root in the form Path.GetPathRoot returns, e.g. D:\. A
            // drive that is not ready, or a name that matches no drive, gives -1.
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.IsReady && d.Name ==driveName)
                {
                    return d.AvailableFreeSpace;
                }
            }
            return -1;
        }

        public static void SaveDatabaseToRemoveableDrive(string FileName)
        {
            // Copies the file to the root of a removable drive under its own file name;
            // RootDirectory.FullName ends with a separator, so a root E:\ plus the name gives E:\
            // followed by that file name. Drives that are not ready, or do not have more free
            // bytes than the file's length, are passed over, and when none qualifies the method
            // returns without copying or reporting anything.
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.DriveType == DriveType.Removable )
                {
                    if (d.IsReady)
                    {
                        FileInfo file = new FileInfo(FileName);
                        // The file is copied to the first ready removable drive with room for
                        // it, overwriting any earlier copy. A failure reaches the caller.
                        if (d.AvailableFreeSpace > file.Length)
                        {
                            File.Copy(FileName, d.RootDirectory.FullName + Path.GetFileName(FileName),true);
                            break;
                        }
                    }
                }
            }
        }
    }
    } 

/*
 * Builds the starting schema of a SQLite database through Entity Framework Core. Up creates six
 * tables, their primary keys, one foreign key and two indexes. Column types use SQLite's storage
 * names, so C# bool columns are declared INTEGER, double columns REAL, and string and DateTime
 * columns TEXT. The tables are created one after another, and MixTrace comes after MixLog because
 * its foreign key must name a table that already exists. Both indexes are added last, once the
 * tables they cover are present.
 */
namespace DBConverterWPF.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

/// <inheritdoc />
public partial class initialCreate : Migration
{
    /// <summary>
    /// Creates the tables, keys, relationship and indexes of the model in
    /// initialCreate.Designer.cs. The seeded account of that model is not inserted: the
    /// converter only reads a database.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // UserAccounts holds one row per login, and every column is NOT NULL, so an insert must
        // supply a user name, a password hash and an access level. The Sqlite:Autoincrement
        // annotation makes Id an INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite never reuses a key.
        // For example, with rows 1, 2 and 3, deleting row 3 and inserting again gives 4, not 3.
        // Every Id in this schema uses the same annotation. No index is created on UserName, so
        // the schema does not stop two accounts from sharing a name.
        migrationBuilder.CreateTable(
            name: "UserAccounts",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                UserName = table.Column<string>(type: "TEXT", nullable: false),
                PasswordHash = table.Column<string>(type: "TEXT", nullable: false),
                AccessLevel = table.Column<int>(type: "INTEGER", nullable: false),
            },
            constraints: table =>
            {
                // Each table's key is its single Id column, under a constraint named PK_ followed
                // by the table name. Code that reads these tables with raw SQL can therefore treat
                // Id as the row identity everywhere.
                table.PrimaryKey("PK_UserAccounts", x => x.Id);
            });

        // SystemParameters is a wide row of configuration values: loop gains, valve timings, alarm
        // enable flags, analogue and weigh-scale settings and communication strings. Every column
        // is NOT NULL, including TEXT ones such as Rs232Mode and the remote connection fields, so
        // a row written without them is rejected. Nothing in the schema limits the table to one
        // row or to one row with IsActive set, because that flag has no unique index. All
        // SystemAt...MixTime columns here are REAL, unlike the matching dry and wet auto-track
        // times in Recipes.
        migrationBuilder.CreateTable(
            name: "SystemParameters",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                WaterMode = table.Column<int>(type: "INTEGER", nullable: false),
                MeterPulses = table.Column<double>(type: "REAL", nullable: false),
                MeterTimeout = table.Column<int>(type: "INTEGER", nullable: false),
                FineDelivery = table.Column<double>(type: "REAL", nullable: false),
                FineInflightWater = table.Column<double>(type: "REAL", nullable: false),
                CoarseInflightWater = table.Column<double>(type: "REAL", nullable: false),
                FineValveOnTime = table.Column<double>(type: "REAL", nullable: false),
                FineValveOffTime = table.Column<double>(type: "REAL", nullable: false),
                FineValveOnly = table.Column<bool>(type: "INTEGER", nullable: false),
                AveragingTime = table.Column<int>(type: "INTEGER", nullable: false),
                SystemProportionalGain = table.Column<double>(type: "REAL", nullable: false),
                SystemIntegralGain = table.Column<double>(type: "REAL", nullable: false),
                SystemDerivativeGain = table.Column<double>(type: "REAL", nullable: false),
                SystemAtInitialMixDev = table.Column<double>(type: "REAL", nullable: false),
                SystemAtInitialMixTime = table.Column<double>(type: "REAL", nullable: false),
                SystemAtPreWetMixDev = table.Column<double>(type: "REAL", nullable: false),
                SystemAtPreWetMixTime = table.Column<double>(type: "REAL", nullable: false),
                SystemAtDryDev = table.Column<double>(type: "REAL", nullable: false),
                SystemAtDryMixTime = table.Column<double>(type: "REAL", nullable: false),
                SystemAtWetDev = table.Column<double>(type: "REAL", nullable: false),
                SystemAtWetMixTime = table.Column<double>(type: "REAL", nullable: false),
                RemoteRecipeMethod = table.Column<int>(type: "INTEGER", nullable: false),
                Rs232Mode = table.Column<string>(type: "TEXT", nullable: false),
                CycleLoops = table.Column<int>(type: "INTEGER", nullable: false),
                RemoteSupportConnection = table.Column<string>(type: "TEXT", nullable: false),
                RemoteSupportTelephoneNumber = table.Column<string>(type: "TEXT", nullable: false),
                RemoteConnectionPublisher = table.Column<string>(type: "TEXT", nullable: false),
                RemoteConnectionSubscriber = table.Column<string>(type: "TEXT", nullable: false),
                EnableCursor = table.Column<bool>(type: "INTEGER", nullable: false),
                CementInAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                WaterMeterFaultAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                LeakingWaterValveAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                NoWaterRequiredAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                TooMuchWaterCalculatedAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                MixTooWetAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                MixTooDryAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                WaterLimitExceededEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                MaxDryMixTimeReachedEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                MaxWetMixTimeReachedEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                SensorFaultAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                MixerBladesWornAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                AnalogueIn1Config = table.Column<bool>(type: "INTEGER", nullable: false),
                AnalogueIn2Config = table.Column<bool>(type: "INTEGER", nullable: false),
                AnalogueOut1Config = table.Column<bool>(type: "INTEGER", nullable: false),
                AnalogueOut2Config = table.Column<bool>(type: "INTEGER", nullable: false),
                WeighScaleEmptyAval = table.Column<int>(type: "INTEGER", nullable: false),
                WeighScaleFullAval = table.Column<int>(type: "INTEGER", nullable: false),
                WeighScaleFullWeight = table.Column<double>(type: "REAL", nullable: false),
                MixerBladesWornValue = table.Column<int>(type: "INTEGER", nullable: false),
                MixerBladesWornTime = table.Column<int>(type: "INTEGER", nullable: false),
                AdmixMode = table.Column<int>(type: "INTEGER", nullable: false),
                SystemMaxTemp = table.Column<double>(type: "REAL", nullable: false),
                SystemMinTemp = table.Column<double>(type: "REAL", nullable: false),
                MaxMixLogs = table.Column<int>(type: "INTEGER", nullable: false),
                WaterTankFullType = table.Column<int>(type: "INTEGER", nullable: false),
                Archiving = table.Column<bool>(type: "INTEGER", nullable: false),
            },
            constraints: table =>
            {
                // Only Id is keyed here, and no other column of SystemParameters is unique or
                // indexed. A query that filters on IsActive therefore scans the whole table.
                table.PrimaryKey("PK_SystemParameters", x => x.Id);
            });

        // Settings stores display and locale choices: units, date format, languages, an
        // unscaled-display flag and a time zone id kept as TEXT. DefaultRecipeId is a plain
        // INTEGER with no foreign key to Recipes. The database therefore accepts an id that
        // matches no recipe, and deleting a recipe leaves the value unchanged. Code that follows
        // this id must handle the case where no recipe has it.
        migrationBuilder.CreateTable(
            name: "Settings",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                DefaultRecipeId = table.Column<int>(type: "INTEGER", nullable: false),
                TimeZoneId = table.Column<string>(type: "TEXT", nullable: false),
                DateFormat = table.Column<int>(type: "INTEGER", nullable: false),
                WeightUnit = table.Column<int>(type: "INTEGER", nullable: false),
                VolumeUnit = table.Column<int>(type: "INTEGER", nullable: false),
                DisplayUnscaled = table.Column<bool>(type: "INTEGER", nullable: false),
                TemperatureUnit = table.Column<int>(type: "INTEGER", nullable: false),
                LanguageUsed = table.Column<int>(type: "INTEGER", nullable: false),
                KeyboardLanguage = table.Column<int>(type: "INTEGER", nullable: false),
            },
            constraints: table =>
            {
                // As in SystemParameters, only the Id key is declared, so the schema puts no cap
                // on the number of Settings rows.
                table.PrimaryKey("PK_Settings", x => x.Id);
            });

        // Recipes holds one row per recipe: water amounts and limits, moisture targets, mix times,
        // tolerances, auto-track settings, calibration gains and offsets, and loop gains. The only
        // nullable columns are its flags MixExtensionEnable, the four At...Enable flags,
        // LocalAutoTrackEnable, UsePreWetValueForCalc, LocalAutoLoopEnabled and PreSetType.
        // Reading code must therefore keep a null flag apart from false. LocalAutoTrackDryMixTime
        // and LocalAutoTrackWetMixTime are INTEGER, while the initial and pre-wet auto-track times
        // are REAL, so they map to different numeric types. CalibrationMixId carries no foreign
        // key.
        migrationBuilder.CreateTable(
            name: "Recipes",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                RecipeNumber = table.Column<int>(type: "INTEGER", nullable: false),
                RecipeName = table.Column<string>(type: "TEXT", nullable: false),
                RecipeDesc = table.Column<string>(type: "TEXT", nullable: false),
                PreWetWater = table.Column<double>(type: "REAL", nullable: false),
                PreWetTarget = table.Column<double>(type: "REAL", nullable: false),
                PreWetWaterLimit = table.Column<double>(type: "REAL", nullable: false),
                MainWater = table.Column<double>(type: "REAL", nullable: false),
                MoistureTarget = table.Column<double>(type: "REAL", nullable: false),
                MainWaterLimit = table.Column<double>(type: "REAL", nullable: false),
                MainWaterTrim = table.Column<double>(type: "REAL", nullable: false),
                AdmixEnablePercentage = table.Column<int>(type: "INTEGER", nullable: false),
                AdmixAmount = table.Column<double>(type: "REAL", nullable: false),
                DryWeight = table.Column<double>(type: "REAL", nullable: false),
                DryWeightCal = table.Column<double>(type: "REAL", nullable: false),
                CementWeight = table.Column<double>(type: "REAL", nullable: false),
                InitialMixTime = table.Column<int>(type: "INTEGER", nullable: false),
                PreWetMixTime = table.Column<int>(type: "INTEGER", nullable: false),
                MaxDryMixTime = table.Column<int>(type: "INTEGER", nullable: false),
                MaxWetMixTime = table.Column<int>(type: "INTEGER", nullable: false),
                MixExtensionEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                MixExtensionTime = table.Column<int>(type: "INTEGER", nullable: false),
                CementTimeout = table.Column<int>(type: "INTEGER", nullable: false),
                PlusTolerance = table.Column<double>(type: "REAL", nullable: false),
                MinusTolerance = table.Column<double>(type: "REAL", nullable: false),
                AveragingTime = table.Column<int>(type: "INTEGER", nullable: false),
                PreWetMode = table.Column<int>(type: "INTEGER", nullable: false),
                AtInitialEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                AtPreWetEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                AtDryEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                AtWetEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                LocalAutoTrackEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                LocalAutoTrackInitialMixDev = table.Column<double>(type: "REAL", nullable: false),
                LocalAutoTrackInitialMixTime = table.Column<double>(type: "REAL", nullable: false),
                LocalAutoTrackPreWetMixDev = table.Column<double>(type: "REAL", nullable: false),
                LocalAutoTrackPreWetMixTime = table.Column<double>(type: "REAL", nullable: false),
                LocalAutoTrackDryMixDev = table.Column<double>(type: "REAL", nullable: false),
                LocalAutoTrackDryMixTime = table.Column<int>(type: "INTEGER", nullable: false),
                LocalAutoTrackWetMixDev = table.Column<double>(type: "REAL", nullable: false),
                LocalAutoTrackWetMixTime = table.Column<int>(type: "INTEGER", nullable: false),
                PreWetMoistureOffset = table.Column<double>(type: "REAL", nullable: false),
                PreWetMoistureGain = table.Column<double>(type: "REAL", nullable: false),
                MoistureOffset1 = table.Column<double>(type: "REAL", nullable: false),
                MoistureGain1 = table.Column<double>(type: "REAL", nullable: false),
                MoistureOffset2 = table.Column<double>(type: "REAL", nullable: false),
                MoistureGain2 = table.Column<double>(type: "REAL", nullable: false),
                CalcGain = table.Column<double>(type: "REAL", nullable: false),
                CalcOffset = table.Column<double>(type: "REAL", nullable: false),
                UsePreWetValueForCalc = table.Column<bool>(type: "INTEGER", nullable: true),
                LocalAutoLoopEnabled = table.Column<bool>(type: "INTEGER", nullable: true),
                LocalProportionalGain = table.Column<double>(type: "REAL", nullable: false),
                LocalIntegralGain = table.Column<double>(type: "REAL", nullable: false),
                LocalDerivativeGain = table.Column<double>(type: "REAL", nullable: false),
                ControlMethod = table.Column<int>(type: "INTEGER", nullable: false),
                BatchCounter = table.Column<int>(type: "INTEGER", nullable: false),
                TemperatureSetPoint = table.Column<double>(type: "REAL", nullable: false),
                TemperatureCoefficient = table.Column<double>(type: "REAL", nullable: false),
                PreSetType = table.Column<bool>(type: "INTEGER", nullable: true),
                SwitchCalPoint = table.Column<double>(type: "REAL", nullable: false),
                RecipeGain = table.Column<double>(type: "REAL", nullable: false),
                UnitStoredAs = table.Column<int>(type: "INTEGER", nullable: false),
                RecipeUnscaledMode = table.Column<int>(type: "INTEGER", nullable: false),
                CalibrationMixId = table.Column<int>(type: "INTEGER", nullable: false),
            },
            constraints: table =>
            {
                // Id is the key, and RecipeNumber is a separate number made unique by the index
                // created at the end of Up. MixLog records that number, not the recipe's Id.
                table.PrimaryKey("PK_Recipes", x => x.Id);
            });

        // MixLog keeps one row per logged mix, and most of its columns are nullable, so a reader
        // must expect nulls almost everywhere. The NOT NULL exceptions are Id, EntryTime,
        // PreWetControlMethod, ControlMethod, WetMixValue, RecipeMode and CalibrationMixId, and an
        // insert without any of them fails. Among the PreWet, Initial, Dry and Wet value families
        // with their ModeF, ModeA, ModeV, ModeE and ModeI columns, only WetMixValue is declared
        // NOT NULL. EntryTime is a DateTime kept as TEXT, the form the EF Core SQLite provider
        // uses for dates.
        migrationBuilder.CreateTable(
            name: "MixLog",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                EntryTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                RecipeNumber = table.Column<int>(type: "INTEGER", nullable: true),
                BatchNumber = table.Column<int>(type: "INTEGER", nullable: true),
                PreWetControlMethod = table.Column<int>(type: "INTEGER", nullable: false),
                ControlMethod = table.Column<int>(type: "INTEGER", nullable: false),
                AutoTrackInitial = table.Column<bool>(type: "INTEGER", nullable: true),
                AutoTrackPreWet = table.Column<bool>(type: "INTEGER", nullable: true),
                AutoTrackDry = table.Column<bool>(type: "INTEGER", nullable: true),
                AutoTrackWet = table.Column<bool>(type: "INTEGER", nullable: true),
                PreWetMixValue = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixValueModeF = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixValueModeA = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixValueModeV = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixValueModeE = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixValueModeI = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixDeviation = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixDeviationModeF = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixDeviationModeA = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixDeviationModeV = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixDeviationModeE = table.Column<double>(type: "REAL", nullable: true),
                PreWetMixDeviationModeI = table.Column<double>(type: "REAL", nullable: true),
                InitialMixValue = table.Column<double>(type: "REAL", nullable: true),
                InitialMixValueModeF = table.Column<double>(type: "REAL", nullable: true),
                InitialMixValueModeA = table.Column<double>(type: "REAL", nullable: true),
                InitialMixValueModeV = table.Column<double>(type: "REAL", nullable: true),
                InitialMixValueModeE = table.Column<double>(type: "REAL", nullable: true),
                InitialMixValueModeI = table.Column<double>(type: "REAL", nullable: true),
                InitialMixDeviation = table.Column<double>(type: "REAL", nullable: true),
                InitialMixDeviationModeF = table.Column<double>(type: "REAL", nullable: true),
                InitialMixDeviationModeA = table.Column<double>(type: "REAL", nullable: true),
                InitialMixDeviationModeV = table.Column<double>(type: "REAL", nullable: true),
                InitialMixDeviationModeE = table.Column<double>(type: "REAL", nullable: true),
                InitialMixDeviationModeI = table.Column<double>(type: "REAL", nullable: true),
                DryMixValue = table.Column<double>(type: "REAL", nullable: true),
                DryMixValueModeF = table.Column<double>(type: "REAL", nullable: true),
                DryMixValueModeA = table.Column<double>(type: "REAL", nullable: true),
                DryMixValueModeV = table.Column<double>(type: "REAL", nullable: true),
                DryMixValueModeE = table.Column<double>(type: "REAL", nullable: true),
                DryMixValueModeI = table.Column<double>(type: "REAL", nullable: true),
                DryMixDeviation = table.Column<double>(type: "REAL", nullable: true),
                DryMixDeviationModeF = table.Column<double>(type: "REAL", nullable: true),
                DryMixDeviationModeA = table.Column<double>(type: "REAL", nullable: true),
                DryMixDeviationModeV = table.Column<double>(type: "REAL", nullable: true),
                DryMixDeviationModeE = table.Column<double>(type: "REAL", nullable: true),
                DryMixDeviationModeI = table.Column<double>(type: "REAL", nullable: true),
                PrewetTargetValue = table.Column<double>(type: "REAL", nullable: true),
                TargetValue = table.Column<double>(type: "REAL", nullable: true),
                WetMixValue = table.Column<double>(type: "REAL", nullable: false),
                WetMixValueModeF = table.Column<double>(type: "REAL", nullable: true),
                WetMixValueModeA = table.Column<double>(type: "REAL", nullable: true),
                WetMixValueModeV = table.Column<double>(type: "REAL", nullable: true),
                WetMixValueModeE = table.Column<double>(type: "REAL", nullable: true),
                WetMixValueModeI = table.Column<double>(type: "REAL", nullable: true),
                WetMixDeviation = table.Column<double>(type: "REAL", nullable: true),
                WetMixDeviationModeF = table.Column<double>(type: "REAL", nullable: true),
                WetMixDeviationModeA = table.Column<double>(type: "REAL", nullable: true),
                WetMixDeviationModeV = table.Column<double>(type: "REAL", nullable: true),
                WetMixDeviationModeE = table.Column<double>(type: "REAL", nullable: true),
                WetMixDeviationModeI = table.Column<double>(type: "REAL", nullable: true),
                RecipeMode = table.Column<string>(type: "TEXT", nullable: false),
                PrewetWater = table.Column<double>(type: "REAL", nullable: true),
                MainWater = table.Column<double>(type: "REAL", nullable: true),
                CalculatedWater = table.Column<double>(type: "REAL", nullable: true),
                AutomaticTrim = table.Column<double>(type: "REAL", nullable: true),
                ManualTrim = table.Column<double>(type: "REAL", nullable: true),
                AdditionError = table.Column<double>(type: "REAL", nullable: true),
                TotalWater = table.Column<double>(type: "REAL", nullable: true),
                WcRatio = table.Column<double>(type: "REAL", nullable: true),
                InitialMixTime = table.Column<int>(type: "INTEGER", nullable: true),
                PrewetMixTime = table.Column<int>(type: "INTEGER", nullable: true),
                DryMixTime = table.Column<int>(type: "INTEGER", nullable: true),
                WetMixTime = table.Column<int>(type: "INTEGER", nullable: true),
                WaterAdditionTime = table.Column<int>(type: "INTEGER", nullable: true),
                TotalTime = table.Column<int>(type: "INTEGER", nullable: true),
                DryWeight = table.Column<double>(type: "REAL", nullable: true),
                CementWeight = table.Column<double>(type: "REAL", nullable: true),
                MixTemperature = table.Column<double>(type: "REAL", nullable: true),
                PreWetMoistureGain = table.Column<double>(type: "REAL", nullable: true),
                PreWetMoistureOffset = table.Column<double>(type: "REAL", nullable: true),
                MoistureGain1 = table.Column<double>(type: "REAL", nullable: true),
                MoistureOffset1 = table.Column<double>(type: "REAL", nullable: true),
                MoistureGain2 = table.Column<double>(type: "REAL", nullable: true),
                MoistureOffset2 = table.Column<double>(type: "REAL", nullable: true),
                CalcGain = table.Column<double>(type: "REAL", nullable: true),
                CalcOffset = table.Column<double>(type: "REAL", nullable: true),
                ProportionalGain = table.Column<double>(type: "REAL", nullable: true),
                IntegralGain = table.Column<double>(type: "REAL", nullable: true),
                DerivativeGain = table.Column<double>(type: "REAL", nullable: true),
                PresetType = table.Column<bool>(type: "INTEGER", nullable: true),
                AdmixEnablePercentage = table.Column<double>(type: "REAL", nullable: true),
                SwitchCalPoint = table.Column<double>(type: "REAL", nullable: true),
                CementInError = table.Column<bool>(type: "INTEGER", nullable: true),
                WaterMeterFault = table.Column<bool>(type: "INTEGER", nullable: true),
                LeakingWaterValve = table.Column<bool>(type: "INTEGER", nullable: true),
                WaitingForWaterTankToFill = table.Column<bool>(type: "INTEGER", nullable: true),
                NoWaterRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                TooMuchWaterCalculated = table.Column<bool>(type: "INTEGER", nullable: true),
                PreWetTargetNotReached = table.Column<bool>(type: "INTEGER", nullable: true),
                MixTooWetRejected = table.Column<bool>(type: "INTEGER", nullable: true),
                MixTooDryRejected = table.Column<bool>(type: "INTEGER", nullable: true),
                MixTooWetAccepted = table.Column<bool>(type: "INTEGER", nullable: true),
                MixTooDryAccepted = table.Column<bool>(type: "INTEGER", nullable: true),
                WaterLimitExceeded = table.Column<bool>(type: "INTEGER", nullable: true),
                MaxDryTimeReached = table.Column<bool>(type: "INTEGER", nullable: true),
                MaxWetTimeReached = table.Column<bool>(type: "INTEGER", nullable: true),
                MixAborted = table.Column<bool>(type: "INTEGER", nullable: true),
                SensorFault = table.Column<bool>(type: "INTEGER", nullable: true),
                MixerBladesWorn = table.Column<bool>(type: "INTEGER", nullable: true),
                CalibrationMix = table.Column<bool>(type: "INTEGER", nullable: true),
                CalibrationMixId = table.Column<int>(type: "INTEGER", nullable: false),
            },
            constraints: table =>
            {
                // Unlike Recipes, MixLog has no index on RecipeNumber and no foreign key to
                // Recipes. The number is nullable and stored as a plain value, so the table
                // accepts a number that matches no recipe. Several columns echo recipe settings
                // under other spellings or types: PrewetWater, PrewetMixTime and PresetType here
                // against PreWetWater, PreWetMixTime and PreSetType in Recipes.
                // AdmixEnablePercentage is REAL here but INTEGER in Recipes, so mapping between
                // the two needs a conversion.
                table.PrimaryKey("PK_MixLog", x => x.Id);
            });

        // MixTrace holds timestamped rows that each belong to one MixLog row. Each row carries a
        // sensor value in its plain, ModeF, ModeA, ModeV, ModeE and ModeI forms, an integer action
        // code and a water amount. Every column is NOT NULL, so a trace row cannot be written
        // without a MixLogId. This table must be built after MixLog because of the foreign key
        // declared below.
        migrationBuilder.CreateTable(
            name: "MixTrace",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                MixLogId = table.Column<int>(type: "INTEGER", nullable: false),
                EntryTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                SensorValue = table.Column<double>(type: "REAL", nullable: false),
                SensorValueModeF = table.Column<double>(type: "REAL", nullable: false),
                SensorValueModeA = table.Column<double>(type: "REAL", nullable: false),
                SensorValueModeV = table.Column<double>(type: "REAL", nullable: false),
                SensorValueModeE = table.Column<double>(type: "REAL", nullable: false),
                SensorValueModeI = table.Column<double>(type: "REAL", nullable: false),
                CurrentAction = table.Column<int>(type: "INTEGER", nullable: false),
                WaterAmount = table.Column<double>(type: "REAL", nullable: false),
            },
            constraints: table =>
            {
                // Id alone is the key, and the link to the parent log sits in MixLogId rather than
                // in a composite key. Traces of the same log share MixLogId and differ by Id.
                table.PrimaryKey("PK_MixTrace", x => x.Id);
                // This foreign key ties MixTrace.MixLogId to MixLog.Id, so inserting a trace whose
                // MixLogId names no log fails. With Cascade, deleting a MixLog row also deletes
                // its traces; for example, removing log 7 removes every MixTrace row whose
                // MixLogId is 7. SQLite applies foreign keys only while foreign-key enforcement is
                // on for the connection. A connection opened without it accepts orphan traces and
                // does not cascade.
                table.ForeignKey(
                    name: "FK_MixTrace_MixLog_MixLogId",
                    column: x => x.MixLogId,
                    principalTable: "MixLog",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // This index on MixTrace.MixLogId is non-unique, because one log owns many traces. It
        // serves lookups of all traces for one log, such as WHERE MixLogId = 7. It also serves the
        // search SQLite makes for child rows when a MixLog row is deleted and the cascade runs.
        migrationBuilder.CreateIndex(
            name: "IX_MixTrace_MixLogId",
            table: "MixTrace",
            column: "MixLogId");

        // Makes RecipeNumber unique across Recipes. If a recipe numbered 5 is already stored,
        // inserting another row with number 5, or updating a row to 5, fails with a constraint
        // error. Because of this, a RecipeNumber read from MixLog matches at most one recipe. The
        // index is created after its table, since an index can only be built on an existing table.
        migrationBuilder.CreateIndex(
            name: "IX_Recipes_RecipeNumber",
            table: "Recipes",
            column: "RecipeNumber",
            unique: true);
    }
}

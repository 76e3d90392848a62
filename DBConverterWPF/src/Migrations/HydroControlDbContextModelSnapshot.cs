/*
 * Records, for Entity Framework Core migrations, the database model behind HydroControlDbContext:
 * six tables (MixLog, MixTrace, Recipes, Settings, SystemParameters, UserAccounts) with their
 * SQLite column types, nullability, keys, indexes, one seeded account row and one relationship.
 * BuildModel registers each entity by its fully qualified type name as a string, lists its
 * columns, then sets its key, indexes and table name. Two later blocks reopen MixTrace and MixLog
 * to wire the MixTrace-to-MixLog foreign key and the MixLog.MixTraces collection. When a new
 * migration is added, EF Core compares the context's current model with this one, and the
 * differences become that migration's operations. Editing this file by hand without a matching
 * migration makes the next migration leave out or repeat schema changes.
 */
using System;
using DBConverterWPF;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace DBConverterWPF.Migrations
{
    [DbContext(typeof(HydroControlDbContext))]
    partial class HydroControlDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Stamps the model with the EF Core version it was built against. Migrations tooling
            // reads this annotation to tell which version produced the snapshot.
            modelBuilder.HasAnnotation("ProductVersion", "7.0.12");

            // MixLog holds one row per logged mix. Most of its columns are nullable, so a log row
            // can be saved with only the NOT NULL columns filled in: Id, CalibrationMixId,
            // ControlMethod, EntryTime, PreWetControlMethod, RecipeMode and WetMixValue.
            modelBuilder.Entity("DBConverterWPF.HC07Models.MixLog", b =>
                {
                    // ValueGeneratedOnAdd on an integer key makes SQLite assign the value. A new
                    // entity saved with Id 0 gets the next rowid, and EF Core writes it back into
                    // the entity after SaveChanges. Each table's Id follows this same pattern.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // A double? mapped to REAL becomes a nullable SQLite column. A null stays null
                    // here; it is not turned into 0.0 on save.
                    b.Property<double?>("AdditionError")
                        .HasColumnType("REAL");

                    b.Property<double?>("AdmixEnablePercentage")
                        .HasColumnType("REAL");

                    // A bool? stored as INTEGER holds 0, 1 or NULL. The Auto-track flags that
                    // follow can therefore express "not recorded" as well as true or false.
                    b.Property<bool?>("AutoTrackDry")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AutoTrackInitial")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AutoTrackPreWet")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AutoTrackWet")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("AutomaticTrim")
                        .HasColumnType("REAL");

                    // int? maps to a nullable INTEGER column. BatchNumber carries no unique index,
                    // so any number of logs may share the same value.
                    b.Property<int?>("BatchNumber")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("CalcGain")
                        .HasColumnType("REAL");

                    b.Property<double?>("CalcOffset")
                        .HasColumnType("REAL");

                    b.Property<double?>("CalculatedWater")
                        .HasColumnType("REAL");

                    b.Property<bool?>("CalibrationMix")
                        .HasColumnType("INTEGER");

                    // Unlike the neighbouring columns, CalibrationMixId is a non-nullable int and
                    // therefore NOT NULL. An entity that never sets it is saved with the CLR
                    // default of 0. No foreign key is declared, so the value is not checked
                    // against any table.
                    b.Property<int>("CalibrationMixId")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("CementInError")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("CementWeight")
                        .HasColumnType("REAL");

                    // ControlMethod is a NOT NULL INTEGER column. Any int value is accepted,
                    // because the model places no range or check constraint on it.
                    b.Property<int>("ControlMethod")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("DerivativeGain")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviation")
                        .HasColumnType("REAL");

                    // Each phase value (dry, initial, pre-wet, wet) is stored as a base column
                    // plus five variants suffixed ModeA, ModeE, ModeF, ModeI and ModeV, and each
                    // variant is its own nullable REAL column. Adding another suffix would mean
                    // one new column per phase, for both the deviation and the value groups.
                    b.Property<double?>("DryMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeV")
                        .HasColumnType("REAL");

                    // Mix-time columns in MixLog are nullable INTEGERs. The matching recipe-side
                    // times below are stored as a mix of INTEGER and REAL.
                    b.Property<int?>("DryMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("DryMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryWeight")
                        .HasColumnType("REAL");

                    // EntryTime is a NOT NULL DateTime. The SQLite provider stores DateTime values
                    // as TEXT, so database-side comparisons and ORDER BY on this column compare
                    // strings. That gives chronological order only while every value is written in
                    // the provider's single fixed format.
                    b.Property<DateTime>("EntryTime")
                        .HasColumnType("TEXT");

                    b.Property<double?>("InitialMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeV")
                        .HasColumnType("REAL");

                    // InitialMixTime is nullable here, whereas Recipe declares a NOT NULL int
                    // column of the same name. Copying a log value into a recipe therefore needs a
                    // fallback for null.
                    b.Property<int?>("InitialMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("InitialMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("IntegralGain")
                        .HasColumnType("REAL");

                    b.Property<bool?>("LeakingWaterValve")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("MainWater")
                        .HasColumnType("REAL");

                    b.Property<double?>("ManualTrim")
                        .HasColumnType("REAL");

                    b.Property<bool?>("MaxDryTimeReached")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MaxWetTimeReached")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixAborted")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("MixTemperature")
                        .HasColumnType("REAL");

                    b.Property<bool?>("MixTooDryAccepted")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixTooDryRejected")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixTooWetAccepted")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixTooWetRejected")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixerBladesWorn")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("MoistureGain1")
                        .HasColumnType("REAL");

                    b.Property<double?>("MoistureGain2")
                        .HasColumnType("REAL");

                    b.Property<double?>("MoistureOffset1")
                        .HasColumnType("REAL");

                    b.Property<double?>("MoistureOffset2")
                        .HasColumnType("REAL");

                    b.Property<bool?>("NoWaterRequired")
                        .HasColumnType("INTEGER");

                    // PreWetControlMethod is, like ControlMethod, a NOT NULL INTEGER, so it is
                    // stored as 0 when an entity never sets it.
                    b.Property<int>("PreWetControlMethod")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("PreWetMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMoistureGain")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMoistureOffset")
                        .HasColumnType("REAL");

                    b.Property<bool?>("PreWetTargetNotReached")
                        .HasColumnType("INTEGER");

                    // These column-name strings must match the entity's property names exactly,
                    // including case. Here the name is PresetType, while Recipe uses PreSetType.
                    // If a property is renamed, the next migration sees a column removed and a new
                    // one added unless the change is expressed as a rename.
                    b.Property<bool?>("PresetType")
                        .HasColumnType("INTEGER");

                    // PrewetMixTime, PrewetTargetValue and PrewetWater use the lowercase "w"
                    // spelling, while the nearby pre-wet columns use PreWet. Code that reads these
                    // columns by name, as in raw SQL, must use the exact spelling of each.
                    b.Property<int?>("PrewetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("PrewetTargetValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("PrewetWater")
                        .HasColumnType("REAL");

                    b.Property<double?>("ProportionalGain")
                        .HasColumnType("REAL");

                    // IsRequired on a string gives a NOT NULL TEXT column. Saving a MixLog whose
                    // RecipeMode is null fails at the database with a constraint error. An empty
                    // string is accepted.
                    b.Property<string>("RecipeMode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // RecipeNumber here is a nullable INTEGER with no foreign key to Recipes. A
                    // log refers to a recipe only by this value, so deleting or renumbering a
                    // recipe leaves existing logs unchanged.
                    b.Property<int?>("RecipeNumber")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("SensorFault")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("SwitchCalPoint")
                        .HasColumnType("REAL");

                    b.Property<double?>("TargetValue")
                        .HasColumnType("REAL");

                    b.Property<bool?>("TooMuchWaterCalculated")
                        .HasColumnType("INTEGER");

                    // TotalTime and WaterAdditionTime are nullable INTEGER columns. The model does
                    // not set their unit.
                    b.Property<int?>("TotalTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("TotalWater")
                        .HasColumnType("REAL");

                    b.Property<bool?>("WaitingForWaterTankToFill")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("WaterAdditionTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("WaterLimitExceeded")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("WaterMeterFault")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("WcRatio")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeV")
                        .HasColumnType("REAL");

                    b.Property<int?>("WetMixTime")
                        .HasColumnType("INTEGER");

                    // WetMixValue is a non-nullable double, unlike the other mix values in this
                    // table. The column is NOT NULL, and an entity that never sets it is saved as
                    // 0.0.
                    b.Property<double>("WetMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeV")
                        .HasColumnType("REAL");

                    // Id is the primary key, which SQLite enforces as unique and not null.
                    b.HasKey("Id");

                    // The null schema argument leaves the table without a schema name, since
                    // SQLite has no schemas. The table is named MixLog regardless of the CLR class
                    // name.
                    b.ToTable("MixLog", (string)null);
                });

            // MixTrace stores time-stamped samples taken during a mix. Every column is NOT NULL,
            // so each field must hold a value when a row is saved. Each row belongs to one MixLog
            // through MixLogId.
            modelBuilder.Entity("DBConverterWPF.HC07Models.MixTrace", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("CurrentAction")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EntryTime")
                        .HasColumnType("TEXT");

                    // MixLogId is the foreign-key column wired up in the relationship block near
                    // the end of BuildModel. It must name an existing MixLog row, or the insert
                    // fails the foreign-key check.
                    b.Property<int>("MixLogId")
                        .HasColumnType("INTEGER");

                    // The sensor reading and its five suffixed variants are non-nullable REAL
                    // columns. A trace row saved without them stores 0.0 rather than NULL.
                    b.Property<double>("SensorValue")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeV")
                        .HasColumnType("REAL");

                    // WaterAmount is the only water quantity in MixTrace. It is NOT NULL like
                    // every other column in this table.
                    b.Property<double>("WaterAmount")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    // This is a non-unique index, so many traces can share one MixLogId. It speeds
                    // up loading a log's traces and the cascade delete that runs when a MixLog row
                    // is removed.
                    b.HasIndex("MixLogId");

                    b.ToTable("MixTrace", (string)null);
                });

            // Recipe holds stored mix recipes in a table named Recipes. Most numeric columns here
            // are NOT NULL, while the Enable flags are nullable bools.
            modelBuilder.Entity("DBConverterWPF.HC07Models.Recipe", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Non-nullable doubles in Recipe become NOT NULL REAL columns, unlike the
                    // nullable doubles of the same names in MixLog, such as CalcGain or MainWater.
                    // Copying from a log into a recipe needs a value for each of them.
                    b.Property<double>("AdmixAmount")
                        .HasColumnType("REAL");

                    // AdmixEnablePercentage is an INTEGER here but a nullable REAL in MixLog. A
                    // fractional log value must be rounded or truncated before it can be stored in
                    // a recipe.
                    b.Property<int>("AdmixEnablePercentage")
                        .HasColumnType("INTEGER");

                    // The four Enable flags for dry, initial, pre-wet and wet are nullable, so a
                    // recipe may leave any of them unset (NULL).
                    b.Property<bool?>("AtDryEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtInitialEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtPreWetEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtWetEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AveragingTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BatchCounter")
                        .HasColumnType("INTEGER");

                    b.Property<double>("CalcGain")
                        .HasColumnType("REAL");

                    b.Property<double>("CalcOffset")
                        .HasColumnType("REAL");

                    // CalibrationMixId is a plain NOT NULL INTEGER with no foreign key. Its value
                    // is never checked against MixLog or any other table.
                    b.Property<int>("CalibrationMixId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CementTimeout")
                        .HasColumnType("INTEGER");

                    b.Property<double>("CementWeight")
                        .HasColumnType("REAL");

                    b.Property<int>("ControlMethod")
                        .HasColumnType("INTEGER");

                    b.Property<double>("DryWeight")
                        .HasColumnType("REAL");

                    b.Property<double>("DryWeightCal")
                        .HasColumnType("REAL");

                    b.Property<int>("InitialMixTime")
                        .HasColumnType("INTEGER");

                    // LocalAutoLoopEnabled and LocalAutoTrackEnable are nullable bools stored as
                    // INTEGER 0, 1 or NULL.
                    b.Property<bool?>("LocalAutoLoopEnabled")
                        .HasColumnType("INTEGER");

                    b.Property<double>("LocalAutoTrackDryMixDev")
                        .HasColumnType("REAL");

                    // The LocalAutoTrack times mix storage types: the dry and wet times are
                    // INTEGER, while the initial and pre-wet times below are REAL. Code that
                    // copies them between phases must convert accordingly.
                    b.Property<int>("LocalAutoTrackDryMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("LocalAutoTrackEnable")
                        .HasColumnType("INTEGER");

                    b.Property<double>("LocalAutoTrackInitialMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackInitialMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackPreWetMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackPreWetMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackWetMixDev")
                        .HasColumnType("REAL");

                    b.Property<int>("LocalAutoTrackWetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double>("LocalDerivativeGain")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalIntegralGain")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalProportionalGain")
                        .HasColumnType("REAL");

                    b.Property<double>("MainWater")
                        .HasColumnType("REAL");

                    b.Property<double>("MainWaterLimit")
                        .HasColumnType("REAL");

                    b.Property<double>("MainWaterTrim")
                        .HasColumnType("REAL");

                    b.Property<int>("MaxDryMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MaxWetMixTime")
                        .HasColumnType("INTEGER");

                    // MinusTolerance and PlusTolerance are separate NOT NULL columns. The model
                    // places no check between them, so either may be larger.
                    b.Property<double>("MinusTolerance")
                        .HasColumnType("REAL");

                    b.Property<bool?>("MixExtensionEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MixExtensionTime")
                        .HasColumnType("INTEGER");

                    b.Property<double>("MoistureGain1")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureGain2")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureOffset1")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureOffset2")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureTarget")
                        .HasColumnType("REAL");

                    b.Property<double>("PlusTolerance")
                        .HasColumnType("REAL");

                    // PreSetType is a nullable bool whose name differs in case from MixLog's
                    // PresetType. Each string maps only to its own entity's property.
                    b.Property<bool?>("PreSetType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreWetMixTime")
                        .HasColumnType("INTEGER");

                    // PreWetMode is a NOT NULL INTEGER with no range constraint.
                    b.Property<int>("PreWetMode")
                        .HasColumnType("INTEGER");

                    b.Property<double>("PreWetMoistureGain")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetMoistureOffset")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetTarget")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetWater")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetWaterLimit")
                        .HasColumnType("REAL");

                    // RecipeDesc and RecipeName are NOT NULL TEXT columns. A null fails on insert,
                    // while an empty string is stored as given.
                    b.Property<string>("RecipeDesc")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<double>("RecipeGain")
                        .HasColumnType("REAL");

                    b.Property<string>("RecipeName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // RecipeNumber is a NOT NULL INTEGER that is also covered by the unique index
                    // set below.
                    b.Property<int>("RecipeNumber")
                        .HasColumnType("INTEGER");

                    // RecipeUnscaledMode and UnitStoredAs are NOT NULL INTEGER columns with no
                    // range constraint.
                    b.Property<int>("RecipeUnscaledMode")
                        .HasColumnType("INTEGER");

                    b.Property<double>("SwitchCalPoint")
                        .HasColumnType("REAL");

                    b.Property<double>("TemperatureCoefficient")
                        .HasColumnType("REAL");

                    b.Property<double>("TemperatureSetPoint")
                        .HasColumnType("REAL");

                    b.Property<int>("UnitStoredAs")
                        .HasColumnType("INTEGER");

                    // UsePreWetValueForCalc is a nullable bool, so it may hold true, false or
                    // NULL.
                    b.Property<bool?>("UsePreWetValueForCalc")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index on RecipeNumber rejects a second recipe with the same
                    // number. For example, inserting two recipes both numbered 5 makes SaveChanges
                    // throw a DbUpdateException on the second insert, and renumbering a recipe
                    // onto a number already in use fails the same way.
                    b.HasIndex("RecipeNumber")
                        .IsUnique();

                    // The table is named Recipes, in the plural, even though the entity name is
                    // Recipe. Raw SQL must use the table name.
                    b.ToTable("Recipes", (string)null);
                });

            // Settings holds display and locale preferences. Every column is NOT NULL, and nothing
            // in the model limits the table to a single row.
            modelBuilder.Entity("DBConverterWPF.HC07Models.Settings", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DateFormat")
                        .HasColumnType("INTEGER");

                    // DefaultRecipeId is a plain integer with no foreign key, so it can point at
                    // an Id or a number that no longer exists in Recipes.
                    b.Property<int>("DefaultRecipeId")
                        .HasColumnType("INTEGER");

                    // DisplayUnscaled is a non-nullable bool stored as INTEGER 0 or 1.
                    b.Property<bool>("DisplayUnscaled")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardLanguage")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LanguageUsed")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TemperatureUnit")
                        .HasColumnType("INTEGER");

                    // TimeZoneId is required TEXT. A null fails on insert, and the model does not
                    // check whether the stored text is a valid zone identifier.
                    b.Property<string>("TimeZoneId")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("VolumeUnit")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WeightUnit")
                        .HasColumnType("INTEGER");

                    // Id is the primary key; no other index is defined on Settings.
                    b.HasKey("Id");

                    b.ToTable("Settings", (string)null);
                });

            // SystemParameters holds plant-wide configuration. Every column is NOT NULL, and the
            // bool flags map to INTEGER 0 or 1.
            modelBuilder.Entity("DBConverterWPF.HC07Models.SystemParameters", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AdmixMode, WaterMode, RemoteRecipeMethod and WaterTankFullType are NOT NULL
                    // INTEGER columns with no range constraint.
                    b.Property<int>("AdmixMode")
                        .HasColumnType("INTEGER");

                    // The four analogue configuration flags are non-nullable bools, so each one is
                    // stored as 0 or 1 and never NULL.
                    b.Property<bool>("AnalogueIn1Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueIn2Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueOut1Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueOut2Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Archiving")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AveragingTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CementInAlarmEnable")
                        .HasColumnType("INTEGER");

                    // The water-delivery and valve timing values, such as the inflight amounts and
                    // the fine valve on and off times, are NOT NULL REAL columns with no range
                    // constraint in the model.
                    b.Property<double>("CoarseInflightWater")
                        .HasColumnType("REAL");

                    b.Property<int>("CycleLoops")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableCursor")
                        .HasColumnType("INTEGER");

                    b.Property<double>("FineDelivery")
                        .HasColumnType("REAL");

                    b.Property<double>("FineInflightWater")
                        .HasColumnType("REAL");

                    b.Property<double>("FineValveOffTime")
                        .HasColumnType("REAL");

                    b.Property<double>("FineValveOnTime")
                        .HasColumnType("REAL");

                    b.Property<bool>("FineValveOnly")
                        .HasColumnType("INTEGER");

                    // IsActive is an ordinary bool column. No unique or filtered index enforces
                    // that only one row is active, so any number of rows may hold 1.
                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LeakingWaterValveAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MaxDryMixTimeReachedEnable")
                        .HasColumnType("INTEGER");

                    // MaxMixLogs is only a stored INTEGER. The schema itself does not cap the
                    // number of MixLog rows.
                    b.Property<int>("MaxMixLogs")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MaxWetMixTimeReachedEnable")
                        .HasColumnType("INTEGER");

                    b.Property<double>("MeterPulses")
                        .HasColumnType("REAL");

                    b.Property<int>("MeterTimeout")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MixTooDryAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MixTooWetAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MixerBladesWornAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MixerBladesWornTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MixerBladesWornValue")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NoWaterRequiredAlarmEnable")
                        .HasColumnType("INTEGER");

                    // The remote connection and support strings are all required TEXT columns.
                    // Each one must be non-null on save, and an empty string is allowed.
                    b.Property<string>("RemoteConnectionPublisher")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("RemoteConnectionSubscriber")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("RemoteRecipeMethod")
                        .HasColumnType("INTEGER");

                    b.Property<string>("RemoteSupportConnection")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("RemoteSupportTelephoneNumber")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Rs232Mode is required TEXT rather than an integer, so it accepts any
                    // non-null string.
                    b.Property<string>("Rs232Mode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("SensorFaultAlarmEnable")
                        .HasColumnType("INTEGER");

                    // These are the system-wide counterparts of the recipe's LocalAutoTrack and
                    // Local gain columns. Here every time value is stored as REAL.
                    b.Property<double>("SystemAtDryDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtDryMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtInitialMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtInitialMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtPreWetMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtPreWetMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtWetDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtWetMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemDerivativeGain")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemIntegralGain")
                        .HasColumnType("REAL");

                    // SystemMaxTemp and SystemMinTemp are independent NOT NULL REAL columns. No
                    // constraint keeps the minimum below the maximum.
                    b.Property<double>("SystemMaxTemp")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemMinTemp")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemProportionalGain")
                        .HasColumnType("REAL");

                    b.Property<bool>("TooMuchWaterCalculatedAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WaterLimitExceededEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WaterMeterFaultAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WaterMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WaterTankFullType")
                        .HasColumnType("INTEGER");

                    // The two weigh-scale analogue readings are INTEGER columns, while
                    // WeighScaleFullWeight is REAL. Code that mixes them in a calculation must
                    // convert types.
                    b.Property<int>("WeighScaleEmptyAval")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WeighScaleFullAval")
                        .HasColumnType("INTEGER");

                    b.Property<double>("WeighScaleFullWeight")
                        .HasColumnType("REAL");

                    // Id is the only key on SystemParameters, and the table has no other index.
                    b.HasKey("Id");

                    b.ToTable("SystemParameters", (string)null);
                });

            // UserAccounts stores login accounts with an access level and a password hash.
            // UserName has no unique index, so the schema allows duplicate names.
            modelBuilder.Entity("DBConverterWPF.HC07Models.UserAccounts", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessLevel")
                        .HasColumnType("INTEGER");

                    // PasswordHash and UserName are both required TEXT columns, so a null in
                    // either fails on insert.
                    b.Property<string>("PasswordHash")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("UserAccounts", (string)null);

                    // HasData seeds one account with an explicit Id of 1 and access level 2. Seed
                    // rows need explicit key values, and migrations own them: changing a seeded
                    // value here produces an UpdateData operation, and removing the entry produces
                    // a DeleteData operation. Any row inserted at run time with Id 1 would clash
                    // with this seed.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            AccessLevel = 2,
                            PasswordHash = "<PASSWORD_HASH_PLACEHOLDER>",
                            UserName = "Dalvevio"
                        });
                });

            // This block reopens MixTrace only to configure its relationship. The properties and
            // key declared earlier for MixTrace stay in force.
            modelBuilder.Entity("DBConverterWPF.HC07Models.MixTrace", b =>
                {
                    // With a null navigation name, MixTrace has no reference property back to its
                    // MixLog; only MixLog's MixTraces collection exists. IsRequired makes MixLogId
                    // NOT NULL. Cascade delete means that deleting a MixLog also deletes all of
                    // its MixTrace rows, both in tracked entities and in the database.
                    b.HasOne("DBConverterWPF.HC07Models.MixLog", null)
                        .WithMany("MixTraces")
                        .HasForeignKey("MixLogId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // This block reopens MixLog to declare the collection navigation that is the other end
            // of the relationship configured just above.
            modelBuilder.Entity("DBConverterWPF.HC07Models.MixLog", b =>
                {
                    // MixTraces is the collection property on MixLog that EF Core fills with the
                    // log's traces when they are loaded through Include or lazy loading.
                    b.Navigation("MixTraces");
                });
#pragma warning restore 612, 618
        }
    }
}

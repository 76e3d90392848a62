/*
 * Describes database rows as plain property classes: a mix log with per-phase values and
 * deviations, times, water totals, tuning gains and status flags; the per-sample traces of a mix;
 * recipes; system parameters; and user accounts. Attributes from the SQLite library and from
 * DataAnnotations are combined to mark keys, auto-assigned IDs, required fields and lengths. A DTO
 * maps to the same MixLog table as the log class and can also carry a list of traces, so a log and
 * its samples can be handled together. None of the classes has behaviour; they only carry column
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using Microsoft.Data.Sqlite;
using SQLite;
using TableAttribute = System.ComponentModel.DataAnnotations.Schema.TableAttribute;
using MaxLengthAttribute = System.ComponentModel.DataAnnotations.MaxLengthAttribute;

namespace DBConverterWPF.HC06Models
{
    /// <summary>
    /// One row of the MixLog table, with an auto-assigned ID and a flat set of columns for each
    /// mixing phase; HC06MixLogDTO repeats these columns with the same names and types, so a column
    /// added here needs the same change there.
    /// </summary>
    [Table("MixLog")]
    public class HC06MixLog
    {
        /// <summary>
        /// PrimaryKey and AutoIncrement come from the SQLite library, so the database assigns ID on
        /// insert and a new object can leave it at 0.
        /// </summary>
        [Required]
        [PrimaryKey]
        [AutoIncrement]
        [Identity]
        public int ID { get; set; }

        /// <summary>
        /// The recipe and batch numbers are stored as plain ints with no attribute tying them to a
        /// Recipes row.
        /// </summary>
        public DateTime EntryTime { get; set; }
        public int RecipeNumber { get; set; }
        public int BatchNumber { get; set; }
        /// <summary>
        /// Both control methods are kept as text here, while HC06Recipe stores ControlMethod as an
        /// int, so copying between them needs an explicit conversion.
        /// </summary>
        public string PrewetControlMethod { get; set; }
        public string ControlMethod { get; set; }
        public bool AutoTrackInitial { get; set; }
        public bool AutoTrackPrewet { get; set; }
        public bool AutoTrackDry { get; set; }
        public bool AutoTrackWet { get; set; }
        /// <summary>
        /// Each phase (prewet, initial, dry, wet) has a main value plus five ModeF/A/V/E/I
        /// variants, and a deviation with the same six-column shape; a new phase or mode must
        /// follow this pattern across all four phases.
        /// </summary>
        public float PrewetMixValue { get; set; }
        public float PrewetMixValueModeF { get; set; }
        public float PrewetMixValueModeA { get; set; }
        public float PrewetMixValueModeV { get; set; }
        public float PrewetMixValueModeE { get; set; }
        public float PrewetMixValueModeI { get; set; }
        public float PrewetMixDeviation { get; set; }
        public float PrewetMixDeviationModeF { get; set; }
        public float PrewetMixDeviationModeA { get; set; }
        public float PrewetMixDeviationModeV { get; set; }
        public float PrewetMixDeviationModeE { get; set; }
        public float PrewetMixDeviationModeI { get; set; }
        /// <summary>
        /// Initial phase value and its five mode variants, laid out the same way as the prewet
        /// block above.
        /// </summary>
        public float InitialMixValue { get; set; }
        public float InitialMixValueModeF { get; set; }
        public float InitialMixValueModeA { get; set; }
        public float InitialMixValueModeV { get; set; }
        public float InitialMixValueModeE { get; set; }
        public float InitialMixValueModeI { get; set; }
        /// <summary>
        /// Initial phase deviations; the column order mirrors the value block directly above.
        /// </summary>
        public float InitialMixDeviation { get; set; }
        public float InitialMixDeviationModeF { get; set; }
        public float InitialMixDeviationModeA { get; set; }
        public float InitialMixDeviationModeV { get; set; }
        public float InitialMixDeviationModeE { get; set; }
        public float InitialMixDeviationModeI { get; set; }
        /// <summary>
        /// Dry phase value and deviation blocks, with the same six-column layout as the prewet and
        /// initial phases.
        /// </summary>
        public float DryMixValue { get; set; }
        public float DryMixValueModeF { get; set; }
        public float DryMixValueModeA { get; set; }
        public float DryMixValueModeV { get; set; }
        public float DryMixValueModeE { get; set; }
        public float DryMixValueModeI { get; set; }
        public float DryMixDeviation { get; set; }
        public float DryMixDeviationModeF { get; set; }
        public float DryMixDeviationModeA { get; set; }
        public float DryMixDeviationModeV { get; set; }
        public float DryMixDeviationModeE { get; set; }
        public float DryMixDeviationModeI { get; set; }
        /// <summary>
        /// The two targets sit between the dry and wet blocks rather than with their phases; the
        /// order of properties does not tie them to either phase.
        /// </summary>
        public float PrewetTargetValue { get; set; }
        public float TargetValue { get; set; }
        /// <summary>
        /// Wet phase value and deviation blocks, completing the four-phase pattern.
        /// </summary>
        public float WetMixValue { get; set; }
        public float WetMixValueModeF { get; set; }
        public float WetMixValueModeA { get; set; }
        public float WetMixValueModeV { get; set; }
        public float WetMixValueModeE { get; set; }
        public float WetMixValueModeI { get; set; }
        public float WetMixDeviation { get; set; }
        public float WetMixDeviationModeF { get; set; }
        public float WetMixDeviationModeA { get; set; }
        public float WetMixDeviationModeV { get; set; }
        public float WetMixDeviationModeE { get; set; }
        public float WetMixDeviationModeI { get; set; }
        public string RecipeMode { get; set; }
        /// <summary>
        /// PrewetWater and MainWater are double, unlike the float water columns that follow,
        /// matching the double PrewetWater in HC06Recipe.
        /// </summary>
        public double PrewetWater { get; set; }
        public double MainWater { get; set; }
        public float CalculatedWater { get; set; }
        public float AutomaticTrim { get; set; }
        public float ManualTrim { get; set; }
        public float AdditionError { get; set; }
        public float TotalWater { get; set; }
        public float WCRatio { get; set; }
        /// <summary>
        /// Phase and total times are whole-number ints, while the recipe's LocalAutoTrack initial
        /// and prewet times are double, so copying those across needs a cast that drops any
        /// fraction.
        /// </summary>
        public int InitialMixTime { get; set; }
        public int PrewetMixTime { get; set; }
        public int DryMixTime { get; set; }
        public int WetMixTime { get; set; }
        public int WaterAdditionTime { get; set; }
        public int TotalTime { get; set; }
        public float DryWeight { get; set; }
        public float CementWeight { get; set; }
        /// <summary>
        /// MixTemperature is the only double among the measurement columns here; the weights around
        /// it are float.
        /// </summary>
        public double MixTemperature { get; set; }
        /// <summary>
        /// Gains and offsets are float here, while the same-named recipe properties are double, so
        /// assigning recipe values needs an explicit cast; a double such as 0.123456789 keeps only
        /// about seven significant digits as a float.
        /// </summary>
        public float PrewetMoistureGain { get; set; }
        public float PrewetMoistureOffset { get; set; }
        public float MoistureGain1 { get; set; }
        public float MoistureOffset1 { get; set; }
        public float MoistureGain2 { get; set; }
        public float MoistureOffset2 { get; set; }
        public float CalcGain { get; set; }
        public float CalcOffset { get; set; }
        /// <summary>
        /// The three gains are float copies of values that HC06Recipe and HC06SystemParameters hold
        /// as double.
        /// </summary>
        public float ProportionalGain { get; set; }
        public float IntegralGain { get; set; }
        public float DerivativeGain { get; set; }
        public bool PresetType { get; set; }
        /// <summary>
        /// Float here but int in HC06Recipe; an int recipe value converts to float implicitly, so
        /// no cast is needed in that direction.
        /// </summary>
        public float AdmixEnablePercentage { get; set; }
        /// <summary>
        /// Float here but double in HC06Recipe, so the same narrowing applies as for the gains.
        /// </summary>
        public float SwitchCalPoint { get; set; }
        /// <summary>
        /// Status flags, one bool column per condition; each is stored independently, so any
        /// combination of them can be set on one row.
        /// </summary>
        public bool CementInError { get; set; }
        public bool WaterMeterFault { get; set; }
        public bool LeakingWaterValve { get; set; }
        public bool WaitingForWaterTankToFill { get; set; }
        public bool NoWaterRequired { get; set; }
        public bool TooMuchWaterCalculated { get; set; }
        public bool PrewetTargetNotReached { get; set; }
        public bool MixTooWetRejected { get; set; }
        public bool MixTooDryRejected { get; set; }
        public bool MixTooWetAccepted { get; set; }
        public bool MixTooDryAccepted { get; set; }
        public bool WaterLimitExceeded { get; set; }
        public bool MaxDryTimeReached { get; set; }
        public bool MaxWetTimeReached { get; set; }
        public bool MixAborted { get; set; }
        public bool SensorFault { get; set; }
        public bool MixerBladesWorn { get; set; }
        public bool CalibrationMix { get; set; }
    }

    /// <summary>
    /// Maps to the same MixLog table as HC06MixLog but has no key or increment attributes, and adds
    /// a trace list that is not a column, so a log can be carried together with its samples.
    /// </summary>
    [Table("MixLog")]
    public class HC06MixLogDTO
    {
        /// <summary>
        /// A plain int with no attributes here; its value comes from whatever populates the object
        /// rather than from a declared key.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// NotMapped is the DataAnnotations schema attribute, so mappers that honour it do not
        /// treat this list as a MixLog column; it is not filled by anything in this class and
        /// starts as null.
        /// </summary>
        [NotMapped]
        public List<HC06MixTrace> MixTraces { get; set; }
        /// <summary>
        /// The remaining properties repeat HC06MixLog's columns one for one, by name and type.
        /// </summary>
        public DateTime EntryTime { get; set; }
        public int RecipeNumber { get; set; }
        public int BatchNumber { get; set; }
        public string PrewetControlMethod { get; set; }
        public string ControlMethod { get; set; }
        public bool AutoTrackInitial { get; set; }
        public bool AutoTrackPrewet { get; set; }
        public bool AutoTrackDry { get; set; }
        public bool AutoTrackWet { get; set; }
        /// <summary>
        /// Same six-column value and deviation blocks per phase as in HC06MixLog.
        /// </summary>
        public float PrewetMixValue { get; set; }
        public float PrewetMixValueModeF { get; set; }
        public float PrewetMixValueModeA { get; set; }
        public float PrewetMixValueModeV { get; set; }
        public float PrewetMixValueModeE { get; set; }
        public float PrewetMixValueModeI { get; set; }
        public float PrewetMixDeviation { get; set; }
        public float PrewetMixDeviationModeF { get; set; }
        public float PrewetMixDeviationModeA { get; set; }
        public float PrewetMixDeviationModeV { get; set; }
        public float PrewetMixDeviationModeE { get; set; }
        public float PrewetMixDeviationModeI { get; set; }
        public float InitialMixValue { get; set; }
        public float InitialMixValueModeF { get; set; }
        public float InitialMixValueModeA { get; set; }
        public float InitialMixValueModeV { get; set; }
        public float InitialMixValueModeE { get; set; }
        public float InitialMixValueModeI { get; set; }
        public float InitialMixDeviation { get; set; }
        public float InitialMixDeviationModeF { get; set; }
        public float InitialMixDeviationModeA { get; set; }
        public float InitialMixDeviationModeV { get; set; }
        public float InitialMixDeviationModeE { get; set; }
        public float InitialMixDeviationModeI { get; set; }
        public float DryMixValue { get; set; }
        public float DryMixValueModeF { get; set; }
        public float DryMixValueModeA { get; set; }
        public float DryMixValueModeV { get; set; }
        public float DryMixValueModeE { get; set; }
        public float DryMixValueModeI { get; set; }
        public float DryMixDeviation { get; set; }
        public float DryMixDeviationModeF { get; set; }
        public float DryMixDeviationModeA { get; set; }
        public float DryMixDeviationModeV { get; set; }
        public float DryMixDeviationModeE { get; set; }
        public float DryMixDeviationModeI { get; set; }
        public float PrewetTargetValue { get; set; }
        public float TargetValue { get; set; }
        public float WetMixValue { get; set; }
        public float WetMixValueModeF { get; set; }
        public float WetMixValueModeA { get; set; }
        public float WetMixValueModeV { get; set; }
        public float WetMixValueModeE { get; set; }
        public float WetMixValueModeI { get; set; }
        public float WetMixDeviation { get; set; }
        public float WetMixDeviationModeF { get; set; }
        public float WetMixDeviationModeA { get; set; }
        public float WetMixDeviationModeV { get; set; }
        public float WetMixDeviationModeE { get; set; }
        public float WetMixDeviationModeI { get; set; }
        public string RecipeMode { get; set; }
        /// <summary>
        /// Same double and float split as in HC06MixLog, so values copy across without casts.
        /// </summary>
        public double PrewetWater { get; set; }
        public double MainWater { get; set; }
        public float CalculatedWater { get; set; }
        public float AutomaticTrim { get; set; }
        public float ManualTrim { get; set; }
        public float AdditionError { get; set; }
        public float TotalWater { get; set; }
        public float WCRatio { get; set; }
        public int InitialMixTime { get; set; }
        public int PrewetMixTime { get; set; }
        public int DryMixTime { get; set; }
        public int WetMixTime { get; set; }
        public int WaterAdditionTime { get; set; }
        public int TotalTime { get; set; }
        public float DryWeight { get; set; }
        public float CementWeight { get; set; }
        public double MixTemperature { get; set; }
        public float PrewetMoistureGain { get; set; }
        public float PrewetMoistureOffset { get; set; }
        public float MoistureGain1 { get; set; }
        public float MoistureOffset1 { get; set; }
        public float MoistureGain2 { get; set; }
        public float MoistureOffset2 { get; set; }
        public float CalcGain { get; set; }
        public float CalcOffset { get; set; }
        public float ProportionalGain { get; set; }
        public float IntegralGain { get; set; }
        public float DerivativeGain { get; set; }
        public bool PresetType { get; set; }
        public float AdmixEnablePercentage { get; set; }
        public float SwitchCalPoint { get; set; }
        /// <summary>
        /// Status flags match HC06MixLog's, one bool each.
        /// </summary>
        public bool CementInError { get; set; }
        public bool WaterMeterFault { get; set; }
        public bool LeakingWaterValve { get; set; }
        public bool WaitingForWaterTankToFill { get; set; }
        public bool NoWaterRequired { get; set; }
        public bool TooMuchWaterCalculated { get; set; }
        public bool PrewetTargetNotReached { get; set; }
        public bool MixTooWetRejected { get; set; }
        public bool MixTooDryRejected { get; set; }
        public bool MixTooWetAccepted { get; set; }
        public bool MixTooDryAccepted { get; set; }
        public bool WaterLimitExceeded { get; set; }
        public bool MaxDryTimeReached { get; set; }
        public bool MaxWetTimeReached { get; set; }
        public bool MixAborted { get; set; }
        public bool SensorFault { get; set; }
        public bool MixerBladesWorn { get; set; }
        public bool CalibrationMix { get; set; }
    }

    /// <summary>
    /// One row of the MixTrace table: a single sample taken during a mix, with its own
    /// auto-assigned ID.
    /// </summary>
    [Table("MixTrace")]
    public class HC06MixTrace
    {
        /// <summary>
        /// As in HC06MixLog, the SQLite attributes let the database assign ID on insert.
        /// </summary>
        [Required]
        [PrimaryKey]
        [AutoIncrement]
        [Identity]
        public int ID { get; set; }

        /// <summary>
        /// An int column named after the MixLog table; no attribute here enforces that it matches
        /// an existing log row.
        /// </summary>
        public int MixLog_ID { get; set; }
        public int RecipeNumber { get; set; }
        public int BatchNumber { get; set; }
        public DateTime EntryTime { get; set; }

        /// <summary>
        /// The sample value has the same main-plus-five-mode shape as each phase in the mix log.
        /// </summary>
        public float SensorValue { get; set; }
        public float SensorValueModeF { get; set; }
        public float SensorValueModeA { get; set; }
        public float SensorValueModeV { get; set; }
        public float SensorValueModeE { get; set; }
        public float SensorValueModeI { get; set; }
        /// <summary>
        /// Action is a bare int with no enum type in this file, so its meaning rests on the numbers
        /// written to it.
        /// </summary>
        public int Action { get; set; }
        /// <summary>
        /// Float, like the water totals in HC06MixLog.
        /// </summary>
        public float WaterAmount { get; set; }
    }


    /// <summary>
    /// One row of the Recipes table; most quantities are double, so copying them into the float
    /// columns of HC06MixLog needs explicit casts.
    /// </summary>
    [Table("Recipes")]
    public class HC06Recipe
    {
        /// <summary>
        /// RecipeNumber is the key but is not marked AutoIncrement, so each row's number is
        /// supplied by the caller, and the key makes that number unique in the table.
        /// </summary>
        [Required]
        [PrimaryKey]
        public int RecipeNumber { get; set; }

        public string RecipeName { get; set; }

        /// <summary>
        /// DataAnnotations MaxLength by the alias above, capping RecipeDesc at 1000 characters for
        /// anything that honours that rule.
        /// </summary>
        [MaxLength(1000)]
        public string RecipeDesc { get; set; }

        public double PrewetWater { get; set; }
        public double PrewetTarget { get; set; }
        public double PrewetWaterLimit { get; set; }
        public double PresetWater { get; set; }
        public double PresetWaterLimit { get; set; }
        public double MoistureTarget { get; set; }
        public double WaterLimit { get; set; }
        public double WaterTrim { get; set; }
        /// <summary>
        /// An int here, while HC06MixLog stores AdmixEnablePercentage as float.
        /// </summary>
        public int AdmixEnablePercentage { get; set; }
        public double AdmixAmount { get; set; }
        public double DryWeight { get; set; }
        public double DryWeightCal { get; set; }
        public double CementWeight { get; set; }
        /// <summary>
        /// Initial and prewet times are ints, while the LocalAutoTrack initial and prewet times
        /// below are doubles.
        /// </summary>
        public int InitialMixTime { get; set; }
        public int PrewetMixTime { get; set; }
        public int MaxDryMixTime { get; set; }
        public int MaxWetMixTime { get; set; }
        public bool MixExtensionEnable { get; set; }
        public int MixExtensionTime { get; set; }
        public int CementTimeout { get; set; }
        public double PlusTolerance { get; set; }
        public double MinusTolerance { get; set; }
        public int AveragingTime { get; set; }
        /// <summary>
        /// PrewetMode is stored as a plain int with no enum type attached here.
        /// </summary>
        public int PrewetMode { get; set; }
        /// <summary>
        /// Per-phase enables, one bool for each of the four phases used in HC06MixLog.
        /// </summary>
        public bool ATInitialEnable { get; set; }
        public bool ATPrewetEnable { get; set; }
        public bool ATDryEnable { get; set; }
        public bool ATWetEnable { get; set; }
        public bool LocalAutoTrackEnable { get; set; }
        /// <summary>
        /// LocalAutoTrack deviations are double, but the times mix types: initial and prewet are
        /// double while dry and wet are int.
        /// </summary>
        public double LocalAutoTrackInitialMixDev { get; set; }
        public double LocalAutoTrackInitialMixTime { get; set; }
        public double LocalAutoTrackPrewetMixDev { get; set; }
        public double LocalAutoTrackPrewetMixTime { get; set; }
        public double LocalAutoTrackDryMixDev { get; set; }
        public int LocalAutoTrackDryMixTime { get; set; }
        public double LocalAutoTrackWetMixDev { get; set; }
        public int LocalAutoTrackWetMixTime { get; set; }
        /// <summary>
        /// Prewet and two moisture gain and offset pairs, plus a calculation pair, all double;
        /// HC06MixLog records float copies under the same names.
        /// </summary>
        public double PrewetMoistureOffset { get; set; }
        public double PrewetMoistureGain { get; set; }
        public double MoistureOffset1 { get; set; }
        public double MoistureGain1 { get; set; }
        public double MoistureOffset2 { get; set; }
        public double MoistureGain2 { get; set; }
        public double CalcGain { get; set; }
        public double CalcOffset { get; set; }
        /// <summary>
        /// A bool switch stored per recipe; nothing in this class acts on it.
        /// </summary>
        public bool UsePrewetValueForCalc { get; set; }
        public bool LocalAutoLoopEnabled { get; set; }
        /// <summary>
        /// Recipe-level gains, as doubles, alongside the system-level gains in
        /// HC06SystemParameters.
        /// </summary>
        public double LocalProportionalGain { get; set; }
        public double LocalIntegralGain { get; set; }
        public double LocalDerivativeGain { get; set; }
        /// <summary>
        /// An int here, while HC06MixLog stores ControlMethod as a string.
        /// </summary>
        public int ControlMethod { get; set; }
        public int BatchCounter { get; set; }
        public double TemperatureSetpoint { get; set; }
        public double TemperatureCoefficient { get; set; }
        public bool PresetType { get; set; }
        public double SwitchCalPoint { get; set; }
        public double RecipeGain { get; set; }
        /// <summary>
        /// These three ints carry codes with no enum type in this file.
        /// </summary>
        public int UnitStoredAs { get; set; }
        public int RecipeUnscaledMode { get; set; }
        public int CalibrationMixID { get; set; }
    }

    /// <summary>
    /// One row of the SystemParameters table, holding device-wide settings such as meter and valve
    /// timing, averaging, gains, alarm enables and analogue configuration.
    /// </summary>
    [Table("SystemParameters")]
    public class HC06SystemParameters
    {
        /// <summary>
        /// WaterMode is the primary key, so the table can hold at most one row for each WaterMode
        /// value.
        /// </summary>
        [Required]
        [PrimaryKey]
        public int WaterMode { get; set; }

        /// <summary>
        /// Meter and valve timing values are double, while MeterTimeout is an int.
        /// </summary>
        public double MeterPulses { get; set; }
        public int MeterTimeout { get; set; }
        public double FineDelivery { get; set; }
        public double FineInflightWater { get; set; }
        public double CoarseInflightWater { get; set; }
        public double WaterValveOnTime { get; set; }
        public double WaterValveOffTime { get; set; }
        public bool FineValveOnly { get; set; }
        public int AveragingTime { get; set; }
        /// <summary>
        /// The language is stored as a plain int; nothing here converts it to an enum.
        /// </summary>
        public int LanguageUsed { get; set; }
        /// <summary>
        /// System-wide gains and auto-track settings, all double; unlike HC06Recipe, every
        /// auto-track time here is a double.
        /// </summary>
        public double SystemProportionalGain { get; set; }
        public double SystemIntegralGain { get; set; }
        public double SystemDerivativeGain { get; set; }
        public double SystemATInitialMixDev { get; set; }
        public double SystemATInitialMixTime { get; set; }
        public double SystemATPrewetMixDev { get; set; }
        public double SystemATPrewetMixTime { get; set; }
        public double SystemATDryDev { get; set; }
        public double SystemATDryMixTime { get; set; }
        public double SystemATWetDev { get; set; }
        public double SystemATWetMixTime { get; set; }
        public int RemoteRecipeMethod { get; set; }

        /// <summary>
        /// DataAnnotations MaxLength limiting RS232Mode to 50 characters; the other text columns
        /// nearby have no declared limit except the telephone number.
        /// </summary>
        [MaxLength(50)]
        public string RS232Mode { get; set; }

        public int CycleLoops { get; set; }
        public string RemoteSupportConnection { get; set; }

        /// <summary>
        /// Capped at 50 characters, the same as RS232Mode.
        /// </summary>
        [MaxLength(50)]
        public string RemoteSupportTelephoneNumber { get; set; }
        public string RemoteConnectionPublisher { get; set; }
        public string RemoteConnectionSubscriber { get; set; }
        public bool EnableCursor { get; set; }
        /// <summary>
        /// Alarm enables, one bool each.
        /// </summary>
        public bool CementInAlarmEnable { get; set; }
        public bool WaterMeterFaultAlarmEnable { get; set; }
        public bool LeakingWaterValveAlarmEnable { get; set; }
        public bool NoWaterRequiredAlarmEnable { get; set; }
        public bool TooMuchWaterCalculatedAlarmEnable { get; set; }
        public bool MixTooWetAlarmEnable { get; set; }
        public bool MixTooDryAlarmEnable { get; set; }
        public bool WaterLimitExceededEnable { get; set; }
        public bool MaxDryMixTimeReachedEnable { get; set; }
        public bool MaxWetMixTimeReachedEnable { get; set; }
        public bool SensorFaultAlarmEnable { get; set; }
        public bool MixerBladesWornAlarmEnable { get; set; }
        /// <summary>
        /// Analogue input and output configurations are single bools.
        /// </summary>
        public bool AnalogueIn1Config { get; set; }
        public bool AnalogueIn2Config { get; set; }
        public bool AnalogueOut1Config { get; set; }
        public bool AnalogueOut2Config { get; set; }
        /// <summary>
        /// Weigh scale calibration values are ints.
        /// </summary>
        public int WeighScaleEmptyAVal { get; set; }
        public int WeighScaleFullAVal { get; set; }
        public int WeighScaleFullWeight { get; set; }
        public int MixerBladesWornValue { get; set; }
        public int MixerBladesWornTime { get; set; }
        public int AdmixMode { get; set; }
        public double SystemMaxTemp { get; set; }
        public double SystemMinTemp { get; set; }
        /// <summary>
        /// MaxMixLogs is an int setting; nothing in this class applies it to the MixLog table.
        /// </summary>
        public int MaxMixLogs { get; set; }
        public int WaterTankFullType { get; set; }
        public bool Archiving { get; set; }
    }

    /// <summary>
    /// One row of the UserAccounts table.
    /// </summary>
    [Table("UserAccounts")]
    public class HC06UserAccounts
    {
        /// <summary>
        /// UserID is not the key and carries no attributes, so nothing here makes it unique.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// UserName is the primary key, so each name can appear only once, and the key is a string
        /// rather than an auto-assigned number.
        /// </summary>
        [Required]
        [PrimaryKey]
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// AccessLevel is a bare int with no enum type in this file.
        /// </summary>
        public int AccessLevel { get; set; }
    }
}

/*
 * Maps one row of the MixLog table for the sqlite-net library: recipe and batch numbers, per-phase
 * readings and deviations, water amounts, times, weights, calibration and control gains, and a set
 * of alarm flags. The MixTraces list links to the MixTrace rows whose MixLogId equals this Id, and
 * the SQLiteNetExtensions helpers read or write that list together with the parent. Most fields
 * are nullable, so a NULL column reads as null and callers must check HasValue before using a
 * value.
 */
using Microsoft.Data.Sqlite;
using SQLite;
using SQLiteNetExtensions.Attributes;



namespace DBConverterWPF.HC07Models
{
    /// <summary>
    /// The table name is set explicitly because MixLogArchive declares the same name; the two
    /// classes share the column layout and differ only in the EntryTime type and the child trace
    /// type.
    /// </summary>
    [Table("MixLog")]
    public class MixLog
    {
        /// <summary>
        /// Id has no AutoIncrement attribute, so the value set on the object is the key written on
        /// insert, and MixTrace.MixLogId must hold this same number for a trace to be linked.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        /// <summary>
        /// The relationship attribute keeps this list out of the table's columns;
        /// CascadeOperation.All makes the WithChildren extension calls read, insert and delete the
        /// child traces along with this row, while a plain Get leaves the list null and a plain
        /// Insert ignores it.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<MixTrace>? MixTraces { get; set; }

        /// <summary>
        /// Indexed so lookups and ordering by time can use the index; as a DateTime it is converted
        /// by sqlite-net on read and write, whereas MixLogArchive declares this column as a raw
        /// long.
        /// </summary>
        [Indexed]
        public DateTime EntryTime { get; set; }
        public int? RecipeNumber { get; set; }
        public int? BatchNumber { get; set; }
        /// <summary>
        /// Unlike most fields here these two ints are not nullable, so an object written without
        /// setting them stores 0.
        /// </summary>
        public int PreWetControlMethod { get; set; }
        public int ControlMethod { get; set; }

        /// <summary>
        /// Nullable bools give three states: true, false, and null for a value that was never
        /// recorded.
        /// </summary>
        public bool? AutoTrackInitial { get; set; }
        public bool? AutoTrackPreWet { get; set; }
        public bool? AutoTrackDry { get; set; }
        public bool? AutoTrackWet { get; set; }

        /// <summary>
        /// Each phase (pre-wet, initial, dry, wet) has a value group and a deviation group, each
        /// made of a base field plus five variants suffixed ModeF, ModeA, ModeV, ModeE and ModeI; a
        /// field-by-field copy has to carry all six in every group.
        /// </summary>
        public double? PreWetMixValue { get; set; }
        public double? PreWetMixValueModeF { get; set; }
        public double? PreWetMixValueModeA { get; set; }
        public double? PreWetMixValueModeV { get; set; }
        public double? PreWetMixValueModeE { get; set; }
        public double? PreWetMixValueModeI { get; set; }

        public double? PreWetMixDeviation { get; set; }
        public double? PreWetMixDeviationModeF { get; set; }
        public double? PreWetMixDeviationModeA { get; set; }
        public double? PreWetMixDeviationModeV { get; set; }
        public double? PreWetMixDeviationModeE { get; set; }
        public double? PreWetMixDeviationModeI { get; set; }

        public double? InitialMixValue { get; set; }
        public double? InitialMixValueModeF { get; set; }
        public double? InitialMixValueModeA { get; set; }
        public double? InitialMixValueModeV { get; set; }
        public double? InitialMixValueModeE { get; set; }
        public double? InitialMixValueModeI { get; set; }

        public double? InitialMixDeviation { get; set; }
        public double? InitialMixDeviationModeF { get; set; }
        public double? InitialMixDeviationModeA { get; set; }
        public double? InitialMixDeviationModeV { get; set; }
        public double? InitialMixDeviationModeE { get; set; }
        public double? InitialMixDeviationModeI { get; set; }

        public double? DryMixValue { get; set; }
        public double? DryMixValueModeF { get; set; }
        public double? DryMixValueModeA { get; set; }
        public double? DryMixValueModeV { get; set; }
        public double? DryMixValueModeE { get; set; }
        public double? DryMixValueModeI { get; set; }

        public double? DryMixDeviation { get; set; }
        public double? DryMixDeviationModeF { get; set; }
        public double? DryMixDeviationModeA { get; set; }
        public double? DryMixDeviationModeV { get; set; }
        public double? DryMixDeviationModeE { get; set; }
        public double? DryMixDeviationModeI { get; set; }

        /// <summary>
        /// PrewetTargetValue is spelled with a lower-case w, unlike the PreWet fields above;
        /// sqlite-net takes the column name from the property name, so the spelling matters when
        /// matching columns.
        /// </summary>
        public double? PrewetTargetValue { get; set; }
        public double? TargetValue { get; set; }

        /// <summary>
        /// WetMixValue is the only base phase value that is not nullable, so it defaults to 0 when
        /// unset, while its Mode variants and WetMixDeviation can be null.
        /// </summary>
        public double WetMixValue { get; set; }
        public double? WetMixValueModeF { get; set; }
        public double? WetMixValueModeA { get; set; }
        public double? WetMixValueModeV { get; set; }
        public double? WetMixValueModeE { get; set; }
        public double? WetMixValueModeI { get; set; }

        public double? WetMixDeviation { get; set; }
        public double? WetMixDeviationModeF { get; set; }
        public double? WetMixDeviationModeA { get; set; }
        public double? WetMixDeviationModeV { get; set; }
        public double? WetMixDeviationModeE { get; set; }
        public double? WetMixDeviationModeI { get; set; }

        public string? RecipeMode { get; set; }
        public double? PrewetWater { get; set; }
        public double? MainWater { get; set; }
        public double? CalculatedWater { get; set; }
        public double? AutomaticTrim { get; set; }
        public double? ManualTrim { get; set; }
        public double? AdditionError { get; set; }
        public double? TotalWater { get; set; }
        public double? WcRatio { get; set; }
        /// <summary>
        /// Times are whole numbers held in ints, while weights and water amounts are doubles.
        /// </summary>
        public int? InitialMixTime { get; set; }
        public int? PrewetMixTime { get; set; }
        public int? DryMixTime { get; set; }
        public int? WetMixTime { get; set; }
        public int? WaterAdditionTime { get; set; }
        public int? TotalTime { get; set; }
        public double? DryWeight { get; set; }
        public double? CementWeight { get; set; }

        public double? MixTemperature { get; set; }
        public double? PreWetMoistureGain { get; set; }
        public double? PreWetMoistureOffset { get; set; }
        public double? MoistureGain1 { get; set; }
        public double? MoistureOffset1 { get; set; }
        public double? MoistureGain2 { get; set; }
        public double? MoistureOffset2 { get; set; }
        public double? CalcGain { get; set; }
        public double? CalcOffset { get; set; }
        public double? ProportionalGain { get; set; }
        public double? IntegralGain { get; set; }
        public double? DerivativeGain { get; set; }
        /// <summary>
        /// PresetType is spelled differently from Recipe.PreSetType, so a copy that pairs
        /// properties by name will not match them.
        /// </summary>
        public bool? PresetType { get; set; }
        /// <summary>
        /// A nullable double here but an int in Recipe: a value copied from a recipe widens without
        /// loss, while one copied back needs rounding or truncation, for example 12.6 becoming 12
        /// or 13.
        /// </summary>
        public double? AdmixEnablePercentage { get; set; }
        public double? SwitchCalPoint { get; set; }

        /// <summary>
        /// One nullable bool per alarm or status condition; SystemParameters has enable switches
        /// with similar names for several of these, but not for flags such as MixAborted or
        /// WaitingForWaterTankToFill.
        /// </summary>
        public bool? CementInError { get; set; }
        public bool? WaterMeterFault { get; set; }
        public bool? LeakingWaterValve { get; set; }
        public bool? WaitingForWaterTankToFill { get; set; }
        public bool? NoWaterRequired { get; set; }
        public bool? TooMuchWaterCalculated { get; set; }
        public bool? PreWetTargetNotReached { get; set; }
        public bool? MixTooWetRejected { get; set; }
        public bool? MixTooDryRejected { get; set; }
        public bool? MixTooWetAccepted { get; set; }
        public bool? MixTooDryAccepted { get; set; }
        public bool? WaterLimitExceeded { get; set; }
        public bool? MaxDryTimeReached { get; set; }
        public bool? MaxWetTimeReached { get; set; }
        public bool? MixAborted { get; set; }
        public bool? SensorFault { get; set; }
        public bool? MixerBladesWorn { get; set; }
        public bool? CalibrationMix { get; set; }


        /// <summary>
        /// Indexed for lookups by calibration mix; unlike the CalibrationMix flag this is a
        /// non-nullable int, so an entry written without one stores 0. Recipe has a field of the
        /// same name.
        /// </summary>
        [Indexed]
        public int CalibrationMixId { get; set; }

    }

}

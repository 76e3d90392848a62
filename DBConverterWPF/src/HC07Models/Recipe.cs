/*
 * Describes a stored recipe for Entity Framework Core: water amounts and limits, moisture targets
 * and calibration gains, mix time limits, tolerances, auto-track settings and control-loop gains.
 * RecipeNumber must be unique across rows, and this is enforced by a database index, while Id is
 * the key found by EF Core's naming convention. Many fields share names with MixLog's, but some
 * differ in type or spelling, which matters when values are copied between them.
 */
using Microsoft.EntityFrameworkCore;

namespace DBConverterWPF.HC07Models
{
    /// <summary>
    /// The unique index makes saving a second recipe with an existing RecipeNumber fail when the
    /// database applies the change, so a new number must be free or the existing row updated
    /// instead.
    /// </summary>
    [Index(nameof(RecipeNumber), IsUnique = true)]
    public class Recipe
    {
        public int Id { get; set; }
        public int RecipeNumber { get; set; }
        /// <summary>
        /// RecipeName is declared non-nullable, unlike RecipeDesc, so with nullable reference types
        /// enabled EF Core treats it as a required column.
        /// </summary>
        public string RecipeName { get; set; }
        public string? RecipeDesc { get; set; }
        public double PreWetWater { get; set; }
        public double PreWetTarget { get; set; }
        public double PreWetWaterLimit { get; set; }
        public double MainWater { get; set; }
        public double MoistureTarget { get; set; }
        public double MainWaterLimit { get; set; }
        public double MainWaterTrim { get; set; }
        /// <summary>
        /// An int here but a nullable double in MixLog.
        /// </summary>
        public int AdmixEnablePercentage { get; set; }
        public double AdmixAmount { get; set; }
        public double DryWeight { get; set; }
        public double DryWeightCal { get; set; }
        public double CementWeight { get; set; }
        public int InitialMixTime { get; set; }
        public int PreWetMixTime { get; set; }
        public int MaxDryMixTime { get; set; }
        public int MaxWetMixTime { get; set; }
        public bool? MixExtensionEnable { get; set; }
        public int MixExtensionTime { get; set; }
        public int CementTimeout { get; set; }
        public double PlusTolerance { get; set; }
        public double MinusTolerance { get; set; }
        public int AveragingTime { get; set; }
        public int PreWetMode { get; set; }
        public bool? AtInitialEnable { get; set; }
        public bool? AtPreWetEnable { get; set; }
        public bool? AtDryEnable { get; set; }
        public bool? AtWetEnable { get; set; }
        public bool? LocalAutoTrackEnable { get; set; }
        /// <summary>
        /// The initial and pre-wet auto-track times are doubles, while the dry and wet auto-track
        /// times are ints; copies between them, or from the all-double System fields in
        /// SystemParameters, must convert types.
        /// </summary>
        public double LocalAutoTrackInitialMixDev { get; set; }
        public double LocalAutoTrackInitialMixTime { get; set; }
        public double LocalAutoTrackPreWetMixDev { get; set; }
        public double LocalAutoTrackPreWetMixTime { get; set; }
        public double LocalAutoTrackDryMixDev { get; set; }
        public int LocalAutoTrackDryMixTime { get; set; }
        public double LocalAutoTrackWetMixDev { get; set; }
        public int LocalAutoTrackWetMixTime { get; set; }
        public double PreWetMoistureOffset { get; set; }
        public double PreWetMoistureGain { get; set; }
        public double MoistureOffset1 { get; set; }
        public double MoistureGain1 { get; set; }
        public double MoistureOffset2 { get; set; }
        public double MoistureGain2 { get; set; }
        public double CalcGain { get; set; }
        public double CalcOffset { get; set; }
        public bool? UsePreWetValueForCalc { get; set; }
        public bool? LocalAutoLoopEnabled { get; set; }
        public double LocalProportionalGain { get; set; }
        public double LocalIntegralGain { get; set; }
        public double LocalDerivativeGain { get; set; }
        public int ControlMethod { get; set; }

        public int BatchCounter { get; set; }

        public double TemperatureSetPoint { get; set; }
        public double TemperatureCoefficient { get; set; }
        /// <summary>
        /// PreSetType has a capital S, unlike MixLog.PresetType, so name-based copying will not
        /// pair them.
        /// </summary>
        public bool? PreSetType { get; set; }
        public double SwitchCalPoint { get; set; }
        public double RecipeGain { get; set; }
        public int UnitStoredAs { get; set; }
        public int RecipeUnscaledMode { get; set; }
        /// <summary>
        /// Non-nullable int, so a recipe saved without a calibration mix holds 0.
        /// </summary>
        public int CalibrationMixId { get; set; }
    }

}

/*
 * Groups the enumerations shared across HC06Support as nested types of Enums. DataValidation casts
 * UnitTypes to int to match a stored-unit code, so renumbering or reordering its members changes
 * which branch a stored code selects.
 */
namespace HC06Support;
public class Enums
{
    public enum AdmixModeType
    {
        Water = 0,
        Admix = 1,
        All = 2,
        AdmixEnable = 3,
    }
    public enum Action
    {
        PreWetMix,
        PreWetDone,
        CementIn,
        DryMixing,
        DryAutoTrack,
        DryAutoTrackComplete,
        CoarseAndFineValveOn,
        FineValveOnlyOn,
        WaterAdditionNoWater,
        WetMix,
        WetAutoTrack,
        WetAutoTrackComplete,
        Trimming,
        MixComplete,
        Reset,
        Paused,
        CementInFault,
        WaterMeterFault,
        LeakingWaterValve,
        NoWaterRequired,
        TooMuchWaterCalculated,
        PrewetTargetNotReahed,
        MixTooWet,
        MixTooDry,
        MixTooWetAccepted,
        MixTooDryAccepted,
        MixTooWetRejected,
        MixTooDryRejected,
        WaterLimitReached,
        MaxDryMixTimeReached,
        MaxWetMixTimeReached,
        MixAborted,
        SensorFault,
        MixerBladeWorn,
        UnKnown,
        InitialMix,
        PreWetWater,
        PreWetCoarseAndFineValve,
        PreWetFineValve,
        PreWetNoWaterAdded
    }
    /// <summary>
    /// In the range checks only American switches the limits to imperial units, and every other
    /// member, English included, checks in metric.
    /// </summary>
    public enum Language
    {
        English = 0,
        American,
        French,
        German,
        Italian,
        Spanish,
        Dutch,
        Russian,
        Polish,
        Swedish,
        Danish,
        Finnish,
        Hungarian,
        Portuguese,
        Japanese,
        Korean,
    }

    public enum UnitModeType
    {
        Metric = 0,
        AmericanImperial
    }
    /// <summary>
    /// Temperature is 0 and the rest count up from it, so in DataValidation's UnitStoredAs switch a
    /// stored code of 1 means Volume and 3 means Time.
    /// </summary>
    public enum UnitTypes
    {
        Temperature = 0,
        Volume,
        Weight,
        Time,
        Other
    }
    /// <summary>
    /// DataValidation turns Metered into a Volume check, Timed into a Time check and Weighed into a
    /// Weight check.
    /// </summary>
    public enum WaterModeType
    {
        Metered = 0,
        Timed,
        Weighed
    }
}

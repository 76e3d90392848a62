/*
 * Gathers machine-wide configuration: water metering and valve timing, averaging, system-level
 * control gains and auto-track limits, remote and serial link settings, alarm enables, analogue
 * input and output choices, weigh scale readings, a temperature range, a log limit and an
 * archiving switch. The class carries no mapping attributes, so its table, key and column names
 * depend entirely on the conventions of whatever maps it. Several fields mirror per-recipe ones in
 * Recipe, with a System prefix in place of Local.
 */
namespace DBConverterWPF.HC07Models
{
    public class SystemParameters
    {
        public int Id { get; set; }
        /// <summary>
        /// Nothing in this class keeps IsActive true on only one row.
        /// </summary>
        public bool IsActive { get; set; }
        public int WaterMode { get; set; }
        public double MeterPulses { get; set; }
        public int MeterTimeout { get; set; }
        public double FineDelivery { get; set; }
        public double FineInflightWater { get; set; }
        public double CoarseInflightWater { get; set; }
        public double FineValveOnTime { get; set; }
        public double FineValveOffTime { get; set; }
        public bool FineValveOnly { get; set; }
        public int AveragingTime { get; set; }
        /// <summary>
        /// The system gains and auto-track deviation and time pairs are all doubles, unlike Recipe,
        /// where the dry and wet auto-track times are ints.
        /// </summary>
        public double SystemProportionalGain { get; set; }
        public double SystemIntegralGain { get; set; }
        public double SystemDerivativeGain { get; set; }
        public double SystemAtInitialMixDev { get; set; }
        public double SystemAtInitialMixTime { get; set; }
        public double SystemAtPreWetMixDev { get; set; }
        public double SystemAtPreWetMixTime { get; set; }
        public double SystemAtDryDev { get; set; }
        public double SystemAtDryMixTime { get; set; }
        public double SystemAtWetDev { get; set; }
        public double SystemAtWetMixTime { get; set; }
        public int RemoteRecipeMethod { get; set; }
        /// <summary>
        /// Rs232Mode is declared non-nullable, unlike the remote connection strings below it, so
        /// code reading it assumes a value is present.
        /// </summary>
        public string Rs232Mode { get; set; }
        public int CycleLoops { get; set; }
        public string? RemoteSupportConnection { get; set; }
        public string? RemoteSupportTelephoneNumber { get; set; }
        public string? RemoteConnectionPublisher { get; set; }
        public string? RemoteConnectionSubscriber { get; set; }
        public bool EnableCursor { get; set; }

        /// <summary>
        /// Alarm enable switches named after several of MixLog's alarm flags; there is one
        /// MixTooWet and one MixTooDry switch here against MixLog's separate accepted and rejected
        /// flags.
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

        public bool AnalogueIn1Config { get; set; }
        public bool AnalogueIn2Config { get; set; }
        public bool AnalogueOut1Config { get; set; }
        public bool AnalogueOut2Config { get; set; }

        /// <summary>
        /// The weigh scale empty and full readings are ints, while the full weight is a double.
        /// </summary>
        public int WeighScaleEmptyAval { get; set; }
        public int WeighScaleFullAval { get; set; }
        public double WeighScaleFullWeight { get; set; }
        public int MixerBladesWornValue { get; set; }
        public int MixerBladesWornTime { get; set; }
        public int AdmixMode { get; set; }
        /// <summary>
        /// Two independent doubles; nothing here checks that the maximum is above the minimum.
        /// </summary>
        public double SystemMaxTemp { get; set; }
        public double SystemMinTemp { get; set; }
        /// <summary>
        /// MaxMixLogs has no range check in this class, so zero or negative values are kept as set.
        /// </summary>
        public int MaxMixLogs { get; set; }
        public int WaterTankFullType { get; set; }
        public bool Archiving { get; set; }
    }
}

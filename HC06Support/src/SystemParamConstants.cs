/*
 * Holds compile-time defaults for system-wide settings, followed by lower-limit (LL_) and
 * upper-limit (UL_) blocks for the numeric ones. Boolean and string settings have defaults only.
 * As with any C# const, these values are copied into compiled callers, so changing one requires
 * rebuilding every assembly that uses it.
 */
namespace HC06Support
{
    public static class SystemParamConstants
    {
        //Default values
        public const int WATER_MODE = 0;
        /// <summary>
        /// The meter pulse default of 1 lies well inside its 0.0001 to 200 range.
        /// </summary>
        public const float METER_PULSES = 1f;
        public const int WATER_METER_TIMEOUT = 5;
        public const int FINE_DELIVERY = 10;
        public const float FINE_INFLIGHT_WATER = 0.0f;
        public const float COARSE_INFLIGHT_WATER = 0.0f;
        /// <summary>
        /// The valve on and off times both default to 0.5 within 0.1 to 10, so neither can be set
        /// to zero.
        /// </summary>
        public const float WATER_VALVE_ON_TIME = 0.5f;
        public const float WATER_VALVE_OFF_TIME = 0.5f;
        public const bool FINE_VALVE_ONLY = false;
        /// <summary>
        /// The system averaging default of 5 equals its own lower limit. This is a different
        /// constant from RecipeParamConstants.AVERAGING_TIME, which is 10.
        /// </summary>
        public const int AVERAGING_TIME = 5;
        /// <summary>
        /// The language is held here as a plain int, not as a value of the Language enum that
        /// GetUnits compares against, so a cast is needed to use it that way.
        /// </summary>
        public const int LANGUAGE_USED = 0;
        /// <summary>
        /// Unlike the recipe gains, the system integral and derivative gains have a lower limit of
        /// -100, so they may go negative. The proportional gain cannot drop below 0.1.
        /// </summary>
        public const float SYSTEM_PROPORTIONAL_GAIN = 5f;
        public const float SYSTEM_INTEGRAL_GAIN = 0;
        public const float SYSTEM_DERIVATIVE_GAIN = 0;
        /// <summary>
        /// The four deviation defaults of 0.1 sit on their lower limits, with 10 as the upper
        /// limit.
        /// </summary>
        public const float SYSTEM_AT_INITIAL_DEV = 0.1f;
        public const float SYSTEM_AT_PREWET_DEV = 0.1f;
        public const float SYSTEM_AT_DRY_DEV = 0.1f;
        public const float SYSTEM_AT_WET_DEV = 0.1f;
        public const int SYSTEM_AT_INITIAL_MIX_TIME = 10;
        public const int SYSTEM_AT_PREWET_MIX_TIME = 10;
        public const int SYSTEM_AT_DRY_MIX_TIME = 10;
        public const int SYSTEM_AT_WET_MIX_TIME = 10;
        public const int REMOTE_RECIPE_METHOD = 0;
        public const int CYCLE_LOOPS = 1;
        /// <summary>
        /// All twelve alarm-enable flags from here down default to true and have no limit
        /// constants.
        /// </summary>
        public const bool CEMENT_IN_ALARM_ENABLE = true;
        public const bool WATER_METER_FAULT_ALARM_ENABLE = true;
        public const bool LEAKING_WATER_VALVE_ALARM_ENABLE = true;
        public const bool NO_WATER_REQUIRED_ALARM_ENABLE = true;
        public const bool TOO_MUCH_WATER_CALCULATED_ALARM_ENABLE = true;
        public const bool MIX_TOO_WET_ALARM_ENABLE = true;
        public const bool MIX_TOO_DRY_ALARM_ENABLE = true;
        public const bool WATER_LIMIT_EXCEEDED_ENABLE = true;
        public const bool MAX_DRY_MIX_TIME_REACHED_ENABLE = true;
        public const bool MAX_WET_MIX_TIME_REACHED_ENABLE = true;
        public const bool SENSOR_FAULT_ALARM_ENABLE = true;
        public const bool MIXER_BLADES_WORN_ALARM_ENABLE = true;
        public const bool ANALOGUE_IN_1_CONFIG = false;
        public const bool ANALOGUE_IN_2_CONFIG = false;
        public const bool ANALOGUE_OUT_1_CONFIG = false;
        public const bool ANALOGUE_OUT_2_CONFIG = false;
        public const float WEIGH_SCALE_EMPTY_AVAL = 0;
        /// <summary>
        /// The empty reading defaults to its lower limit of 0, and the full reading to its upper
        /// limit of 4095.
        /// </summary>
        public const float WEIGH_SCALE_FULL_AVAL = 4095f;
        public const int WEIGH_SCALE_FULL_WEIGHT = 1000;
        public const int MIXER_BLADES_WORN_TIME = 10;
        public const float MIXER_BLADES_WORN_VALUE = 10f;
        public const int ADMIX_MODE = 3;
        public const float SYSTEM_MAX_TEMP = 0.0f;
        public const float SYSTEM_MIN_TEMP = 100.0f;
        /// <summary>
        /// MAX_MIX_LOGS is a float default of 100, checked against the int limits LL_MAX_MIXLOGS
        /// (1) and UL_MAX_MIXLOGS (1000), whose names drop one underscore.
        /// </summary>
        public const float MAX_MIX_LOGS = 100f;
        public const bool ARCHIVING = true;
        public const string RS232_MODE = "HC06";
        public const string REMOTESUPPORTCONNECTION = "remotesupport.example";
        public const string REMOTESUPPORTTELEPHONENUMBER = "+44 (0)1632 960 000";
        public const string REMOTECONNECTIONPUBLISHER = "localhost:7003";
        public const string REMOTECONNECTIONSUBSCRIBER = "localhost:7004";
        public const bool ENABLECURSOR = true;
        //Lower limits
        public const float LL_METER_PULSES = 0.0001f;
        public const int LL_WATER_METER_TIMEOUT = 1;
        public const float LL_FINE_DELIVERY = 0f;
        public const float LL_FINE_INFLIGHT_WATER = 0f;
        public const float LL_COARSE_INFLIGHT_WATER = 0f;
        public const float LL_WATER_VALVE_ON_TIME = 0.1f;
        public const float LL_WATER_VALVE_OFF_TIME = 0.1f;
        public const int LL_AVERAGING_TIME = 5;
        public const float LL_SYSTEM_PROPORTIONAL_GAIN = 0.1f;
        public const float LL_SYSTEM_INTEGRAL_GAIN = -100f;
        public const float LL_SYSTEM_DERIVATIVE_GAIN = -100f;
        public const float LL_SYSTEM_AT_INITIAL_DEV = 0.1f;
        public const float LL_SYSTEM_AT_PREWET_DEV = 0.1f;
        public const float LL_SYSTEM_AT_DRY_DEV = 0.1f;
        public const float LL_SYSTEM_AT_WET_DEV = 0.1f;
        public const int LL_SYSTEM_AT_INITIAL_MIX_TIME = 1;
        public const int LL_SYSTEM_AT_PREWET_MIX_TIME = 1;
        public const int LL_SYSTEM_AT_DRY_MIX_TIME = 1;
        public const int LL_SYSTEM_AT_WET_MIX_TIME = 1;
        public const int LL_CYCLE_LOOPS = 1;
        public const float LL_WEIGH_SCALE_EMPTY_AVAL = 0f;
        public const float LL_WEIGH_SCALE_FULL_AVAL = 1f;
        public const int LL_WEIGH_SCALE_FULL_WEIGHT = 1;
        public const int LL_MIXER_BLADES_WORN_TIME = 1;
        public const float LL_MIXER_BLADES_WORN_VALUE = 0.0f;
        public const int LL_MAX_MIXLOGS = 1;
        //Upper limit
        public const float UL_METER_PULSES = 200f;
        public const int UL_WATER_METER_TIMEOUT = 1000;
        public const float UL_FINE_DELIVERY = 1000f;
        public const float UL_FINE_INFLIGHT_WATER = 100f;
        public const float UL_COARSE_INFLIGHT_WATER = 100f;
        public const float UL_WATER_VALVE_ON_TIME = 10f;
        public const float UL_WATER_VALVE_OFF_TIME = 10f;
        public const int UL_AVERAGING_TIME = 100;
        public const float UL_SYSTEM_PROPORTIONAL_GAIN = 100f;
        public const float UL_SYSTEM_INTEGRAL_GAIN = 100f;
        public const float UL_SYSTEM_DERIVATIVE_GAIN = 100f;
        public const float UL_SYSTEM_AT_INITIAL_DEV = 10f;
        public const float UL_SYSTEM_AT_PREWET_DEV = 10f;
        public const float UL_SYSTEM_AT_DRY_DEV = 10f;
        public const float UL_SYSTEM_AT_WET_DEV = 10f;
        public const int UL_SYSTEM_AT_INITIAL_MIX_TIME = 100;
        public const int UL_SYSTEM_AT_PREWET_MIX_TIME = 100;
        public const int UL_SYSTEM_AT_DRY_MIX_TIME = 100;
        public const int UL_SYSTEM_AT_WET_MIX_TIME = 100;
        public const int UL_CYCLE_LOOPS = 100;
        public const float UL_WEIGH_SCALE_EMPTY_AVAL = 4095.0f;
        public const float UL_WEIGH_SCALE_FULL_AVAL = 4095f;
        public const int UL_WEIGH_SCALE_FULL_WEIGHT = 32000;
        public const int UL_MIXER_BLADES_WORN_TIME = 1000;
        public const float UL_MIXER_BLADES_WORN_VALUE = 100f;
        public const int UL_MAX_MIXLOGS = 1000;
    }
}

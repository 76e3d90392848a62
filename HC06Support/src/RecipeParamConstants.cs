/*
 * Holds compile-time defaults for every recipe parameter, then an upper-limit block (UL_ prefix)
 * and a lower-limit block (LL_ prefix) that bound those parameters. The only link between a
 * default and its limits is a shared name stem, and most UL_ and LL_ names repeat their default's
 * stem exactly. The class holds no logic, so any range check must read both limit constants
 * itself. Because these are const fields, C# copies their values into each calling assembly when
 * it compiles, so a changed value only takes effect after those callers are rebuilt.
 */
namespace HC06Support
{
    public static class RecipeParamConstants
    {
        /// <summary>
        /// The name and description defaults are strings, but their limits (UL_RECIPE_NAME 25,
        /// UL_RECIPE_DESC 255, both LL 0) are integers, so they cannot be compared with the text
        /// directly.
        /// </summary>
        public const string RECIPE_NAME = "";
        public const string RECIPE_DESC = "";
        public const float PREWET_WATER = 0.0f;
        /// <summary>
        /// Both target defaults sit inside their 0 to 100 limits: 64.06 for the prewet target and
        /// 75.06 for the moisture target.
        /// </summary>
        public const float PREWET_TARGET = 64.06f;
        public const float PREWET_WATER_LIMIT = 500.0f;
        public const float PRESET_WATER = 0.0f;
        public const float MOISTURE_TARGET = 75.06f;
        /// <summary>
        /// WATER_LIMIT is an int default with float limits (0 to 999.9). Comparing them promotes
        /// 500 to 500.0f, which is in range, just like the float PREWET_WATER_LIMIT default of
        /// 500.0f.
        /// </summary>
        public const int WATER_LIMIT = 500;
        /// <summary>
        /// The trim default of zero sits midway in a symmetric range of -999.9 to 999.9, so the
        /// trim can be negative as well as positive.
        /// </summary>
        public const float WATER_TRIM = 0.0f;
        public const float ADMIX_ENABLE_PERCENTAGE = 0.0f;
        public const float ADMIX_AMOUNT = 0.0f;
        /// <summary>
        /// The weight defaults are int 0, matching the int lower limits, while the upper limits are
        /// float 32000. A range check therefore mixes int and float operands.
        /// </summary>
        public const int DRY_WEIGHT = 0;
        public const int CEMENT_WEIGHT = 0;
        public const int INITIAL_MIX_TIME = 0;
        public const int PREWET_MIX_TIME = 0;
        public const int MAX_DRY_MIX_TIME = 0;
        public const int MAX_WET_MIX_TIME = 0;
        public const bool MIX_EXTENSION_ENABLE = false;
        public const int MIX_EXTENTION_TIME = 0;
        public const int CEMENT_TIMEOUT = 0;
        /// <summary>
        /// The recipe averaging default is 10 and allows 0 to 999. SystemParamConstants also
        /// declares AVERAGING_TIME, with a default of 5 and a range of 5 to 100, so call sites must
        /// qualify the name by class.
        /// </summary>
        public const int AVERAGING_TIME = 10;
        public const int PREWET_MODE = 0;
        public const int LOCAL_AT_INITIAL_MIX_TIME = 10;
        public const int LOCAL_AT_PREWET_MIX_TIME = 10;
        public const int LOCAL_AT_DRY_MIX_TIME = 10;
        public const int LOCAL_AT_WET_MIX_TIME = 10;
        /// <summary>
        /// Four offset/gain pairs start with the same values, -3.6463 and 0.1818, but each is a
        /// separate constant, so editing one leaves the others unchanged. MOISTURE_GAIN_2 has a
        /// lower limit of 0.01, while the other gains have -999, so that gain alone cannot go
        /// negative.
        /// </summary>
        public const float PREWET_MOISTURE_OFFSET = -3.6463f;
        public const float PREWET_MOISTURE_GAIN = 0.1818f;
        public const float MOISTURE_OFFSET_1 = -3.6463f;
        public const float MOISTURE_GAIN_1 = 0.1818f;
        public const float MOISTURE_OFFSET_2 = -3.6463f;
        public const float MOISTURE_GAIN_2 = 0.1818f;
        public const float CALC_OFFSET = -3.6463f;
        public const float CALC_GAIN = 0.1818f;
        public const bool LOCAL_AUTO_LOOP_ENABLED = false;
        /// <summary>
        /// Proportional gain starts at 5 within 0 to 100. The integral and derivative defaults of 0
        /// sit exactly on their lower limits, so none of the three recipe gains can be set below
        /// zero.
        /// </summary>
        public const float LOCAL_PROPORTIONAL_GAIN = 5f;
        public const float LOCAL_INTEGRAL_GAIN = 0;
        public const float LOCAL_DERIVATIVE_GAIN = 0;
        public const int CONTROL_METHOD = 0;
        public const int BATCH_COUNTER = 0;
        public const float TEMP_SETPOINT = 20f;
        public const float TEMP_COEFF = 0;
        public const bool PRESET_TYPE = false;
        public const float SWITCH_CAL_POINT = 70.0f;
        /// <summary>
        /// The four deviation defaults of 1.1 fall inside their 0.1 to 100 limits.
        /// </summary>
        public const float LOCAL_AT_INITIAL_MIX_DEV = 1.1f;
        public const float LOCAL_AT_PREWET_MIX_DEV = 1.1f;
        public const float LOCAL_AT_DRY_MIX_DEV = 1.1f;
        public const float LOCAL_AT_WET_MIX_DEV = 1.1f;
        /// <summary>
        /// The plus and minus tolerances are kept separately, each defaulting to 2.75 within 0 to
        /// 100.
        /// </summary>
        public const float PLUS_TOLERANCE = 2.75f;
        public const float MINUS_TOLERANCE = 2.75f;
        public const float RECIPE_GAIN = 1.0f;
        public const int UNITS = 0;
        /// <summary>
        /// The default of -1 equals LL_RECIPE_UNSCALED_MODE, and the upper limit is 4.
        /// </summary>
        public const int RECIPE_UNSCALED_MODE = -1;
        //upper limits
        public const int UL_RECIPE_NUMBER = 99999;
        public const int UL_RECIPE_NAME = 25;
        public const int UL_RECIPE_DESC = 255;
        public const float UL_PREWET_WATER = 999.9f;
        public const float UL_PREWET_TARGET = 100.0f;
        public const float UL_PREWET_WATER_LIMIT = 999.9f;
        public const float UL_PRESET_WATER = 999.9f;
        public const float UL_MOISTURE_TARGET = 100.0f;
        public const float UL_WATER_LIMIT = 999.9f;
        public const float UL_WATER_TRIM = 999.9f;
        public const float UL_ADMIX_ENABLE_PERCENTAGE = 100f;
        public const float UL_ADMIX_AMOUNT = 999f;
        public const float UL_DRY_WEIGHT = 32000;
        public const float UL_CEMENT_WEIGHT = 32000;
        public const int UL_MAX_INITIAL_MIX_TIME = 999;
        public const int UL_MAX_PREWET_MIX_TIME = 999;
        public const int UL_DRY_MIX_TIME = 999;
        public const int UL_WET_MIX_TIME = 999;
        public const int UL_MIX_EXTENTION_TIME = 999;
        public const int UL_CEMENT_TIMEOUT = 999;
        public const int UL_AVERAGING_TIME = 999;
        public const int UL_LOCAL_AT_INITIAL_MIX_TIME = 999;
        public const int UL_LOCAL_AT_PREWET_MIX_TIME = 999;
        public const int UL_LOCAL_AT_DRY_MIX_TIME = 999;
        public const int UL_LOCAL_AT_WET_MIX_TIME = 999;
        public const float UL_PREWET_MOISTURE_OFFSET = 999f;
        public const float UL_PREWET_MOISTURE_GAIN = 999f;
        public const float UL_MOISTURE_OFFSET_1 = 999f;
        public const float UL_MOISTURE_GAIN_1 = 999f;
        public const float UL_MOISTURE_OFFSET_2 = 999f;
        public const float UL_MOISTURE_GAIN_2 = 999f;
        public const float UL_CALC_OFFSET = 999f;
        public const float UL_CALC_GAIN = 999f;
        public const float UL_LOCAL_PROPORTIONAL_GAIN = 100f;
        public const float UL_LOCAL_INTEGRAL_GAIN = 100f;
        public const float UL_LOCAL_DERIVATIVE_GAIN = 100f;
        public const int UL_BATCH_COUNTER = 32000;
        public const float UL_TEMP_SETPOINT = 100f;
        public const float UL_TEMP_COEFF = 9.999f;
        public const float UL_SWITCH_CAL_POINT = 100.0f;
        public const float UL_LOCAL_AT_INITIAL_MIX_DEV = 100.0f;
        public const float UL_LOCAL_AT_PREWET_MIX_DEV = 100.0f;
        public const float UL_LOCAL_AT_DRY_MIX_DEV = 100.0f;
        public const float UL_LOCAL_AT_WET_MIX_DEV = 100.0f;
        public const float UL_PLUS_TOLERANCE = 100.0f;
        public const float UL_MINUS_TOLERANCE = 100.0f;
        public const float UL_RECIPE_GAIN = 100.0f;
        public const int UL_RECIPE_UNSCALED_MODE = 4;
        //lower limits
        public const int LL_RECIPE_NUMBER = 1;
        public const int LL_RECIPE_NAME = 0;
        public const int LL_RECIPE_DESC = 0;
        public const float LL_PREWET_WATER = 0f;
        public const float LL_PREWET_TARGET = 0f;
        public const float LL_PREWET_WATER_LIMIT = 0f;
        public const float LL_PRESET_WATER = 0f;
        public const float LL_MOISTURE_TARGET = 0f;
        public const float LL_WATER_LIMIT = 0f;
        public const float LL_WATER_TRIM = -999.9f;
        public const float LL_ADMIX_ENABLE_PERCENTAGE = 0f;
        public const float LL_ADMIX_AMOUNT = 0f;
        public const int LL_DRY_WEIGHT = 0;
        public const int LL_CEMENT_WEIGHT = 0;
        public const int LL_INITIAL_MIX_TIME = 0;
        public const int LL_MAX_PREWET_MIX_TIME = 0;
        public const int LL_DRY_MIX_TIME = 0;
        public const int LL_WET_MIX_TIME = 0;
        public const int LL_MIX_EXTENTION_TIME = 0;
        public const int LL_CEMENT_TIMEOUT = 0;
        public const int LL_AVERAGING_TIME = 0;
        public const int LL_LOCAL_AT_INITIAL_MIX_TIME = 0;
        public const int LL_LOCAL_AT_PREWET_MIX_TIME = 0;
        public const int LL_LOCAL_AT_DRY_MIX_TIME = 0;
        public const int LL_LOCAL_AT_WET_MIX_TIME = 0;
        public const float LL_PREWET_MOISTURE_OFFSET = -999f;
        public const float LL_PREWET_MOISTURE_GAIN = -999f;
        public const float LL_MOISTURE_OFFSET_1 = -999f;
        public const float LL_MOISTURE_GAIN_1 = -999f;
        public const float LL_MOISTURE_OFFSET_2 = -999f;
        public const float LL_MOISTURE_GAIN_2 = 0.01f;
        public const float LL_CALC_OFFSET = -999f;
        public const float LL_CALC_GAIN = -999f;
        public const float LL_LOCAL_PROPORTIONAL_GAIN = 0f;
        public const float LL_LOCAL_INTEGRAL_GAIN = 0f;
        public const float LL_LOCAL_DERIVATIVE_GAIN = 0f;
        public const int LL_CONTROL_METHOD = 0;
        public const int LL_BATCH_COUNTER = 0;
        public const float LL_TEMP_SETPOINT = 0f;
        /// <summary>
        /// The temperature coefficient defaults to 0 within a symmetric range of -9.999 to 9.999.
        /// </summary>
        public const float LL_TEMP_COEFF = -9.999f;
        public const float LL_SWITCH_CAL_POINT = 0f;
        public const float LL_LOCAL_AT_INITIAL_MIX_DEV = 0.1f;
        public const float LL_LOCAL_AT_PREWET_MIX_DEV = 0.1f;
        public const float LL_LOCAL_AT_DRY_MIX_DEV = 0.1f;
        public const float LL_LOCAL_AT_WET_MIX_DEV = 0.1f;
        public const float LL_PLUS_TOLERANCE = 0.0f;
        public const float LL_MINUS_TOLERANCE = 0.0f;
        public const float LL_RECIPE_GAIN = 0.0f;
        public const int LL_RECIPE_UNSCALED_MODE = -1;
    }
}

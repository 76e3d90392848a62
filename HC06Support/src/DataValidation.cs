/*
 * Checks numbers and text against limits, throwing ApplicationException with a localized message
 * on failure, and clamps values into a range. The unit-aware RangeCheck overloads form a chain.
 * Int and float inputs widen to double, the water mode picks a unit type, the language picks
 * metric or imperial, and the unit type decides which limits Converters.NumericConverter converts.
 * The plain double check then runs on the result. Limits are passed in the converters' input units
 * (Celsius, litres, kilos), and message text comes from the resource manager rm in the caller's
 * culture.
 */
using System.Globalization;
namespace HC06Support;

public static class DataValidation
{
    /// <summary>
    /// Returns the text before the first colon, so a label such as "Max Water:" becomes "Max
    /// Water", and a name without a colon comes back unchanged. Any exception, such as the
    /// NullReferenceException a null name raises, is replaced by a SystemException.
    /// </summary>
    private static string FormatParamName(string ParamName)
    {
        try
        {
            if (ParamName.Contains(":"))
            {
                ParamName = ParamName.Split(Convert.ToChar(":"))[0];
            }
            return ParamName;
        }
        catch
        {
            throw new SystemException("Incorrect Parameter");
        }
    }
    /// <summary>
    /// Clamps an int into MinValue to MaxValue inclusive: (15, 0, 10) returns 10, (-3, 0, 10)
    /// returns 0, and in-range values come back as given. The lower check runs first, so when
    /// MinValue is above MaxValue a value below MinValue returns MinValue.
    /// </summary>
    public static int RangeCheckAndLimit(int ValueToCheck, int MinValue, int MaxValue)
    {
        if (ValueToCheck < MinValue)
        {
            ValueToCheck = Convert.ToInt32(Math.Truncate(Convert.ToDouble(MinValue)));
        }
        else if (ValueToCheck > MaxValue)
        {
            ValueToCheck = Convert.ToInt32(Math.Truncate(Convert.ToDouble(MaxValue)));
        }
        return ValueToCheck;
    }
    /// <summary>
    /// A value below the range becomes MinValue. MaxValue is truncated toward zero, so a MaxValue
    /// of 9.7 clamps to 9, below the limit itself.
    /// </summary>
    public static float RangeCheckAndLimit(float ValueToCheck, float MinValue, float MaxValue)
    {
        if (ValueToCheck < MinValue)
        {
            ValueToCheck = MinValue;
        }
        else if (ValueToCheck > MaxValue)
        {
            // Math.Truncate has no float overload, so MaxValue widens to double and the result
            // narrows back with Convert.ToSingle.
            ValueToCheck = Convert.ToSingle(Math.Truncate(MaxValue));
        }
        return ValueToCheck;
    }
    /// <summary>
    /// Clamps into the range. A value below it becomes MinValue; MaxValue is truncated toward zero
    /// before it is returned.
    /// </summary>
    public static double RangeCheckAndLimit(double ValueToCheck, double MinValue, double MaxValue)
    {
        // A NaN value fails both comparisons and is returned unchanged.
        if (ValueToCheck < MinValue)
        {
            ValueToCheck = MinValue;
        }
        else if (ValueToCheck > MaxValue)
        {
            ValueToCheck = Math.Truncate(MaxValue);
        }
        return ValueToCheck;
    }

    public static void RangeCheck(string ParamName, double ValueToCheck, double LowLimit, double HighLimit, CultureInfo Culture)
    {
        // Both limits are inclusive: with limits 0 and 100, a value of 100 passes and 100.01
        // throws. A NaN value fails both comparisons and so passes.
        if (ValueToCheck < LowLimit || ValueToCheck > HighLimit)
        {
            // The name loses its colon suffix only for the message text.
            ParamName = FormatParamName(ParamName);
            // The message reads name, first localized phrase, low limit, second phrase, high
            // limit, with each limit rounded to one decimal place, so a high limit of 37.78 is
            // shown as 37.8.
            throw new ApplicationException(ParamName + " " + rm.GetString("OutOfRangeDesc1Text", Culture) + " " + Convert.ToString(Math.Round(LowLimit, 1)) + " " + rm.GetString("OutOfRangeDesc2Text", Culture) + " " + Convert.ToString(Math.Round(HighLimit, 1)));
        }
    }

    /// <summary>
    /// UnitStoredAs is compared against UnitTypes cast to int and names the unit the data is stored
    /// as, while ValueUnitType names what the value measures. A UnitStoredAs other than
    /// Temperature, Weight, Volume or Time, Other included, matches no case and performs no check.
    /// </summary>
    public static void RangeCheck(string ParamName, object ValueToCheck, object LowLimit, object HighLimit, Enums.UnitTypes ValueUnitType, int UnitStoredAs, CultureInfo Culture)
    {
        switch (UnitStoredAs)
        {
            // For Temperature or Weight storage, the value and limits are compared as passed,
            // whatever ValueUnitType is.
            case (int)Enums.UnitTypes.Temperature:
            case (int)Enums.UnitTypes.Weight:
                RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                break;
            case (int)Enums.UnitTypes.Volume:
                // For Volume storage, only the limits are converted for Temperature, Volume and
                // Weight values. The value is compared as passed against the imperial limits.
                switch (ValueUnitType)
                {
                    case Enums.UnitTypes.Time:
                    case Enums.UnitTypes.Other:
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Temperature:
                        LowLimit = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Volume:
                        LowLimit = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Weight:
                        LowLimit = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                }
                break;
            case (int)Enums.UnitTypes.Time:
                // For Time storage, unlike the Volume branch, the value is converted alongside the
                // limits, so all three start in metric and the comparison happens in imperial.
                switch (ValueUnitType)
                {
                    case Enums.UnitTypes.Time:
                    case Enums.UnitTypes.Other:
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Temperature:
                        ValueToCheck = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(ValueToCheck));
                        LowLimit = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Volume:
                        ValueToCheck = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(ValueToCheck));
                        LowLimit = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Weight:
                        ValueToCheck = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(ValueToCheck));
                        LowLimit = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// ErrorUnit sets the units of the comparison. Metric and any undefined mode compare against
    /// the limits as passed. AmericanImperial converts only the limits into the imperial unit for
    /// ValueUnitType and leaves the value as given.
    /// </summary>
    public static void RangeCheck(string ParamName, object ValueToCheck, object LowLimit, object HighLimit, Enums.UnitModeType ErrorUnit, Enums.UnitTypes ValueUnitType, CultureInfo Culture, Enums.WaterModeType WaterMode)
    {
        switch (ErrorUnit)
        {
            case Enums.UnitModeType.Metric:
                RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                break;
            case Enums.UnitModeType.AmericanImperial:
                switch (ValueUnitType)
                {
                    case Enums.UnitTypes.Temperature:
                        LowLimit = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertCelciusToFahrenheit(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    // Other and Time have no imperial form, so they are checked unconverted.
                    case Enums.UnitTypes.Other:
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Time:
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Volume:
                        // Water volume depends on how water is dispensed: Metered turns litre
                        // limits into gallons, Weighed turns them into pounds, and Timed or an
                        // undefined mode leaves them as passed.
                        switch (WaterMode)
                        {
                            case Enums.WaterModeType.Metered:
                                LowLimit = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(LowLimit));
                                HighLimit = Converters.NumericConverter.ConvertLitresToGallons(Convert.ToDouble(HighLimit));
                                break;
                            case Enums.WaterModeType.Weighed:
                                LowLimit = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(LowLimit));
                                HighLimit = Converters.NumericConverter.ConvertLitresToPounds(Convert.ToDouble(HighLimit));
                                break;
                        }
                        // The check runs after the inner switch for every water mode, so a mode
                        // without a case is still checked, against the unconverted limits.
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                    case Enums.UnitTypes.Weight:
                        LowLimit = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(LowLimit));
                        HighLimit = Converters.NumericConverter.ConvertKilosToPounds(Convert.ToDouble(HighLimit));
                        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                        break;
                }
                break;
            default:
                RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), Culture);
                break;
        }
    }

    public static void RangeCheck(string ParamName, double ValueToCheck, double LowLimit, double HighLimit, Enums.Language LanguageUsed, Enums.UnitTypes ValueUnitType, CultureInfo Culture, Enums.WaterModeType WaterMode)
    {
        if (LanguageUsed == Enums.Language.American)
        {
            RangeCheck(ParamName, ValueToCheck, LowLimit, HighLimit, Enums.UnitModeType.AmericanImperial, ValueUnitType, Culture, WaterMode);
        }
        else
        {
            RangeCheck(ParamName, ValueToCheck, LowLimit, HighLimit, Enums.UnitModeType.Metric, ValueUnitType, Culture, WaterMode);
        }
    }

    /// <summary>
    /// Maps the water mode to the unit type being checked: Metered to Volume, Timed to Time and
    /// Weighed to Weight. So an American Weighed limit is converted with ConvertKilosToPounds. An
    /// undefined mode matches no case and performs no check.
    /// </summary>
    public static void RangeCheck(string ParamName, double ValueToCheck, double LowLimit, double HighLimit, Enums.Language LanguageUsed, Enums.WaterModeType WaterMode, CultureInfo Culture)
    {
        switch (WaterMode)
        {
            case Enums.WaterModeType.Metered:
                RangeCheck(ParamName, ValueToCheck, LowLimit, HighLimit, LanguageUsed, Enums.UnitTypes.Volume, Culture, WaterMode);
                break;
            case Enums.WaterModeType.Timed:
                RangeCheck(ParamName, ValueToCheck, LowLimit, HighLimit, LanguageUsed, Enums.UnitTypes.Time, Culture, WaterMode);
                break;
            case Enums.WaterModeType.Weighed:
                RangeCheck(ParamName, ValueToCheck, LowLimit, HighLimit, LanguageUsed, Enums.UnitTypes.Weight, Culture, WaterMode);
                break;
        }
    }

    /// <summary>
    /// Widens the ints to double and forwards them to the water-mode overload, so (50, 0, 200) is
    /// checked as 50.0 between 0.0 and 200.0.
    /// </summary>
    public static void RangeCheck(string ParamName, int ValueToCheck, int LowLimit, int HighLimit, Enums.Language LanguageUsed, Enums.WaterModeType WaterMode, CultureInfo Culture)
    {
        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), LanguageUsed, WaterMode, Culture);
    }

    /// <summary>
    /// Widening from float to double is exact, so the check sees the float's stored value: 0.1f
    /// arrives as about 0.10000000149.
    /// </summary>
    public static void RangeCheck(string ParamName, float ValueToCheck, float LowLimit, float HighLimit, Enums.Language LanguageUsed, Enums.WaterModeType WaterMode, CultureInfo Culture)
    {
        RangeCheck(ParamName, Convert.ToDouble(ValueToCheck), Convert.ToDouble(LowLimit), Convert.ToDouble(HighLimit), LanguageUsed, WaterMode, Culture);
    }

    /// <summary>
    /// Checks the string's length, not its content, against LowLimit to HighLimit inclusive. With
    /// limits 1 and 8, "ABCDEFGHI" (9 characters) throws and so does "". The name is cut at the
    /// first colon here rather than through FormatParamName, so a null name raises
    /// NullReferenceException unwrapped, and a null value does too. The method never returns false
    /// and signals failure only by the exception.
    /// </summary>
    public static bool RangeCheck(string ParameterName, string ValueToCheck, int LowLimit, int HighLimit, CultureInfo Culture)
    {
        if (ParameterName.Contains(":"))
        {
            ParameterName = ParameterName.Split(Convert.ToChar(":"))[0];
        }
        if (ValueToCheck.Length < LowLimit || ValueToCheck.Length > HighLimit)
        {
            // This message adds a third localized phrase after the high limit and shows the limits
            // unrounded, as integers.
            throw new ApplicationException(ParameterName + " " + rm.GetString("OutOfRangeDesc3Text", Culture) + " " + LowLimit.ToString() + " " + rm.GetString("OutOfRangeDesc2Text", Culture) + " " + HighLimit.ToString() + " " + rm.GetString("OutOfRangeDesc4Text", Culture));
        }
        return true;
    }

    /// <summary>
    /// Fails when the text is not an int or lies outside iMinValue to iMaxValue (inclusive).
    /// </summary>
    public static void CheckIntegerTextEntry(string strTextToCheck, int iMinValue, int iMaxValue, CultureInfo Culture)
    {
        int iValueToCheck;
        // int.TryParse uses the current culture and returns false for null, empty, decimal or
        // overflowing text. So "5.0" or "3000000000" throws the same message as an in-range
        // failure, and unlike RangeCheck that message carries no parameter name.
        if (!int.TryParse(strTextToCheck, out iValueToCheck) || iValueToCheck < iMinValue || iValueToCheck > iMaxValue)
        {
            throw new ApplicationException(rm.GetString("OutOfRangeDesc1Text", Culture) + " " + iMinValue + " " + rm.GetString("OutOfRangeDesc2Text", Culture) + " " + iMaxValue);
        }
    }

    private static System.Resources.ResourceManager rm2 = new System.Resources.ResourceManager("Hydro_Control_VI.LanguagesFolder.Common_Controls.FrmMain.LanguageStrings", System.Reflection.Assembly.GetExecutingAssembly());
    /// <summary>
    /// Supplies every message in this class, and each GetString call resolves its key for the
    /// Culture passed in, so the exception text follows the caller's language. As a static field it
    /// is initialized before any of these methods first uses it.
    /// </summary>
    private static System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Hydro_Control_VI.LanguagesFolder.Common_Controls.FrmCustomMessagebox.LanguageStrings", System.Reflection.Assembly.GetExecutingAssembly());
}

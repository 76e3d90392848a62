using System.Globalization;
using static HC06Support.Enums;

/// <summary>Range checks, their English messages (from the library's resources) and American units.</summary>
public class DataValidationTests
{
    private static readonly CultureInfo English = CultureInfo.GetCultureInfo("en-GB");

    private static string Message(System.Action check) => Assert.Throws<ApplicationException>(check).Message;

    [Fact]
    public void RangeCheckAndLimitClampsOnlyValuesOutsideTheRange()
    {
        Assert.Equal(new[] { 0, 10, 10 }, new[] { -1, 10, 11 }.Select(v => DataValidation.RangeCheckAndLimit(v, 0, 10)));
        Assert.Equal(new[] { 2.5, 5.5, 10.0 }, new[] { 1.0, 5.5, 10.5 }.Select(v => DataValidation.RangeCheckAndLimit(v, 2.5, 10.0)));
        // A value on the float limit is legal and kept; one above it is cut (to the whole limit), one below raised to the minimum.
        Assert.Equal(new[] { 0.5f, 999.9f, 999f }, new[] { -1f, 999.9f, 1000f }.Select(v => DataValidation.RangeCheckAndLimit(v, 0.5f, 999.9f)));
    }

    [Fact]
    public void RangeCheckPassesTheRangeWithItsEndsAndNamesTheFieldOutsideIt()
    {
        DataValidation.RangeCheck("Water limit: litres", 500.0, 0.0, 500.0, English);
        Assert.Equal("Water limit must be between 0 and 500", Message(() => DataValidation.RangeCheck("Water limit: litres", 500.01, 0.0, 500.0, English)));
        Assert.True(DataValidation.RangeCheck("Recipe name", new string('x', 25), 0, 25, English));
        Assert.Equal("Recipe name must have between 0 and 25 characters", Message(() => DataValidation.RangeCheck("Recipe name", new string('x', 26), 0, 25, English)));
    }

    [Fact]
    public void AmericanChecksConvertTheMetricLimits()
    {
        // 500 L is 132.1 US gallons and 1102.3 lb.
        DataValidation.RangeCheck("Water", 200, 0, 500, Language.English, WaterModeType.Metered, English);
        DataValidation.RangeCheck("Water", 130f, 0f, 500f, Language.American, WaterModeType.Metered, English);
        Assert.Equal($"Water must be between 0 and {132.1}", Message(() => DataValidation.RangeCheck("Water", 200, 0, 500, Language.American, WaterModeType.Metered, English)));
        DataValidation.RangeCheck("Water", 1100.0, 0.0, 500.0, Language.American, WaterModeType.Weighed, English);
        Assert.Throws<ApplicationException>(() => DataValidation.RangeCheck("Water", 1103.0, 0.0, 500.0, Language.American, WaterModeType.Weighed, English));
        // Timed water stays in seconds.
        Assert.Throws<ApplicationException>(() => DataValidation.RangeCheck("Water", 501.0, 0.0, 500.0, Language.American, WaterModeType.Timed, English));
        // A recipe stored in US units (UnitStoredAs Volume): metric limits converted, value taken as stored.
        DataValidation.RangeCheck("Temperature", 77.0, 0.0, 25.0, UnitTypes.Temperature, (int)UnitTypes.Volume, English);
        Assert.Throws<ApplicationException>(() => DataValidation.RangeCheck("Water", 133.0, 0.0, 500.0, UnitTypes.Volume, (int)UnitTypes.Volume, English));
        // Stored as Time: a volume and its limits are converted to gallons alike.
        Assert.Equal($"Water must be between 0 and {132.1}", Message(() => DataValidation.RangeCheck("Water", 501.0, 0.0, 500.0, UnitTypes.Volume, (int)UnitTypes.Time, English)));
    }

    [Fact]
    public void IntegerEntryMustBeAWholeNumberInTheRange()
    {
        DataValidation.CheckIntegerTextEntry("10", 1, 10, English);
        Assert.Equal("must be between 1 and 10", Message(() => DataValidation.CheckIntegerTextEntry("ten", 1, 10, English)));
        Assert.Throws<ApplicationException>(() => DataValidation.CheckIntegerTextEntry("11", 1, 10, English));
        Assert.Throws<ApplicationException>(() => DataValidation.CheckIntegerTextEntry("0", 1, 10, English));
    }
}

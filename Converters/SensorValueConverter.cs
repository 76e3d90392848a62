namespace Converters;

/// <summary>
/// Turns an unscaled sensor reading into a moisture percentage with a recipe's calibration line.
/// </summary>
public static class SensorValueConverter
{
    public static double ConvertUSToMoisture(double unscaled, double gain, double offset) => unscaled * gain + offset;

    /// <summary>For deviations and tolerances, which are differences and so carry no offset.</summary>
    public static double ConvertUSToMoistureNoOffset(double unscaled, double gain) => unscaled * gain;
}

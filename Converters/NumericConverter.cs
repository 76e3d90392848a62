namespace Converters;

/// <summary>
/// Converts values between the metric units the database stores and the US units shown to
/// American users.
/// </summary>
public static class NumericConverter
{
    private const double LitresPerUsGallon = 3.785411784;
    private const double KilosPerPound = 0.45359237;

    public static double ConvertCelciusToFahrenheit(double celcius) => celcius * 9.0 / 5.0 + 32.0;

    public static double ConvertFahrenheitToCelcius(double fahrenheit) => (fahrenheit - 32.0) * 5.0 / 9.0;

    public static double ConvertLitresToGallons(double litres) => litres / LitresPerUsGallon;

    public static double ConvertUsGalToLitres(double gallons) => gallons * LitresPerUsGallon;

    public static double ConvertKilosToPounds(double kilos) => kilos / KilosPerPound;

    public static double ConvertPoundsToKilos(double pounds) => pounds * KilosPerPound;

    /// <summary>A litre of water weighs one kilogram.</summary>
    public static double ConvertLitresToPounds(double litres) => ConvertKilosToPounds(litres);
}

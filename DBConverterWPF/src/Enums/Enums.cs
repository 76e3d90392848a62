/*
 * Declares integer-backed option sets for control mode, display language, temperature, volume and
 * weight units, and water mode.
 */
namespace DBConverterWPF.Enums
{
    /// <summary>
    /// Every member has an explicit value, so converting a stored integer to one of these enums
    /// depends on those numbers and not on member order.
    /// </summary>
    public enum ControlMode
    {
        Preset = 0,
        Auto = 1,
        Calculation = 2
    }

    public enum Language
    {
        English = 0,
        American = 1,
        French = 2,
        German = 3,
        Italian = 4,
        Spanish = 5,
        Dutch = 6,
        Russian = 7,
        Polish = 8,
        Swedish = 9,
        Danish = 10,
        Finnish = 11,
        Hungarian = 12,
        Portuguese = 13,
        Japanese = 14,
        Korean = 15
    }

    public enum TemperatureUnit
    {
        Celcius = 0,
        Fahrenheit = 1
    }

    public enum VolumeUnit
    {
        Litre = 0,
        Gallon = 1
    }

    public enum WaterModeType
    {
        Metered = 0,
        Timed = 1,
        Weighed = 2
    }

    public enum WeightUnit
    {
        Kilo = 0,
        Pounds = 1
    }

}

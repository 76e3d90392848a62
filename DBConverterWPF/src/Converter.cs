using System;
using Converters;
using DBConverterWPF.Enums;

namespace DBConverterWPF
{
    /// <summary>
    /// Converts values between the metric units stored in the database and the units shown to the
    /// user. All settings are read from static SetupAutoMapper state, so results depend on what was
    /// configured last. Every result is rounded to 2 decimal places.
    /// </summary>
    class Converter
    {
        /// <summary>
        /// Converts the value based on the water mode and volume unit.
        /// </summary>
        /// <param name="value">Weight value.</param>
        /// <return>Rounded-off value to 2 decimal places.</return>
        internal double ConvertToDisplayUnit(double value)
        {
            var waterMode = SetupAutoMapper.WaterMode;
            var volumeUnit = SetupAutoMapper.VolumeUnit;
            var weightUnit = SetupAutoMapper.WeightUnit;

            // Conversion only happens for the American language; every other language returns the
            // value unchanged apart from rounding.
            if (SetupAutoMapper.Language == Language.American)
            {
                // Water is converted by the unit of its metering mode: litres to gallons when
                // metered, kilos to pounds when weighed. Timed mode and any other mode are left as
                // they are.
                switch (waterMode)
                {
                    case WaterModeType.Metered:
                        if (volumeUnit != VolumeUnit.Litre && volumeUnit == VolumeUnit.Gallon)
                            value = NumericConverter.ConvertLitresToGallons(value);
                        break;
                    case WaterModeType.Weighed:
                        if (weightUnit != WeightUnit.Kilo && weightUnit == WeightUnit.Pounds)
                            value = NumericConverter.ConvertKilosToPounds(value);
                        break;
                    default:
                        break;
                }
            }            

            // Rounding happens after conversion, so a round trip through display and stored units
            // can drift by up to 0.005 each way.
            return Math.Round(value, 2);
        }

        /// <summary>
        /// Converts to displayed unit based on temperature unit.
        /// </summary>
        /// <param name="value">Temperature.</param>
        /// <returns>Rounded-off value to 2 decimal places.</returns>
        internal double ConvertTemperatureToDisplayUnit(double value)
        {
            var temperatureUnit = SetupAutoMapper.TemperatureUnit;

            // Temperature is converted only when the language is American and the unit is
            // Fahrenheit, so an American setup with Celsius is left unchanged.
            if (SetupAutoMapper.Language == Language.American && temperatureUnit == TemperatureUnit.Fahrenheit)
                value = NumericConverter.ConvertCelciusToFahrenheit(value);

            return Math.Round(value, 2);
        }

        /// <summary>
        /// Unlike ConvertToDisplayUnit, this ignores the water mode and weight unit and converts
        /// whenever the language is American.
        /// </summary>
        internal double ConvertWeightToDisplayUnit(double value)
        {
            if (SetupAutoMapper.Language == Language.American)
                value = NumericConverter.ConvertKilosToPounds(value);

            return Math.Round(value, 2);
        }

        internal double ConvertVolumeToDisplayUnit(double value)
        {
            if (SetupAutoMapper.Language == Language.American)
                value = NumericConverter.ConvertLitresToGallons(value);

            return Math.Round(value, 2);
        }

        /// <summary>
        /// Converts based on the water mode and volume unit.
        /// </summary>
        /// <param name="value">Weight value.</param>
        /// <returns>Rounded-off value to 2 decimal places.</returns>
        internal double ConvertToStoredUnit(double value)
        {
            var waterMode = SetupAutoMapper.WaterMode;
            var volumeUnit = SetupAutoMapper.VolumeUnit;
            var weightUnit = SetupAutoMapper.WeightUnit;

            // This mirrors ConvertToDisplayUnit, so the same mode and unit checks must stay in
            // step with it.
            if (SetupAutoMapper.Language == Language.American)
            {
                switch (waterMode)
                {
                    case WaterModeType.Metered:
                        if (volumeUnit != VolumeUnit.Litre && volumeUnit == VolumeUnit.Gallon)
                            value = NumericConverter.ConvertUsGalToLitres(value);
                        break;
                    case WaterModeType.Weighed:
                        if (weightUnit != WeightUnit.Kilo && weightUnit == WeightUnit.Pounds)
                            value = NumericConverter.ConvertPoundsToKilos(value);
                        break;
                    default:
                        break;
                }
            }

            return Math.Round(value, 2);
        }

        /// <summary>
        /// Converts to stored unit based on temperature unit.
        /// </summary>
        /// <param name="value">Temperature.</param>
        /// <returns>Rounded-off value to 2 decimal places.</returns>
        internal double ConvertTemperatureToStoredUnit(double value)
        {
            var temperatureUnit = SetupAutoMapper.TemperatureUnit;

            if (SetupAutoMapper.Language == Language.American && temperatureUnit == TemperatureUnit.Fahrenheit)
                value = NumericConverter.ConvertFahrenheitToCelcius(value);

            return Math.Round(value, 2);
        }

        internal double ConvertWeightToStoredUnit(double value)
        {
            if (SetupAutoMapper.Language == Language.American)
                value = NumericConverter.ConvertPoundsToKilos(value);

            return Math.Round(value, 2);
        }

        internal double ConvertVolumeToStoredUnit(double value)
        {
            if (SetupAutoMapper.Language == Language.American)
                value = NumericConverter.ConvertUsGalToLitres(value);

            return Math.Round(value, 2);
        }

        /// <summary>
        /// A temperature coefficient is per degree, so only the 1.8 scale factor applies and not
        /// the 32 offset. For example, 0.5 per °C becomes 0.9 per °F. As with temperatures, only
        /// an American setup in Fahrenheit converts.
        /// </summary>
        internal object ConvertTemperatureCoefficientToDisplayUnit(double value)
        {
            if (SetupAutoMapper.Language == Language.American && SetupAutoMapper.TemperatureUnit == TemperatureUnit.Fahrenheit)
            {
                value *= 1.8;
            }

            return Math.Round(value, 2);
        }

        /// <summary>
        /// This is the reverse of the display conversion. For example, 0.9 per °F becomes 0.5 per
        /// °C.
        /// </summary>
        internal object ConvertTemperatureCoefficientToStoredUnit(double value)
        {
            if (SetupAutoMapper.Language == Language.American && SetupAutoMapper.TemperatureUnit == TemperatureUnit.Fahrenheit)
            {
                value = value / 1.8;
            }

            return Math.Round(value, 2);
        }
    }
}

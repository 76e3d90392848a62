using static HC06Support.Enums;
using System.Data;

namespace HC06Support
{
    /// <summary>
    /// All four methods read only row 0 of the settings table, so it needs at least one row and a
    /// LanguageUsed column. The cast unboxes, so it throws if the stored value is DBNull or is not
    /// of Language's underlying type.
    /// </summary>
    public static class GetUnits
    {
        /// <summary>
        /// Get firmware settings default unit for Si units.
        /// </summary>
        /// <param name="DataToCheck">Firmware settings database in memory</param>
        /// <returns>String of correct unit</returns>
        public static string GetUnit(DataTable DataToCheck, WaterModeType WaterMode)
        {
            string result;
            Language languageUsed = (Language)DataToCheck.Rows[0]["LanguageUsed"];
            // Only Language.American gives US labels. Every other language value, including any
            // added to the enum later, falls through to metric.
            if (languageUsed != Language.American)
            {
                // A water mode not listed falls back to the volume label ("L" here, "Gal" below),
                // so it shows the same as Metered. Timed is "s" in both branches.
                result = WaterMode switch
                {
                    WaterModeType.Weighed => "kg",
                    WaterModeType.Metered => "L" ,
                    WaterModeType.Timed => "s" ,
                    _ => "L",
                };
            }
            else
            {
                result = WaterMode switch
                {
                    WaterModeType.Weighed => "lbs",
                    WaterModeType.Metered => "Gal",
                    WaterModeType.Timed => "s",
                    _ => "Gal",
                };
            }
            return result;
        }
        /// <summary>
        /// Get firmware settings default unit for temperature.
        /// </summary>
        /// <param name="DataToCheck">Firmware settings database in memory</param>
        /// <returns>String of corresponding temperature unit</returns>
        public static string GetUnitTemperature(DataTable DataToCheck)
        {
            Language languageUsed = (Language)DataToCheck.Rows[0]["LanguageUsed"];
            return languageUsed != Language.American ? "°C" : "°F";
        }
        /// <summary>
        /// Get firmware settings default for weight units.
        /// </summary>
        /// <param name="DataToCheck">Firmware settings database in memory</param>
        /// <returns>String of corresponding weight unit</returns>
        public static string GetWeightUnits(DataTable DataToCheck)
        {
            Language languageUsed = (Language)DataToCheck.Rows[0]["LanguageUsed"];
            return languageUsed != Language.American ? "kg" : "lbs";
        }
        /// <summary>
        /// Get firmware settings default water measurement unit.
        /// </summary>
        /// <param name="DataToCheck">Firmware settings database in memory</param>
        /// <returns>String of corresponding litre/gallon</returns>
        public static string GetWaterUnit(DataTable DataToCheck)
        {
            Language languageUsed = (Language)DataToCheck.Rows[0]["LanguageUsed"];
            // This returns whole words, unlike the abbreviations from GetUnit, so callers must
            // pick the method that matches the label style they show.
            return languageUsed != Language.American ? "litre" : "gallon";
            
        }
    }
}

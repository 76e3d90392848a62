/*
 * Holds application-wide display and locale choices: default recipe, time zone, date format,
 * units, language and keyboard language, kept as ints and flags.
 */
namespace DBConverterWPF.HC07Models
{
    public class Settings
    {
        public int Id { get; set; }
        public int DefaultRecipeId { get; set; }
        public string? TimeZoneId { get; set; }
        public int DateFormat { get; set; }
        public int WeightUnit { get; set; }
        public int VolumeUnit { get; set; }
        public bool DisplayUnscaled { get; set; }
        public int TemperatureUnit { get; set; }
        public int LanguageUsed { get; set; }
        public int KeyboardLanguage { get; set; }
    }
}

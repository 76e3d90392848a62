namespace DBConverterWPF
{
    /// <summary>
    /// For each model, the HC06 member name (key) and the HC07 member name (value) of the members
    /// whose names differ by more than letter case; AutoMapper matches the others by name.
    /// </summary>
    public static class PropertyDictionary
    {
        public static readonly Dictionary<string, string> UserAccountsMap = new()
        {
            { "UserID", "Id" },
            { "Password", "PasswordHash" },
        };

        public static readonly Dictionary<string, string> RecipeMap = new()
        {
            { "PresetWater", "MainWater" },
            { "WaterLimit", "MainWaterLimit" },
            { "WaterTrim", "MainWaterTrim" },
        };

        public static readonly Dictionary<string, string> SystemParametersMap = new()
        {
            { "WaterValveOnTime", "FineValveOnTime" },
            { "WaterValveOffTime", "FineValveOffTime" },
        };

        public static readonly Dictionary<string, string> MixLogMap = new();

        public static readonly Dictionary<string, string> MixTraceMap = new()
        {
            { "MixLog_ID", "MixLogId" },
            { "Action", "CurrentAction" },
        };
    }
}

namespace DBConverterWPF
{
    /// <summary>
    /// Builds SetupAutoMapper's maps once; the maps read the unit settings when they run, so one
    /// set of maps serves every conversion.
    /// </summary>
    public static class AutoMapperInitializer
    {
        public static void InitializeAutoMapper()
        {
            if (SetupAutoMapper.Mapper == null)
                SetupAutoMapper.MapHydroControlModels();
        }
    }
}

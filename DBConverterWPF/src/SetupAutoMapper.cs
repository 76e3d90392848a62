/*
 * Builds one AutoMapper configuration that translates the application's user account, recipe,
 * system parameter, mix log and mix trace models to and from their HC06 counterparts, and converts
 * mix logs and traces to and from archive forms. Member pairings come from the PropertyDictionary
 * name maps: forward maps use each key as the destination member, and reverse maps use each value.
 * Selected numeric members are then sent through Converter for unit conversion, paired so that
 * each reverse member uses the counterpart conversion of its forward member. MapHydroControlModels
 * must run before Mapper is used.
 */
using AutoMapper;
using System.Linq;
using System;
using DBConverterWPF.HC06Models;
using DBConverterWPF.HC07Models;
using DBConverterWPF.Enums;

namespace DBConverterWPF
{
    /// <summary>
    /// Holds the process-wide mapper and unit and language settings as static state, so every
    /// caller shares one instance of each.
    /// </summary>
    public static class SetupAutoMapper 
    {
        /// <summary>
        /// Stays null until MapHydroControlModels runs, and each later call replaces it with a
        /// newly built mapper.
        /// </summary>
        public static IMapper Mapper { get; private set; }

        /// <summary>
        /// Publicly settable, shared settings; no code in this class reads them.
        /// </summary>
        public static WaterModeType WaterMode { get; set; }
        public static VolumeUnit VolumeUnit { get; set; }
        public static WeightUnit WeightUnit { get; set; }
        public static TemperatureUnit TemperatureUnit { get; set; }
        public static Language Language { get; set; }

        public static void MapHydroControlModels()
        {
            // All maps are registered in this one lambda, so the resulting mapper covers every
            // pair below and nothing else.
            var config = new MapperConfiguration(cfg =>
            {
                // Application-to-HC06 direction for user accounts: each dictionary key names the
                // HC06 destination member and its value names the source member.
                var userAccountsConfig = cfg.CreateMap<UserAccounts, HC06UserAccounts>();
                foreach (var mapping in PropertyDictionary.UserAccountsMap)
                {
                    userAccountsConfig.ForMember(mapping.Key, opt => opt.MapFrom(mapping.Value));
                }

                // Reverse direction reuses the same dictionary with roles swapped, so adding one
                // entry configures both directions.
                var hc06UserAccountsConfig = cfg.CreateMap<HC06UserAccounts, UserAccounts>();
                foreach (var mapping in PropertyDictionary.UserAccountsMap)
                {
                    hc06UserAccountsConfig.ForMember(mapping.Value, opt => opt.MapFrom(mapping.Key));
                }


                // Recipe maps start from the name dictionary and then add explicit members that
                // need conversion or a fallback.
                var recipeConfig = cfg.CreateMap<Recipe, HC06Recipe>();
                foreach (var mapping in PropertyDictionary.RecipeMap)
                {
                    recipeConfig.ForMember(mapping.Key, opt => opt.MapFrom(mapping.Value));
                }

                // Going to HC06, water amounts use ConvertToDisplayUnit, weights
                // ConvertWeightToDisplayUnit and temperatures their own display conversions. A
                // fresh Converter is created for each member on each mapping. An empty or null
                // name or description is replaced by the recipe number as text, e.g. number 12
                // with an empty name becomes "12".
                recipeConfig
                    .ForMember(dest => dest.PrewetWater, opt => opt.MapFrom(src => new Converter().ConvertToDisplayUnit(src.PreWetWater)))
                    .ForMember(dest => dest.PrewetWaterLimit, opt => opt.MapFrom(src => new Converter().ConvertToDisplayUnit(src.PreWetWaterLimit)))
                    .ForMember(dest => dest.PresetWater, opt => opt.MapFrom(src => new Converter().ConvertToDisplayUnit(src.MainWater)))
                    .ForMember(dest => dest.WaterLimit, opt => opt.MapFrom(src => new Converter().ConvertToDisplayUnit(src.MainWaterLimit)))
                    .ForMember(dest => dest.WaterTrim, opt => opt.MapFrom(src => new Converter().ConvertToDisplayUnit(src.MainWaterTrim)))
                    .ForMember(dest => dest.AdmixAmount, opt => opt.MapFrom(src => new Converter().ConvertWeightToDisplayUnit(src.AdmixAmount)))
                    .ForMember(dest => dest.DryWeight, opt => opt.MapFrom(src => new Converter().ConvertWeightToDisplayUnit(src.DryWeight)))
                    .ForMember(dest => dest.CementWeight, opt => opt.MapFrom(src => new Converter().ConvertWeightToDisplayUnit(src.CementWeight)))
                    .ForMember(dest => dest.DryWeightCal, opt => opt.MapFrom(src => new Converter().ConvertWeightToDisplayUnit(src.DryWeightCal)))
                    .ForMember(dest => dest.TemperatureSetpoint, opt => opt.MapFrom(src => new Converter().ConvertTemperatureToDisplayUnit(src.TemperatureSetPoint)))
                    .ForMember(dest => dest.TemperatureCoefficient, opt => opt.MapFrom(src => new Converter().ConvertTemperatureCoefficientToDisplayUnit(src.TemperatureCoefficient)))
                    .ForMember(dest => dest.RecipeName, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.RecipeName) ? src.RecipeNumber.ToString() : src.RecipeName))
                    .ForMember(dest => dest.RecipeDesc, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.RecipeDesc) ? src.RecipeNumber.ToString() : src.RecipeDesc));

                // Mirror of the recipe map above, using the same dictionary with key and value
                // swapped.
                var hc06RecipeConfig = cfg.CreateMap<HC06Recipe, Recipe>();
                foreach (var mapping in PropertyDictionary.RecipeMap)
                {
                    hc06RecipeConfig.ForMember(mapping.Value, opt => opt.MapFrom(mapping.Key));
                }

                // Applies the stored-unit counterpart of each display conversion above, so a value
                // mapped out and back passes through both conversions. The same name and
                // description fallback applies in this direction.
                hc06RecipeConfig
                    .ForMember(dest => dest.PreWetWater, opt => opt.MapFrom(src => new Converter().ConvertToStoredUnit(src.PrewetWater)))
                    .ForMember(dest => dest.PreWetWaterLimit, opt => opt.MapFrom(src => new Converter().ConvertToStoredUnit(src.PrewetWaterLimit)))
                    .ForMember(dest => dest.MainWater, opt => opt.MapFrom(src => new Converter().ConvertToStoredUnit(src.PresetWater)))
                    .ForMember(dest => dest.MainWaterLimit, opt => opt.MapFrom(src => new Converter().ConvertToStoredUnit(src.WaterLimit)))
                    .ForMember(dest => dest.MainWaterTrim, opt => opt.MapFrom(src => new Converter().ConvertToStoredUnit(src.WaterTrim)))
                    .ForMember(dest => dest.AdmixAmount, opt => opt.MapFrom(src => new Converter().ConvertWeightToStoredUnit(src.AdmixAmount)))
                    .ForMember(dest => dest.DryWeight, opt => opt.MapFrom(src => new Converter().ConvertWeightToStoredUnit(src.DryWeight)))
                    .ForMember(dest => dest.DryWeightCal, opt => opt.MapFrom(src => new Converter().ConvertWeightToStoredUnit(src.DryWeightCal)))
                    .ForMember(dest => dest.CementWeight, opt => opt.MapFrom(src => new Converter().ConvertWeightToStoredUnit(src.CementWeight)))
                    .ForMember(dest => dest.TemperatureSetPoint, opt => opt.MapFrom(src => new Converter().ConvertTemperatureToStoredUnit(src.TemperatureSetpoint)))
                    .ForMember(dest => dest.TemperatureCoefficient, opt => opt.MapFrom(src => new Converter().ConvertTemperatureCoefficientToStoredUnit(src.TemperatureCoefficient)))
                    .ForMember(dest => dest.RecipeName, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.RecipeName) ? src.RecipeNumber.ToString() : src.RecipeName))
                    .ForMember(dest => dest.RecipeDesc, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.RecipeDesc) ? src.RecipeNumber.ToString() : src.RecipeDesc));


                // System parameters follow the same pattern: dictionary pairs first, then members
                // that need volume, weight or temperature conversion.
                var systemParametersConfig = cfg.CreateMap<SystemParameters, HC06SystemParameters>();
                foreach (var mapping in PropertyDictionary.SystemParametersMap)
                {
                    systemParametersConfig.ForMember(mapping.Key, opt => opt.MapFrom(mapping.Value));
                }

                // MeterPulses uses the stored-unit volume conversion in this direction, while the
                // other volume members use the display-unit one.
                systemParametersConfig
                    .ForMember(dest => dest.MeterPulses, opt => opt.MapFrom(src => new Converter().ConvertVolumeToStoredUnit(src.MeterPulses)))
                    .ForMember(dest => dest.FineDelivery, opt => opt.MapFrom(src => new Converter().ConvertVolumeToDisplayUnit(src.FineDelivery)))
                    .ForMember(dest => dest.FineInflightWater, opt => opt.MapFrom(src => new Converter().ConvertVolumeToDisplayUnit(src.FineInflightWater)))
                    .ForMember(dest => dest.CoarseInflightWater, opt => opt.MapFrom(src => new Converter().ConvertVolumeToDisplayUnit(src.CoarseInflightWater)))
                    .ForMember(dest => dest.WeighScaleFullAVal, opt => opt.MapFrom(src => new Converter().ConvertWeightToDisplayUnit(src.WeighScaleFullAval)))
                    .ForMember(dest => dest.WeighScaleFullWeight, opt => opt.MapFrom(src => new Converter().ConvertWeightToDisplayUnit(src.WeighScaleFullWeight)))
                    .ForMember(dest => dest.SystemMaxTemp, opt => opt.MapFrom(src => new Converter().ConvertTemperatureToDisplayUnit(src.SystemMaxTemp)))
                    .ForMember(dest => dest.SystemMinTemp, opt => opt.MapFrom(src => new Converter().ConvertTemperatureToDisplayUnit(src.SystemMinTemp)));

                var hc06SystemParametersConfig = cfg.CreateMap<HC06SystemParameters, SystemParameters>();
                foreach (var mapping in PropertyDictionary.SystemParametersMap)
                {
                    hc06SystemParametersConfig.ForMember(mapping.Value, opt => opt.MapFrom(mapping.Key));
                }

                // Each member here applies the opposite conversion to the one used for it in the
                // forward map, MeterPulses included.
                hc06SystemParametersConfig
                    .ForMember(dest => dest.MeterPulses, opt => opt.MapFrom(src => new Converter().ConvertVolumeToDisplayUnit(src.MeterPulses)))
                    .ForMember(dest => dest.FineDelivery, opt => opt.MapFrom(src => new Converter().ConvertVolumeToStoredUnit(src.FineDelivery)))
                    .ForMember(dest => dest.FineInflightWater, opt => opt.MapFrom(src => new Converter().ConvertVolumeToStoredUnit(src.FineInflightWater)))
                    .ForMember(dest => dest.CoarseInflightWater, opt => opt.MapFrom(src => new Converter().ConvertVolumeToStoredUnit(src.CoarseInflightWater)))
                    .ForMember(dest => dest.WeighScaleFullAval, opt => opt.MapFrom(src => new Converter().ConvertWeightToStoredUnit(src.WeighScaleFullAVal)))
                    .ForMember(dest => dest.WeighScaleFullWeight, opt => opt.MapFrom(src => new Converter().ConvertWeightToStoredUnit(src.WeighScaleFullWeight)))
                    .ForMember(dest => dest.SystemMaxTemp, opt => opt.MapFrom(src => new Converter().ConvertTemperatureToStoredUnit(src.SystemMaxTemp)))
                    .ForMember(dest => dest.SystemMinTemp, opt => opt.MapFrom(src => new Converter().ConvertTemperatureToStoredUnit(src.SystemMinTemp)));


                // Both control method members are excluded from mapping in each direction, so they
                // keep whatever value the destination object already holds.
                var mixLogConfig = cfg.CreateMap<MixLog, HC06MixLogDTO>()
                .ForMember(dest => dest.PrewetControlMethod, opt => opt.Ignore()) // Prevents AutoMapper from setting this
                .ForMember(dest => dest.ControlMethod, opt => opt.Ignore());

                // Dictionary pairs are added after the ignores; the ignored members are configured
                // only through the ignores.
                foreach (var mapping in PropertyDictionary.MixLogMap)
                {
                    mixLogConfig.ForMember(mapping.Key, opt => opt.MapFrom(mapping.Value));
                }

                // The same two control method members are excluded when mapping from HC06 back to
                // the application model.
                var hc06MixLogConfig = cfg.CreateMap<HC06MixLogDTO, MixLog>()
                    .ForMember(dest => dest.PreWetControlMethod, opt => opt.Ignore())
                    .ForMember(dest => dest.ControlMethod, opt => opt.Ignore());


                foreach (var mapping in PropertyDictionary.MixLogMap)
                {
                    hc06MixLogConfig.ForMember(mapping.Value, opt => opt.MapFrom(mapping.Key));
                }

                // Runs after all members of the mix log are mapped, so dest.MixTraces is already
                // filled from the source. Every trace gets the log's recipe and batch numbers.
                // Both numbers must hold a value and MixTraces must not be null, or this step
                // throws. The reverse mix log map has no such step.
                mixLogConfig.AfterMap((src, dest, context) =>
                {
                    foreach (var mixTrace in dest.MixTraces)
                    {
                        mixTrace.RecipeNumber = src.RecipeNumber.Value;
                        mixTrace.BatchNumber = src.BatchNumber.Value;
                    }
                });

                // Plain convention-based maps between the HC06 mix log and its DTO, with no
                // renamed or converted members.
                cfg.CreateMap<HC06MixLogDTO, HC06MixLog>();
                cfg.CreateMap<HC06MixLog, HC06MixLogDTO>();

                // Mix traces map by the dictionary pairs, and only WaterAmount gets a unit
                // conversion.
                var mixTraceConfig = cfg.CreateMap<MixTrace, HC06MixTrace>();
                foreach (var mapping in PropertyDictionary.MixTraceMap)
                {
                    mixTraceConfig.ForMember(mapping.Key, opt => opt.MapFrom(mapping.Value));
                }

                // Going to HC06, WaterAmount is converted to the display unit.
                mixTraceConfig.ForMember(dest => dest.WaterAmount, opt => opt.MapFrom(src => new Converter().ConvertToDisplayUnit(src.WaterAmount)));
                // The reverse trace map uses the same dictionary with key and value swapped.
                var hc06MixTraceConfig = cfg.CreateMap<HC06MixTrace, MixTrace>();

                foreach (var mapping in PropertyDictionary.MixTraceMap)
                {
                    hc06MixTraceConfig.ForMember(mapping.Value, opt => opt.MapFrom(mapping.Key));
                }

                // Coming back from HC06, WaterAmount is converted to the stored unit, mirroring
                // the forward map.
                hc06MixTraceConfig.ForMember(dest => dest.WaterAmount, opt => opt.MapFrom(src => new Converter().ConvertToStoredUnit(src.WaterAmount)));


                // Global rule for any float source member mapped to a double destination. The
                // widening keeps the float's exact binary value, so 0.1f arrives as
                // 0.10000000149011612, not 0.1.
                cfg.CreateMap<float, double>().ConvertUsing(src => (double)src);

                // Trace and archive trace map by matching member names only; the mix log archive
                // maps below use these for their MixTraces collections.
                cfg.CreateMap<MixTrace, MixTraceArchive>();
                cfg.CreateMap<MixTraceArchive, MixTrace>();

                // EntryTime is archived as its tick count, a long; for example, DateTime.MinValue
                // becomes 0. The DateTimeKind is not part of the ticks and so is not kept.
                cfg.CreateMap<MixLog, MixLogArchive>()
                    .ForMember(
                        dest => dest.EntryTime,
                        opt => opt.MapFrom(src => src.EntryTime.Ticks)
                    ).ForMember(
                        dest => dest.MixTraces,
                        opt => opt.MapFrom(src => src.MixTraces)
                     );

                // Rebuilds EntryTime with new DateTime(ticks), which yields an Unspecified kind
                // whatever the original kind was. The tick count must lie in DateTime's range, or
                // the constructor throws.
                cfg.CreateMap<MixLogArchive, MixLog>()
                    .ForMember(
                        dest => dest.EntryTime,
                        opt => opt.MapFrom(src => new DateTime(src.EntryTime))
                    ).ForMember(
                        dest => dest.MixTraces,
                        opt => opt.MapFrom(src => src.MixTraces)
                     );



            });
            // Builds the mapper from the finished configuration and publishes it through the
            // static Mapper property.
            Mapper = config.CreateMapper();
        }
    }
}

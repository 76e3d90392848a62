using System;
using DBConverterWPF.HC07Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace DBConverterWPF.Migrations
{
    public partial class initialCreate : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "7.0.12");

            modelBuilder.Entity("DBConverterWPF.HC07Models.MixLog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<double?>("AdditionError")
                        .HasColumnType("REAL");

                    b.Property<double?>("AdmixEnablePercentage")
                        .HasColumnType("REAL");

                    b.Property<bool?>("AutoTrackDry")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AutoTrackInitial")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AutoTrackPreWet")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AutoTrackWet")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("AutomaticTrim")
                        .HasColumnType("REAL");

                    b.Property<int?>("BatchNumber")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("CalcGain")
                        .HasColumnType("REAL");

                    b.Property<double?>("CalcOffset")
                        .HasColumnType("REAL");

                    b.Property<double?>("CalculatedWater")
                        .HasColumnType("REAL");

                    b.Property<bool?>("CalibrationMix")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CalibrationMixId")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("CementInError")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("CementWeight")
                        .HasColumnType("REAL");

                    b.Property<int>("ControlMethod")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("DerivativeGain")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixDeviationModeV")
                        .HasColumnType("REAL");

                    b.Property<int?>("DryMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("DryMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryMixValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("DryWeight")
                        .HasColumnType("REAL");

                    b.Property<DateTime>("EntryTime")
                        .HasColumnType("TEXT");

                    b.Property<double?>("InitialMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixDeviationModeV")
                        .HasColumnType("REAL");

                    b.Property<int?>("InitialMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("InitialMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("InitialMixValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("IntegralGain")
                        .HasColumnType("REAL");

                    b.Property<bool?>("LeakingWaterValve")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("MainWater")
                        .HasColumnType("REAL");

                    b.Property<double?>("ManualTrim")
                        .HasColumnType("REAL");

                    b.Property<bool?>("MaxDryTimeReached")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MaxWetTimeReached")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixAborted")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("MixTemperature")
                        .HasColumnType("REAL");

                    b.Property<bool?>("MixTooDryAccepted")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixTooDryRejected")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixTooWetAccepted")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixTooWetRejected")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("MixerBladesWorn")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("MoistureGain1")
                        .HasColumnType("REAL");

                    b.Property<double?>("MoistureGain2")
                        .HasColumnType("REAL");

                    b.Property<double?>("MoistureOffset1")
                        .HasColumnType("REAL");

                    b.Property<double?>("MoistureOffset2")
                        .HasColumnType("REAL");

                    b.Property<bool?>("NoWaterRequired")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreWetControlMethod")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("PreWetMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixDeviationModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMixValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMoistureGain")
                        .HasColumnType("REAL");

                    b.Property<double?>("PreWetMoistureOffset")
                        .HasColumnType("REAL");

                    b.Property<bool?>("PreWetTargetNotReached")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("PresetType")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("PrewetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("PrewetTargetValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("PrewetWater")
                        .HasColumnType("REAL");

                    b.Property<double?>("ProportionalGain")
                        .HasColumnType("REAL");

                    b.Property<string>("RecipeMode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int?>("RecipeNumber")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("SensorFault")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("SwitchCalPoint")
                        .HasColumnType("REAL");

                    b.Property<double?>("TargetValue")
                        .HasColumnType("REAL");

                    b.Property<bool?>("TooMuchWaterCalculated")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TotalTime")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("TotalWater")
                        .HasColumnType("REAL");

                    b.Property<bool?>("WaitingForWaterTankToFill")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("WaterAdditionTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("WaterLimitExceeded")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("WaterMeterFault")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("WcRatio")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviation")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixDeviationModeV")
                        .HasColumnType("REAL");

                    b.Property<int?>("WetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double>("WetMixValue")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double?>("WetMixValueModeV")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.ToTable("MixLog");
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.MixTrace", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("CurrentAction")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EntryTime")
                        .HasColumnType("TEXT");

                    b.Property<int>("MixLogId")
                        .HasColumnType("INTEGER");

                    b.Property<double>("SensorValue")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeA")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeE")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeF")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeI")
                        .HasColumnType("REAL");

                    b.Property<double>("SensorValueModeV")
                        .HasColumnType("REAL");

                    b.Property<double>("WaterAmount")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("MixLogId");

                    b.ToTable("MixTrace");
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.Recipe", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<double>("AdmixAmount")
                        .HasColumnType("REAL");

                    b.Property<int>("AdmixEnablePercentage")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtDryEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtInitialEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtPreWetEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AtWetEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AveragingTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BatchCounter")
                        .HasColumnType("INTEGER");

                    b.Property<double>("CalcGain")
                        .HasColumnType("REAL");

                    b.Property<double>("CalcOffset")
                        .HasColumnType("REAL");

                    b.Property<int>("CalibrationMixId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CementTimeout")
                        .HasColumnType("INTEGER");

                    b.Property<double>("CementWeight")
                        .HasColumnType("REAL");

                    b.Property<int>("ControlMethod")
                        .HasColumnType("INTEGER");

                    b.Property<double>("DryWeight")
                        .HasColumnType("REAL");

                    b.Property<double>("DryWeightCal")
                        .HasColumnType("REAL");

                    b.Property<int>("InitialMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("LocalAutoLoopEnabled")
                        .HasColumnType("INTEGER");

                    b.Property<double>("LocalAutoTrackDryMixDev")
                        .HasColumnType("REAL");

                    b.Property<int>("LocalAutoTrackDryMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("LocalAutoTrackEnable")
                        .HasColumnType("INTEGER");

                    b.Property<double>("LocalAutoTrackInitialMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackInitialMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackPreWetMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackPreWetMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalAutoTrackWetMixDev")
                        .HasColumnType("REAL");

                    b.Property<int>("LocalAutoTrackWetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double>("LocalDerivativeGain")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalIntegralGain")
                        .HasColumnType("REAL");

                    b.Property<double>("LocalProportionalGain")
                        .HasColumnType("REAL");

                    b.Property<double>("MainWater")
                        .HasColumnType("REAL");

                    b.Property<double>("MainWaterLimit")
                        .HasColumnType("REAL");

                    b.Property<double>("MainWaterTrim")
                        .HasColumnType("REAL");

                    b.Property<int>("MaxDryMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MaxWetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<double>("MinusTolerance")
                        .HasColumnType("REAL");

                    b.Property<bool?>("MixExtensionEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MixExtensionTime")
                        .HasColumnType("INTEGER");

                    b.Property<double>("MoistureGain1")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureGain2")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureOffset1")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureOffset2")
                        .HasColumnType("REAL");

                    b.Property<double>("MoistureTarget")
                        .HasColumnType("REAL");

                    b.Property<double>("PlusTolerance")
                        .HasColumnType("REAL");

                    b.Property<bool?>("PreSetType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreWetMixTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreWetMode")
                        .HasColumnType("INTEGER");

                    b.Property<double>("PreWetMoistureGain")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetMoistureOffset")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetTarget")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetWater")
                        .HasColumnType("REAL");

                    b.Property<double>("PreWetWaterLimit")
                        .HasColumnType("REAL");

                    b.Property<string>("RecipeDesc")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<double>("RecipeGain")
                        .HasColumnType("REAL");

                    b.Property<string>("RecipeName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("RecipeNumber")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RecipeUnscaledMode")
                        .HasColumnType("INTEGER");

                    b.Property<double>("SwitchCalPoint")
                        .HasColumnType("REAL");

                    b.Property<double>("TemperatureCoefficient")
                        .HasColumnType("REAL");

                    b.Property<double>("TemperatureSetPoint")
                        .HasColumnType("REAL");

                    b.Property<int>("UnitStoredAs")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("UsePreWetValueForCalc")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("RecipeNumber")
                        .IsUnique();

                    b.ToTable("Recipes");
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.Settings", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DateFormat")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DefaultRecipeId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DisplayUnscaled")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardLanguage")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LanguageUsed")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TemperatureUnit")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TimeZoneId")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("VolumeUnit")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WeightUnit")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("Settings");
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.SystemParameters", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AdmixMode")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueIn1Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueIn2Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueOut1Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AnalogueOut2Config")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Archiving")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AveragingTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CementInAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<double>("CoarseInflightWater")
                        .HasColumnType("REAL");

                    b.Property<int>("CycleLoops")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableCursor")
                        .HasColumnType("INTEGER");

                    b.Property<double>("FineDelivery")
                        .HasColumnType("REAL");

                    b.Property<double>("FineInflightWater")
                        .HasColumnType("REAL");

                    b.Property<double>("FineValveOffTime")
                        .HasColumnType("REAL");

                    b.Property<double>("FineValveOnTime")
                        .HasColumnType("REAL");

                    b.Property<bool>("FineValveOnly")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LeakingWaterValveAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MaxDryMixTimeReachedEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MaxMixLogs")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MaxWetMixTimeReachedEnable")
                        .HasColumnType("INTEGER");

                    b.Property<double>("MeterPulses")
                        .HasColumnType("REAL");

                    b.Property<int>("MeterTimeout")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MixTooDryAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MixTooWetAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MixerBladesWornAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MixerBladesWornTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MixerBladesWornValue")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NoWaterRequiredAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<string>("RemoteConnectionPublisher")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("RemoteConnectionSubscriber")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("RemoteRecipeMethod")
                        .HasColumnType("INTEGER");

                    b.Property<string>("RemoteSupportConnection")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("RemoteSupportTelephoneNumber")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Rs232Mode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("SensorFaultAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<double>("SystemAtDryDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtDryMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtInitialMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtInitialMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtPreWetMixDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtPreWetMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtWetDev")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemAtWetMixTime")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemDerivativeGain")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemIntegralGain")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemMaxTemp")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemMinTemp")
                        .HasColumnType("REAL");

                    b.Property<double>("SystemProportionalGain")
                        .HasColumnType("REAL");

                    b.Property<bool>("TooMuchWaterCalculatedAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WaterLimitExceededEnable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WaterMeterFaultAlarmEnable")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WaterMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WaterTankFullType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WeighScaleEmptyAval")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WeighScaleFullAval")
                        .HasColumnType("INTEGER");

                    b.Property<double>("WeighScaleFullWeight")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.ToTable("SystemParameters");
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.UserAccounts", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessLevel")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PasswordHash")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("UserAccounts");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            AccessLevel = 2,
                            PasswordHash = "$2a$11$SyxgsnGRolrfW.d4F8zsoeDSgBJtKnsCxc/UaHFLUwgVnwiumK3VC",
                            UserName = "Dalvevio"
                        });
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.MixTrace", b =>
                {
                    b.HasOne("DBConverterWPF.HC07Models.MixLog", null)
                        .WithMany("MixTraces")
                        .HasForeignKey("MixLogId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DBConverterWPF.HC07Models.MixLog", b =>
                {
                    b.Navigation("MixTraces");
                });
#pragma warning restore 612, 618
        }
    }
}

/*
 * Tests the HC07 to HC06 downgrade end to end. BuildSource writes a SQLite HC07 file from the
 * initialCreate migration and fixed sample rows. Downgrade runs DatabaseDowngrader on that file
 * into the same folder. Read queries HC06Database.sdf and returns each row as a dictionary keyed
 * by column name. The converter and the mapper keep static state, so each test fills the source,
 * downgrades it and reads the result in that order, with nothing carried over but that state.
 */
using System.Data.SqlServerCe;
using DBConverterWPF.Enums;
using DBConverterWPF.HC06Models;
using DBConverterWPF.HC07Models;
using DBConverterWPF.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using SQLite;

namespace DBConverterWPF.Tests
{
    /// <summary>
    /// Each test builds an HC07 database in a temporary folder with the project's own migration and
    /// context, downgrades it as the program does and reads HC06Database.sdf back through the SQL
    /// Server Compact classes. One class, so that no two tests share the converter's static state
    /// at once.
    /// </summary>
    public class DatabaseDowngraderTests : IDisposable
    {
        /// <summary>
        /// A fixed start makes every EntryTime known in advance: the mix logs sit at hours 1, 2, 0
        /// and 5 after it.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 5, 1, 8, 0, 0);
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own empty folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("hc07-").FullName;

        private string Source => Path.Combine(folder, "hc07.db");

        /// <summary>
        /// The delete is recursive, so it removes the source and the .sdf output with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void ValuesCarryOverUnderTheHC06Names()
        {
            BuildSource();
            Assert.True(Downgrade());

            // HC07 names map to the HC06 ones: MainWater to PresetWater, MainWaterLimit to
            // WaterLimit and MainWaterTrim to WaterTrim. RecipeDesc was empty in the source but is
            // expected as "1".
            var recipe = Read("SELECT * FROM Recipes WHERE RecipeNumber = 1").Single();
            Assert.Equal(new object[] { "Recipe 1", "1", 100.0, 200.0, 5.0, 1 },
                new[] { recipe["RecipeName"], recipe["RecipeDesc"], recipe["PresetWater"], recipe["WaterLimit"], recipe["WaterTrim"], recipe["ControlMethod"] });
            // FineValveOnTime arrives as WaterValveOnTime, LanguageUsed as the Settings value 0,
            // and both weigh scale values unchanged under the AVal spelling.
            var parameters = Read("SELECT * FROM SystemParameters").Single();
            Assert.Equal(new object[] { 1.5, 0, 100, 900 },
                new[] { parameters["WaterValveOnTime"], parameters["LanguageUsed"], parameters["WeighScaleEmptyAVal"], parameters["WeighScaleFullAVal"] });
            // Id 7 becomes UserID. The password hash is not carried over, so Password reads back
            // empty.
            var user = Read("SELECT * FROM UserAccounts").Single();
            Assert.Equal(new object[] { 7, "operator", "", 1 }, new[] { user["UserID"], user["UserName"], user["Password"], user["AccessLevel"] });

            // The ControlMode numbers read back as their names, and CalibrationMix as a bool.
            var mixLog = Read("SELECT * FROM MixLog WHERE BatchNumber = 10").Single();
            Assert.Equal(new object[] { "Auto", "Preset", true, 1 },
                new[] { mixLog["ControlMethod"], mixLog["PrewetControlMethod"], mixLog["CalibrationMix"], mixLog["RecipeNumber"] });
            // The doubles are compared to four decimal places.
            Assert.Equal(2.5, (double)mixLog["PrewetMixValue"], 4);
            Assert.Equal(0.4, (double)mixLog["WCRatio"], 4);
            // CurrentAction 3 in the source is expected in MixTrace's Action column.
            Assert.Equal(3, Read("SELECT Action FROM MixTrace").First()["Action"]);
        }

        [Theory]
        [InlineData(Language.English, WeightUnit.Kilo, false)]
        [InlineData(Language.American, WeightUnit.Kilo, true)]
        [InlineData(Language.German, WeightUnit.Pounds, true)]
        public void AmericanSettingsGiveGallonsPoundsAndFahrenheit(Language language, WeightUnit weightUnit, bool american)
        {
            // Settings stores the language and weight unit as plain ints.
            BuildSource((int)language, (int)weightUnit);
            Assert.True(Downgrade());

            var recipe = Read("SELECT PresetWater, DryWeight, TemperatureSetpoint FROM Recipes WHERE RecipeNumber = 1").Single();
            // Either the American language or pounds is enough to convert. 100 becomes 26.42 (x
            // 0.2642), 1000 becomes 2204.62 (x 2.20462) and 20 degrees becomes 68 (20 x 1.8 + 32).
            var expected = american ? new object[] { 26.42, 2204.62, 68.0 } : new object[] { 100.0, 1000.0, 20.0 };
            Assert.Equal(expected, recipe.Values);
            // SystemMaxTemp 40 becomes 104 (40 x 1.8 + 32), and trace water 10 becomes 2.64.
            Assert.Equal(american ? 104.0 : 40.0, Read("SELECT SystemMaxTemp FROM SystemParameters").Single()["SystemMaxTemp"]);
            Assert.Equal(american ? 2.64 : 10.0, (double)Read("SELECT WaterAmount FROM MixTrace").First()["WaterAmount"], 4);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MixLogsKeepTheirTracesAndRecipesTheNewestCalibrationMix(bool archive)
        {
            BuildSource(archive: archive);
            Assert.True(Downgrade());
            // IsArchive is static and must match the kind of source that was just downgraded.
            Assert.Equal(archive, ArchivePopulator.IsArchive);

            // Rows are keyed by BatchNumber, because the HC06 ID is not assumed to keep the source
            // Id.
            var mixLogs = Read("SELECT ID, BatchNumber, EntryTime FROM MixLog").ToDictionary(m => (int)m["BatchNumber"]);
            // Batch 10 was logged at hour 1. In the archive it was stored as ticks, yet it must
            // read back as the same DateTime.
            Assert.Equal(Start.AddHours(1), mixLogs[10]["EntryTime"]);
            var traces = Read("SELECT MixLog_ID, BatchNumber, RecipeNumber FROM MixTrace");
            // Traces 101 and 102 belong to batch 10 and trace 201 to batch 20. Batches 30 and 40
            // have no traces.
            Assert.Equal(new[] { 10, 10, 20 }, traces.Select(t => (int)t["BatchNumber"]).Order());
            // Each trace must point at the new ID of its own mix log, whatever that ID turned out
            // to be.
            Assert.All(traces, t => Assert.Equal(mixLogs[(int)t["BatchNumber"]]["ID"], t["MixLog_ID"]));
            Assert.All(traces, t => Assert.Equal(1, t["RecipeNumber"]));

            var calibrationMixIds = Read("SELECT RecipeNumber, CalibrationMixID FROM Recipes").ToDictionary(r => (int)r["RecipeNumber"], r => r["CalibrationMixID"]);
            // Recipe 1's calibration mixes are at hours 1, 2 and 0, so batch 20 at hour 2 wins.
            // Recipe 2's only mix is not a calibration mix, so it gets 0.
            Assert.Equal(mixLogs[20]["ID"], calibrationMixIds[1]);
            Assert.Equal(0, calibrationMixIds[2]);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not a database")]
        public void UnreadableSourceGivesFalse(string content)
        {
            // With null no source file exists at all. Otherwise the source is a text file that is
            // not a database.
            if (content != null)
                File.WriteAllText(Source, content);

            Assert.False(Downgrade());
            // The failed attempt creates no missing source and removes no unreadable one.
            Assert.Equal(content != null, File.Exists(Source));
        }

        [Fact]
        public void WeighScaleFullValueMapsToTheFullValueBothWays()
        {
            // The mapper is static, so it is set up here before use. English is chosen so that no
            // unit conversion applies.
            AutoMapperInitializer.InitializeAutoMapper();
            SetupAutoMapper.Language = Language.English;

            // The HC07 side spells the names Aval and the HC06 side AVal, and the values must
            // survive both directions.
            var hc06 = SetupAutoMapper.Mapper.Map<HC06SystemParameters>(new SystemParameters { WeighScaleEmptyAval = 100, WeighScaleFullAval = 900 });
            Assert.Equal((100, 900), (hc06.WeighScaleEmptyAVal, hc06.WeighScaleFullAVal));
            var hc07 = SetupAutoMapper.Mapper.Map<SystemParameters>(hc06);
            Assert.Equal((100, 900), (hc07.WeighScaleEmptyAval, hc07.WeighScaleFullAval));
        }

        private bool Downgrade()
        {
            // The output goes into the test's own folder, where Read looks for HC06Database.sdf.
            using (var downgrader = new DatabaseDowngrader())
                return downgrader.DowngradeDatabase(Source, folder);
        }

        private List<Dictionary<string, object>> Read(string query)
        {
            var rows = new List<Dictionary<string, object>>();
            // Each Read opens and closes its own connection, so no reader is left open between
            // queries.
            using (var connection = new SqlCeConnection("Data Source=" + Path.Combine(folder, "HC06Database.sdf")))
            {
                connection.Open();
                using (var reader = new SqlCeCommand(query, connection).ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, reader.GetValue));
                }
            }
            return rows;
        }

        /// <summary>
        /// Two recipes, one user, metered water, and four mix logs: recipe 1 has three calibration
        /// mixes (batch 20 the newest, though not the first nor the last stored), recipe 2 one
        /// ordinary mix. An archive keeps its mix logs and traces with EntryTime as ticks.
        /// </summary>
        private void BuildSource(int language = 0, int weightUnit = 0, bool archive = false)
        {
            // Pooling=False means no pooled connection keeps hc07.db open once the context is
            // disposed.
            var options = new DbContextOptionsBuilder<HydroControlDbContext>().UseSqlite($"Data Source={Source};Pooling=False").Options;
            using (var context = new HydroControlDbContext(options))
            {
                // The schema comes from the migration's up operations. These are turned into SQL
                // for the context's provider and run on its connection. ActiveProvider is set to
                // that provider first.
                var migration = new initialCreate { ActiveProvider = context.Database.ProviderName };
                var commands = context.GetService<IMigrationsSqlGenerator>().Generate(migration.UpOperations);
                context.GetService<IMigrationCommandExecutor>().ExecuteNonQuery(commands, context.GetService<IRelationalConnection>());

                context.Settings.Add(new Settings { LanguageUsed = language, WeightUnit = weightUnit, TimeZoneId = "UTC" });
                context.SystemParameters.Add(new SystemParameters
                {
                    FineValveOnTime = 1.5, WeighScaleEmptyAval = 100, WeighScaleFullAval = 900, SystemMaxTemp = 40, Rs232Mode = "",
                    RemoteSupportConnection = "", RemoteSupportTelephoneNumber = "", RemoteConnectionPublisher = "", RemoteConnectionSubscriber = "",
                });
                context.Recipes.AddRange(Recipe(1), Recipe(2));
                context.UserAccounts.Add(new UserAccounts { Id = 7, UserName = "operator", PasswordHash = "hash", AccessLevel = 1 });
                // For an archive no MixLog rows go through EF, since those tables are replaced
                // below.
                if (!archive)
                    context.MixLog.AddRange(MixLogs());
                context.SaveChanges();
            }

            if (archive)
            {
                using (var connection = new SQLiteConnection(Source))
                {
                    // The EF-made tables are dropped and rebuilt from the archive types through
                    // sqlite-net, and the same mix logs and traces are inserted there.
                    connection.Execute("DROP TABLE MixTrace");
                    connection.Execute("DROP TABLE MixLog");
                    connection.CreateTable<MixLogArchive>();
                    connection.CreateTable<MixTraceArchive>();
                    var mixLogs = MixLogs();
                    connection.InsertAll(mixLogs);
                    connection.InsertAll(mixLogs.SelectMany(m => m.MixTraces));
                }
            }
        }

        private static Recipe Recipe(int number) => new Recipe
        {
            RecipeNumber = number, RecipeName = "Recipe " + number, RecipeDesc = "", MainWater = 100, MainWaterLimit = 200, MainWaterTrim = 5,
            DryWeight = 1000, TemperatureSetPoint = 20, ControlMethod = 1,
        };

        private static List<MixLog> MixLogs() => new()
        {
            MixLog(10, 1, 1, true, 101, 102),
            MixLog(20, 1, 2, true, 201),
            MixLog(30, 1, 0, true),
            MixLog(40, 2, 5, false),
        };

        /// <summary>
        /// A trace's Id is also its offset in seconds from the mix time, so each trace gets its own
        /// EntryTime.
        /// </summary>
        private static MixLog MixLog(int id, int recipeNumber, int hour, bool calibration, params int[] traceIds) => new MixLog
        {
            Id = id, RecipeNumber = recipeNumber, BatchNumber = id, EntryTime = Start.AddHours(hour), CalibrationMix = calibration,
            ControlMethod = (int)ControlMode.Auto, PreWetControlMethod = (int)ControlMode.Preset, PreWetMixValue = 2.5, WcRatio = 0.4, RecipeMode = "",
            MixTraces = traceIds.Select(t => new MixTrace { Id = t, MixLogId = id, EntryTime = Start.AddHours(hour).AddSeconds(t), WaterAmount = 10, CurrentAction = 3 }).ToList(),
        };
    }
}

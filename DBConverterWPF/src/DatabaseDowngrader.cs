/*
 * Builds a new SQL Server Compact database file in the destination folder and fills it from a
 * SQLite database read through Entity Framework Core. DowngradeDatabase drives the run: it
 * initializes AutoMapper, recreates the file, creates the tables from the HC06 model classes by
 * reflection, then reads the source rows and inserts them table by table. When
 * ArchivePopulator.IsArchive is set, the rows come from ArchivePopulator's lists instead of the
 * context. ConfigureUnits must run before any insert because it sets the static language and unit
 * state on SetupAutoMapper that the unit conversions read. Calibration mix IDs are filled in last,
 * once the mix logs exist in the new database.
 */
using AutoMapper;
using DBConverterWPF.Enums;
using DBConverterWPF.HC06Models;
using DBConverterWPF.HC07Models;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlServerCe;
using System.Reflection;

namespace DBConverterWPF
{
    /// <summary>
    /// Holds no state of its own; the helpers are static and share data only through
    /// SetupAutoMapper and ArchivePopulator.
    /// </summary>
    public class DatabaseDowngrader : IDisposable
    {
        public void Dispose()
        {
            // The dispose method sill be here since this class implements the IDisposable interface. 
            // No code here should dispose the AutoMapper instance as this will affect other classes 
            // that are using it.
        }

        /// <summary>
        /// Returns true once every table is created and filled, and false if anything throws after
        /// the connection starts opening. Deleting and creating the file happen outside the try
        /// block, so failures there propagate to the caller. A failure part way leaves a partly
        /// filled file behind.
        /// </summary>
        public bool DowngradeDatabase(string sqliteDatabasePath, string destinationFolder)
        {
            AutoMapperInitializer.InitializeAutoMapper();  // Initialize AutoMapper first before proceeding in the downgrading.

            // The same file path is used by the engine to create the database and by the
            // connection to open it, so both must keep pointing at the same file.
            var connString = "Data Source=" + Path.Combine(destinationFolder, "HC06Database.sdf")
                + "; LCID=1033; Password=YOUR_DB_PASSWORD; File Mode=shared read; Max Database Size=4091; Max Buffer Size=1024; Default Lock Escalation=100;";

            // Delete and create SQL Compact DB.
            using (SqlCeEngine engine = new(connString))
            {
                // An existing file is removed so that each run starts from an empty database
                // rather than adding rows to an earlier one.
                if (File.Exists(Path.Combine(destinationFolder, "HC06Database.sdf")))
                {
                    File.Delete(Path.Combine(destinationFolder, "HC06Database.sdf"));
                }

                engine.CreateDatabase();
            }

            using (SqlCeConnection connection = new(connString))
            {
                try
                {
                    connection.Open();

                    // Every table must exist before the inserts below. CreateTableFromModel
                    // declares no foreign keys, so these five can be created in any order.
                    CreateTableFromModel(typeof(HC06Recipe), connection);
                    CreateTableFromModel(typeof(HC06SystemParameters), connection);
                    CreateTableFromModel(typeof(HC06MixLog), connection);
                    CreateTableFromModel(typeof(HC06MixTrace), connection);
                    CreateTableFromModel(typeof(HC06UserAccounts), connection);

                    // Pooling=False keeps Microsoft.Data.Sqlite from holding the connection in a
                    // pool after the context is disposed.
                    var options = new DbContextOptionsBuilder<HydroControlDbContext>()
                        .UseSqlite("Data Source=" + sqliteDatabasePath + ";Pooling=False")
                        .Options;

                    // Populate the Data Dictionary used in this class and also the other classes that is initialized 
                    // in the ArchivePopulator class before here.
                    ArchivePopulator.FillInMissingData(sqliteDatabasePath, SetupAutoMapper.Mapper);

                    using (var context = new HydroControlDbContext(options))
                    {
                        // Called before any mapping, so the language, unit and water mode values
                        // on SetupAutoMapper are already set when rows are converted.
                        var waterMode = ConfigureUnits(context);

                        // Settings always come from the context, even in archive mode. The other
                        // tables switch between ArchivePopulator's data and the live context.
                        InsertUserAccountsIntoSQLCompact(
                            ArchivePopulator.IsArchive ? ArchivePopulator.UserAccounts : context.UserAccounts.ToList(), 
                            connection, 
                            SetupAutoMapper.Mapper);

                        InsertSystemParametersIntoSQLCompact(
                            ArchivePopulator.IsArchive ? ArchivePopulator.SystemParameters : context.SystemParameters.FirstOrDefault(),
                            connection,
                            SetupAutoMapper.Mapper,
                            context.Settings.FirstOrDefault());

                        InsertRecipeIntoSQLCompact(
                            ArchivePopulator.IsArchive ? ArchivePopulator.Recipes : context.Recipes.ToList(),
                            connection,
                            SetupAutoMapper.Mapper,
                            waterMode);

                        // Include loads each log's MixTraces with it, so traces can be copied in
                        // the same pass as their parent log.
                        InsertMixLogsAndTracesIntoSQLCompact(
                            ArchivePopulator.IsArchive ? ArchivePopulator.MixLogs : context.MixLog.Include(m => m.MixTraces).ToList(),
                            connection,
                            SetupAutoMapper.Mapper);

                        // Must run after the mix logs are inserted, because it reads the MixLog
                        // table of the new database.
                        PopulateRecipeWithCalibrationMixes(connection);
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Configures the AutoMapper for unit conversions and get the correct Water Mode
        /// so that it can be used during the download process in identifying the correct Dump Mode.
        /// </summary>
        /// <param name="context">Database context used.</param>
        /// <returns>The water mode used in downloading the mixlogs.</returns>
        private static int ConfigureUnits(HydroControlDbContext context)
        {
            // The null-forgiving operator only silences warnings. An empty table still yields
            // null, and the property reads below then throw, which DowngradeDatabase reports as
            // false.
            var systemParameters = context.SystemParameters.FirstOrDefault()!;
            var settings = context.Settings.FirstOrDefault()!;

            var waterMode = (WaterModeType)systemParameters.WaterMode;
            SetupAutoMapper.WaterMode = waterMode;

            SetupAutoMapper.Language = (Language)settings.LanguageUsed;

            // A non-American language with weight stored in pounds is treated as American, so
            // volume, weight and temperature all switch to gallons, pounds and Fahrenheit.
            if (settings.LanguageUsed != (int)Language.American && settings.WeightUnit == (int)WeightUnit.Pounds)
                SetupAutoMapper.Language = Language.American;

            if (SetupAutoMapper.Language == Language.American)
            {
                SetupAutoMapper.VolumeUnit = VolumeUnit.Gallon;
                SetupAutoMapper.WeightUnit = WeightUnit.Pounds;
                SetupAutoMapper.TemperatureUnit = TemperatureUnit.Fahrenheit;

                // The returned value becomes each recipe's UnitStoredAs. In the American branch
                // only Weighed returns 2; Metered, Timed and every other mode return 1.
                switch (waterMode)
                {
                    case WaterModeType.Metered:
                        return 1;
                    case WaterModeType.Timed:
                        return 1;
                    case WaterModeType.Weighed:
                        return 2;
                    default:
                        return 1;
                }
            }
            else
            {
                SetupAutoMapper.VolumeUnit = VolumeUnit.Litre;
                SetupAutoMapper.WeightUnit = WeightUnit.Kilo;
                SetupAutoMapper.TemperatureUnit = TemperatureUnit.Celcius;

                // Outside the American branch the water mode is ignored and the integer value of
                // WeightUnit.Kilo is returned.
                return (int)WeightUnit.Kilo;
            }
        }

        /// <summary>
        /// This update process for the recipes to have its CalibrationMixID should be executed at the very least once when upgrading.
        /// This will make sure that the recipes have the most updated CalibrationMixID that depends on the mixlog available.
        /// </summary>
        /// <param name="compactSqlConnection">SQL Compact connection used for exeuting queries.</param>
        private static void PopulateRecipeWithCalibrationMixes(SqlCeConnection compactSqlConnection)
        {
            // DISTINCT gives each recipe number once. The UPDATE below matches on RecipeNumber, so
            // it covers every row sharing that number.
            string recipesQuery = "SELECT DISTINCT RecipeNumber FROM Recipes";

            List<int> recipeNumbers = new();
            using (SqlCeCommand command = new(recipesQuery, compactSqlConnection))
            {
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        recipeNumbers!.Add(reader.GetInt32(0));
                    }
                }
            }

            foreach (var recipeNumber in recipeNumbers)
            {
                // Picks the calibration mix with the latest EntryTime for this recipe.
                string mixLogQuery = "SELECT TOP(1) ID FROM MixLog WHERE RecipeNumber = @RecipeNumber AND CalibrationMix = 1 ORDER BY EntryTime DESC";
                int? mixLogId = null;
                using (SqlCeCommand command = new(mixLogQuery, compactSqlConnection))
                {
                    command.Parameters.AddWithValue("@RecipeNumber", recipeNumber);
                    object result = command.ExecuteScalar();
                    if (result != null && result != DBNull.Value)
                    {
                        mixLogId = Convert.ToInt32(result);
                    }
                }

                string updateQuery = "UPDATE Recipes SET CalibrationMixID = @CalibrationMixID WHERE RecipeNumber = @RecipeNumber";
                using (SqlCeCommand command = new(updateQuery, compactSqlConnection))
                {
                    // A recipe with no calibration mix gets 0 rather than null.
                    command.Parameters.AddWithValue("@CalibrationMixID", mixLogId != null ? mixLogId.Value : 0);
                    command.Parameters.AddWithValue("@RecipeNumber", recipeNumber);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Each log is mapped to a DTO and then to the HC06 row. Control methods are written as
        /// enum names; a value outside ControlMode gives a null name, which is stored as DBNull.
        /// </summary>
        private static void InsertMixLogsAndTracesIntoSQLCompact(List<MixLog> mixLogs, SqlCeConnection compactSqlConnection, IMapper mapper)
        {
            using (SqlCeCommand command = new SqlCeCommand())
            {
                // This dictionary holds the link from the IDs of the source mixlogs
                // to the IDs of the copied mixlogs.
                Dictionary<int, int> mixLogToMixTraceIDLink = new();

                command.Connection = compactSqlConnection;
                foreach (var mixLog in mixLogs)
                {
                    var mixLogDTO = mapper.Map<HC06MixLogDTO>(mixLog);
                    var sqlMixLog = mapper.Map<HC06MixLog>(mixLogDTO);
                    sqlMixLog.ControlMethod = Enum.GetName(typeof(ControlMode), mixLog.ControlMethod);
                    sqlMixLog.PrewetControlMethod = Enum.GetName(typeof(ControlMode), mixLog.PreWetControlMethod);

                    // ID is left out because the database assigns it through the identity column.
                    var properties = typeof(HC06MixLog).GetProperties().Where(p => p.Name != "ID");
                    var columns = string.Join(", ", properties.Select(p => p.Name));
                    var values = string.Join(", ", properties.Select(p => "@" + p.Name));
                    var query = $"INSERT INTO MixLog ({columns}) VALUES ({values})";

                    command.CommandText = query;
                    foreach (var prop in properties)
                    {
                        var value = prop.GetValue(sqlMixLog);
                        command.Parameters.AddWithValue("@" + prop.Name, value ?? DBNull.Value);
                    }

                    command.ExecuteNonQuery();

                    // Reading @@IDENTITY on the same connection right after the insert gives the
                    // new log's ID, which links its traces. A DBNull result falls back to 0.
                    command.CommandText = "SELECT @@IDENTITY";
                    object result = command.ExecuteScalar();
                    int lastInsertID = result != DBNull.Value ? Convert.ToInt32(result) : 0;

                    mixLogToMixTraceIDLink.Add(mixLog.Id, lastInsertID);

                    // Each copied trace points at the new log's ID and takes the batch and recipe
                    // numbers from its log. A null BatchNumber or RecipeNumber throws on the cast,
                    // and the run returns false.
                    foreach (var mixTrace in mixLog.MixTraces.Where(mt => mt.MixLogId == mixLog.Id).ToList())
                    {
                        var sqlMixTrace = mapper.Map<HC06MixTrace>(mixTrace);

                        sqlMixTrace.MixLog_ID = lastInsertID;
                        sqlMixTrace.BatchNumber = (int)mixLog.BatchNumber!;
                        sqlMixTrace.RecipeNumber = (int)mixLog.RecipeNumber!;

                        var traceProperties = typeof(HC06MixTrace).GetProperties().Where(p => p.Name != "ID");
                        var traceColumns = string.Join(", ", traceProperties.Select(p => p.Name));
                        var traceValues = string.Join(", ", traceProperties.Select(p => "@" + p.Name));
                        var traceQuery = $"INSERT INTO MixTrace ({traceColumns}) VALUES ({traceValues})";

                        using (SqlCeCommand traceCommand = new SqlCeCommand(traceQuery, compactSqlConnection))
                        {
                            foreach (var prop in traceProperties)
                            {
                                var value = prop.GetValue(sqlMixTrace);
                                traceCommand.Parameters.AddWithValue("@" + prop.Name, value ?? DBNull.Value);
                            }

                            traceCommand.ExecuteNonQuery();
                        }
                    }

                    // The command is reused for every log, so its parameters are cleared here.
                    // Otherwise the next log would add the same parameter names a second time.
                    command.Parameters.Clear();
                }
            }
        }

        private static void InsertUserAccountsIntoSQLCompact(List<UserAccounts> userAccounts, SqlCeConnection compactSqlConnection, IMapper mapper)
        {
            foreach (var account in userAccounts)
            {
                var userAcc = mapper.Map<HC06UserAccounts>(account);
                userAcc.Password = string.Empty;   // Cannot be mapped from BCrypt hash to the Cryptography hash algorithm.

                // Unlike the mix log insert, every property is written, including any key, so
                // these rows keep the mapped key values.
                var properties = typeof(HC06UserAccounts).GetProperties();
                var columns = string.Join(", ", properties.Select(p => p.Name));
                var values = string.Join(", ", properties.Select(p => "@" + p.Name));
                var query = $"INSERT INTO UserAccounts ({columns}) VALUES ({values})";

                using (SqlCeCommand command = new SqlCeCommand(query, compactSqlConnection))
                {
                    foreach (var prop in properties)
                    {
                        var value = prop.GetValue(userAcc);
                        command.Parameters.AddWithValue("@" + prop.Name, value ?? DBNull.Value);
                    }

                    command.ExecuteNonQuery();
                }
            }
        }

        private static void InsertRecipeIntoSQLCompact(List<Recipe> recipes, SqlCeConnection compactSqlConnection, IMapper mapper, int unitStoredAs)
        {
            foreach (var recipe in recipes)
            {
                // UnitStoredAs is set on the source recipe before mapping, so the mapped row
                // carries the value chosen by ConfigureUnits. This also changes the objects in the
                // passed list.
                recipe.UnitStoredAs = unitStoredAs;
                var sqlRecipe = mapper.Map<HC06Recipe>(recipe);

                var properties = typeof(HC06Recipe).GetProperties();
                var columns = string.Join(", ", properties.Select(p => p.Name));
                var values = string.Join(", ", properties.Select(p => "@" + p.Name));
                var query = $"INSERT INTO Recipes ({columns}) VALUES ({values})";

                using (SqlCeCommand command = new SqlCeCommand(query, compactSqlConnection))
                {
                    foreach (var prop in properties)
                    {
                        var value = prop.GetValue(sqlRecipe);
                        command.Parameters.AddWithValue("@" + prop.Name, value ?? DBNull.Value);
                    }

                    command.ExecuteNonQuery();
                }
            }
        }

        private static void InsertSystemParametersIntoSQLCompact(SystemParameters systemParameters, SqlCeConnection compactSqlConnection, IMapper mapper, Settings settings)
        {
            var sqlSystemParams = mapper.Map<HC06SystemParameters>(systemParameters);
            // LanguageUsed is taken from Settings rather than from the source system parameters. A
            // null settings row throws here.
            sqlSystemParams.LanguageUsed = settings.LanguageUsed;

            var properties = typeof(HC06SystemParameters).GetProperties();
            var columns = string.Join(", ", properties.Select(p => p.Name));
            var values = string.Join(", ", properties.Select(p => "@" + p.Name));
            var query = $"INSERT INTO SystemParameters ({columns}) VALUES ({values})";

            using (SqlCeCommand command = new SqlCeCommand(query, compactSqlConnection))
            {
                foreach (var prop in properties)
                {
                    var value = prop.GetValue(sqlSystemParams);
                    command.Parameters.AddWithValue("@" + prop.Name, value ?? DBNull.Value);
                }

                command.ExecuteNonQuery();
            }
        }

        private static void CreateTableFromModel(Type modelType, SqlCeConnection connection)
        {
            // Uses the Table attribute's name if present, else the class name. The inserts target
            // fixed names such as Recipes and MixLog, so the names resolved here must match them.
            var tableAttribute = modelType.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault() as TableAttribute;
            var tableName = tableAttribute?.Name ?? modelType.Name;
            var properties = modelType.GetProperties();
            var columns = new List<string>();
            var primaryKeys = new List<string>();

            foreach (var prop in properties)
            {
                var maxLengthAttribute = prop.GetCustomAttribute<MaxLengthAttribute>();
                var length = maxLengthAttribute?.Length;

                var sqlType = GetSqlType(prop.PropertyType, length);
                // Only properties marked Required get NOT NULL; all other columns accept nulls.
                var nullability = prop.GetCustomAttributes(typeof(RequiredAttribute), true).Any() ? "NOT NULL" : "";

                // Every property marked with the SQLite PrimaryKey attribute joins one composite
                // key constraint that is added after the columns.
                if (Attribute.IsDefined(prop, typeof(SQLite.PrimaryKeyAttribute)))
                    primaryKeys.Add(prop.Name);

                var identityAttribute = prop.GetCustomAttribute<IdentityAttribute>();
                if (identityAttribute != null)
                {
                    // For example, Seed 1 and Increment 1 on an int property give "int IDENTITY
                    // (1,1)".
                    sqlType += $" IDENTITY ({identityAttribute.Seed},{identityAttribute.Increment})";
                }

                // Trim drops the trailing space left when nullability is empty. For example, "Name
                // nvarchar(50) " becomes "Name nvarchar(50)".
                var column = $"{prop.Name} {sqlType} {nullability}".Trim();
                columns.Add(column);
            }            

            if (primaryKeys.Any())
            {
                var constraint = $"CONSTRAINT PK_{tableName} PRIMARY KEY ({string.Join(", ", primaryKeys)})";
                columns.Add(constraint);
            }

            var createTableQuery = $"CREATE TABLE {tableName} ({string.Join(", ", columns)})";
            using (SqlCeCommand command = new SqlCeCommand(createTableQuery, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Int16, Int32 and Int64 all map to int, and Single and Double both map to float. Enums
        /// report their underlying type code, so they also map to int. Nullable value types report
        /// TypeCode.Object and throw here, so model properties must be plain value types or
        /// strings.
        /// </summary>
        private static string GetSqlType(Type type, int? maxLength = null)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return "int";
                case TypeCode.Single:
                case TypeCode.Double:
                    return "float";
                case TypeCode.Boolean:
                    return "bit";
                case TypeCode.DateTime:
                    return "datetime";
                case TypeCode.String:
                    // Without a MaxLength attribute a string column defaults to 255 characters.
                    return maxLength.HasValue ? $"nvarchar({maxLength.Value})" : "nvarchar(255)";
                default:
                    throw new Exception($"Unsupported property type: {type.FullName}");
            }
        }
    }
}

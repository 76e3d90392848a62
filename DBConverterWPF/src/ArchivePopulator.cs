using AutoMapper;
using DBConverterWPF.HC07Models;
using SQLite;

namespace DBConverterWPF
{
    /// <summary>
    /// An HC07 archive database has the tables of a normal one, but its MixLog and MixTrace keep
    /// EntryTime as ticks, which Entity Framework cannot read as a date. For an archive the
    /// accounts, system parameters, recipes and mix logs with their traces are read here through
    /// sqlite-net and the logs mapped back with the archive map; a normal file leaves IsArchive
    /// false and everything is read through the context.
    /// </summary>
    public static class ArchivePopulator
    {
        public static bool IsArchive { get; private set; }
        public static List<UserAccounts> UserAccounts { get; private set; } = new();
        public static SystemParameters SystemParameters { get; private set; }
        public static List<Recipe> Recipes { get; private set; } = new();
        public static List<MixLog> MixLogs { get; private set; } = new();

        public static void FillInMissingData(string databasePath, IMapper mapper)
        {
            IsArchive = false;
            UserAccounts = new();
            SystemParameters = null;
            Recipes = new();
            MixLogs = new();

            using (var connection = new SQLiteConnection(databasePath, SQLiteOpenFlags.ReadOnly))
            {
                var entryTimeType = connection.ExecuteScalar<string>("SELECT type FROM pragma_table_info('MixLog') WHERE name = 'EntryTime'");
                if (entryTimeType == null || !entryTimeType.Contains("INT", StringComparison.OrdinalIgnoreCase))
                    return;

                UserAccounts = connection.Query<UserAccounts>("SELECT * FROM UserAccounts");
                SystemParameters = connection.Query<SystemParameters>("SELECT * FROM SystemParameters").FirstOrDefault();
                Recipes = connection.Query<Recipe>("SELECT * FROM Recipes");

                MixLogs = mapper.Map<List<MixLog>>(connection.Table<MixLogArchive>().ToList());

                // The archive trace maps have no conversion for EntryTime, so the traces are read
                // as MixTrace: sqlite-net turns their ticks into dates itself.
                var traces = connection.Table<MixTrace>().ToList().ToLookup(t => t.MixLogId);
                foreach (var mixLog in MixLogs)
                    mixLog.MixTraces = traces[mixLog.Id].ToList();

                IsArchive = true;
            }
        }
    }
}

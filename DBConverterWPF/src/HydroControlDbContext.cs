using DBConverterWPF.HC07Models;
using Microsoft.EntityFrameworkCore;

namespace DBConverterWPF
{
    /// <summary>
    /// The HC07 database as the migration in Migrations/ builds it. The table names follow the set
    /// names; MixTrace (reached through MixLog.MixTraces) keeps its class name, and its MixLogId is
    /// the required foreign key to MixLog, deleted with its log.
    /// </summary>
    public class HydroControlDbContext : DbContext
    {
        public HydroControlDbContext(DbContextOptions<HydroControlDbContext> options) : base(options)
        {
        }

        public DbSet<UserAccounts> UserAccounts { get; set; }
        public DbSet<SystemParameters> SystemParameters { get; set; }
        public DbSet<Settings> Settings { get; set; }
        public DbSet<Recipe> Recipes { get; set; }
        public DbSet<MixLog> MixLog { get; set; }
    }
}

using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using DataBaseOperations;

namespace HCDatabaseEditor
{
    /// <summary>
    /// The editor's copy of an HC06 database: one table for each table of the file. The columns
    /// are those of the file, added when DatabaseActions fills the tables.
    /// </summary>
    public class HC06DatabaseDataSet : DataSet
    {
        public HC06DatabaseDataSet()
        {
            DataSetName = "HC06DatabaseDataSet";
            Tables.Add(Recipes);
            Tables.Add(MixLog);
            Tables.Add(MixTrace);
            Tables.Add(SystemParameters);
            Tables.Add(UserAccounts);
        }

        public RecipesDataTable Recipes { get; } = new RecipesDataTable();
        public MixLogDataTable MixLog { get; } = new MixLogDataTable();
        public DataTable MixTrace { get; } = new DataTable("MixTrace");
        public DataTable SystemParameters { get; } = new DataTable("SystemParameters");
        public DataTable UserAccounts { get; } = new DataTable("UserAccounts");

        public class RecipesDataTable : DataTable
        {
            public RecipesDataTable() : base("Recipes") { }

            /// <summary>The recipe with this number, or null; RecipeNumber is the table's key.</summary>
            public DataRow FindByRecipeNumber(int RecipeNumber) => Rows.Find(RecipeNumber);
        }

        public class MixLogDataTable : DataTable, IEnumerable<MixLogRow>
        {
            public MixLogDataTable() : base("MixLog") { }

            protected override Type GetRowType() => typeof(MixLogRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MixLogRow(builder);

            public IEnumerator<MixLogRow> GetEnumerator() => Rows.Cast<MixLogRow>().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public class MixLogRow : DataRow
        {
            internal MixLogRow(DataRowBuilder builder) : base(builder) { }

            public int ID => (int)this["ID"];
        }
    }
}

namespace HCDatabaseEditor.HC06DatabaseDataSetTableAdapters
{
    /// <summary>
    /// Reads the mix log of the open database file into a new table.
    /// </summary>
    public class MixLogTableAdapter
    {
        /// <summary>Path of the database file; the main window sets it when it opens a file.</summary>
        public string DatabasePath { get; set; }

        public HC06DatabaseDataSet.MixLogDataTable GetData()
        {
            var table = new HC06DatabaseDataSet.MixLogDataTable();
            using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(DatabasePath, "Dalvevio")))
            using (var adapter = new SqlCeDataAdapter("SELECT * FROM MixLog", connection))
            {
                adapter.Fill(table);
            }
            return table;
        }
    }
}

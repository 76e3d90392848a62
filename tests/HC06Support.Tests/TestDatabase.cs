using System.Data.SqlServerCe;
using DataBaseOperations;

/// <summary>
/// A database file in a temp folder of its own, made by the code itself (or, for an older file,
/// by plain CREATE TABLE statements), removed with the folder afterwards.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    public const string Password = "Dalvevio";
    public static readonly DateTime Start = new DateTime(2024, 3, 5, 10, 0, 0);
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "HC06Tests-" + Guid.NewGuid().ToString("N"));

    public TestDatabase() => Directory.CreateDirectory(Folder);

    public string FileName => Path.Combine(Folder, "HC06Database.sdf");

    /// <summary>OpenDataBase: a new path gets the default recipe and system parameters.</summary>
    public DataSet Open()
    {
        var data = new DataSet();
        DatabaseActions.OpenDataBase(data, FileName);
        return data;
    }

    /// <summary>An empty database file holding only the tables these statements make.</summary>
    public void CreateOld(params string[] statements)
    {
        new SqlCeEngine(SQLCETasks.CreateConnectionString(FileName, Password)).CreateDatabase();
        foreach (string statement in statements)
            Execute(statement);
    }

    /// <summary>Inserts one row into "Table" or "Table (Column, ...)", the values as parameters.</summary>
    public void Insert(string table, params object[] values) =>
        Execute("INSERT INTO " + table + " VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")", values);

    /// <summary>Runs one statement with its values as parameters @p0, @p1, ...</summary>
    public void Execute(string sql, params object[] values)
    {
        using (var connection = new SqlCeConnection(SQLCETasks.CreateConnectionString(FileName, Password)))
        {
            connection.Open();
            var command = new SqlCeCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.Add(new SqlCeParameter("p" + i, values[i]));
            command.ExecuteNonQuery();
        }
    }

    /// <summary>A table as the file holds it now, read into a data set of its own.</summary>
    public DataTable Read(string table, string key = "ID")
    {
        var data = new DataSet();
        DatabaseActions.FillDataSet(table, key, data, FileName, Password);
        return data.Tables[table];
    }

    /// <summary>
    /// A row of the table with every column filled (0, false, "", the time) and then the named
    /// values ("ID", 3, "CalibrationMix", true, ...); not added to the table.
    /// </summary>
    public static DataRow Row(DataTable table, DateTime time, params object[] namesAndValues)
    {
        DataRow row = table.NewRow();
        foreach (DataColumn column in table.Columns)
            row[column] = column.DataType == typeof(string) ? "" : column.DataType == typeof(bool) ? false
                : column.DataType == typeof(DateTime) ? time : Convert.ChangeType(0, column.DataType);
        for (int i = 0; i < namesAndValues.Length; i += 2)
            row[(string)namesAndValues[i]] = namesAndValues[i + 1];
        return row;
    }

    /// <summary>Writes mix log <paramref name="id"/> of recipe 1, batch = id, 60 s long, and the values given.</summary>
    public DataRow AddLog(DataSet data, int id, int secondsFromStart, params object[] namesAndValues)
    {
        DataRow row = Row(data.Tables["MixLog"], Start.AddSeconds(secondsFromStart),
            new object[] { "ID", id, "RecipeNumber", 1, "BatchNumber", id, "TotalTime", 60 }.Concat(namesAndValues).ToArray());
        DatabaseActions.AddMixLogToDatabaseWithID(FileName, row);
        return row;
    }

    /// <summary>Writes mix trace <paramref name="id"/> of recipe 1, batch = the log's ID unless given.</summary>
    public void AddTrace(DataSet data, int id, int logId, int secondsFromStart, double sensorValue = 0, int action = 0, int? batch = null)
    {
        DatabaseActions.AddMixTraceToDatabaseWithID(FileName, Row(data.Tables["MixTrace"], Start.AddSeconds(secondsFromStart),
            "ID", id, "MixLog_ID", logId, "RecipeNumber", 1, "BatchNumber", batch ?? logId, "SensorValue", sensorValue, "Action", action));
    }

    /// <summary>Runs the action with the current folder set to this one, for the archive folder.</summary>
    public void InFolder(Action action)
    {
        string before = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(Folder);
        try { action(); }
        finally { Directory.SetCurrentDirectory(before); }
    }

    public void Dispose()
    {
        try { Directory.Delete(Folder, true); }
        catch (IOException) { }
    }
}

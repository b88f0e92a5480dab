using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// One SQLite database file. Command runs the SQL it is given; the table helpers build their own
/// statements, with the row values bound as parameters.
/// </summary>
public class DbAccess
{
    private SqliteConnection dbConnection;
    // The config import runs on a worker thread while the main thread may query.
    private readonly object dbLock = new object();
    // Readers handed out and maybe left open by callers; an open one would lock its table against DROP.
    private readonly List<SqliteDataReader> openReaders = new List<SqliteDataReader>();

    public DbAccess(string dbFilePath)
    {
        dbConnection = new SqliteConnection("Data Source=" + dbFilePath);
        dbConnection.Open();
    }

    /// <summary>
    /// Runs the SQL as given. Returns null, after logging, when it fails.
    /// </summary>
    public SqliteDataReader Command(string sqlQuery)
    {
        lock (dbLock)
        {
            SqliteCommand cmd = dbConnection.CreateCommand();
            cmd.CommandText = sqlQuery;
            return Execute(cmd);
        }
    }

    public SqliteDataReader DropTable(string tableName)
    {
        lock (dbLock)
        {
            foreach (SqliteDataReader r in openReaders)
            {
                if (!r.IsClosed)
                {
                    r.Close();
                }
            }
            openReaders.Clear();
            SqliteCommand cmd = dbConnection.CreateCommand();
            cmd.CommandText = "DROP TABLE IF EXISTS `" + tableName + "`";
            return Execute(cmd);
        }
    }

    public SqliteDataReader CreateTable(string name, string[] col, string[] colType)
    {
        string[] columns = new string[col.Length];
        for (int i = 0; i < col.Length; i++)
        {
            columns[i] = "`" + col[i] + "` " + colType[i];
        }
        lock (dbLock)
        {
            SqliteCommand cmd = dbConnection.CreateCommand();
            cmd.CommandText = "CREATE TABLE `" + name + "` (" + string.Join(", ", columns) + ")";
            return Execute(cmd);
        }
    }

    /// <summary>
    /// Inserts one row. Callers hand each value as a quoted SQL literal ('a''b'); it is unquoted
    /// here and bound as a parameter.
    /// </summary>
    public SqliteDataReader InsertInto(string tableName, string[] values)
    {
        lock (dbLock)
        {
            SqliteCommand cmd = dbConnection.CreateCommand();
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string v = values[i];
                if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'')
                {
                    v = v.Substring(1, v.Length - 2).Replace("''", "'");
                }
                names[i] = "@p" + i;
                cmd.Parameters.Add(new SqliteParameter(names[i], v));
            }
            cmd.CommandText = "INSERT INTO `" + tableName + "` VALUES (" + string.Join(", ", names) + ")";
            return Execute(cmd);
        }
    }

    private SqliteDataReader Execute(SqliteCommand cmd)
    {
        try
        {
            SqliteDataReader reader = cmd.ExecuteReader();
            openReaders.RemoveAll(r => r.IsClosed);
            openReaders.Add(reader);
            return reader;
        }
        catch (System.Exception e)
        {
            Debug.LogError("SQL failed: " + cmd.CommandText + ". Exception: " + e.Message);
            return null;
        }
    }
}

/*
 * Reads every row of the robot table from the config database the first time GetRobotById is
 * called, and keeps them in a dictionary by hero id. Lookups after that only search the
 * dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The heroes that the server plays itself, read whole from the database on first use.
/// </summary>
public class RobotConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID" };
    private bool loaded = false;
    private Dictionary<uint, RobotTemplate> allItems = new Dictionary<uint, RobotTemplate>();

    public RobotConfig(string name) : base(name) { tableIndex = "ID"; }

    /// <summary>
    /// The text is not used; rows come from the database table named configName when they are first
    /// needed.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// The robot with the hero id; null when the hero is a person.
    /// </summary>
    public RobotTemplate GetRobotById(uint id)
    {
        LoadAll();
        RobotTemplate robot = null;
        // A hero id with no row leaves robot null, which callers read as a person rather than a
        // robot.
        allItems.TryGetValue(id, out robot);
        return robot;
    }

    private void LoadAll()
    {
        if (loaded)
        {
            return;
        }
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        loaded = true;
        try
        {
            while (reader.Read())
            {
                // Builds the column map from the first row only; later calls return at once
                // because the map is already set.
                InitColumnNameToIndexDict(reader);
                RobotTemplate t = new RobotTemplate();
                t.id = U(reader, "ID");
                allItems[t.id] = t;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
    }

    private uint U(SqliteDataReader reader, string column)
    {
        // A cell that is empty, negative or not a whole number makes uint.Parse throw; the catch
        // in LoadAll logs it and stops reading.
        return uint.Parse(reader.GetString(columnNameToIndexDict[column]));
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            foreach (string column in COLUMNS)
            {
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}

/// <summary>
/// Holds the config database, a file in the data folder that the config tables are imported into.
/// </summary>
public class ServerData
{
    public const string DB_FILE_NAME = "config.db";

    private static ServerData instance = null;
    public static ServerData Instance
    {
        get
        {
            if (null == instance)
            {
                instance = new ServerData();
            }
            return instance;
        }
    }

    private DbAccess db = null;
    /// <summary>
    /// Opened on first use; SQLite makes the file when it is not there yet.
    /// </summary>
    public DbAccess DB
    {
        get
        {
            if (null == db)
            {
                db = new DbAccess(Utility.GetDataPath() + DB_FILE_NAME);
            }
            return db;
        }
    }
}

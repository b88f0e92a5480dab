/// <summary>
/// Holds the database of downloaded images: table image maps each url to the local file name.
/// </summary>
public class ImageData
{
    private static ImageData instance = null;
    public static ImageData Instance
    {
        get
        {
            if (null == instance)
            {
                instance = new ImageData();
            }
            return instance;
        }
    }

    private DbAccess db = null;
    public DbAccess DB
    {
        get
        {
            if (null == db)
            {
                db = new DbAccess(Utility.GetDataPath() + "image.db");
                // REPLACE INTO needs url to be unique.
                Mono.Data.Sqlite.SqliteDataReader reader = db.Command("CREATE TABLE IF NOT EXISTS `image` (url CHAR PRIMARY KEY, localName CHAR)");
                if (null != reader)
                {
                    reader.Close();
                }
            }
            return db;
        }
    }
}

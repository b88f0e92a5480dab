using System.IO.Compression;

/// <summary>
/// Unpacks zip files (the Lua script package) into a folder.
/// </summary>
public class ZipFileUtils
{
    /// <summary>
    /// Extracts every entry of the zip into the folder, replacing files already there. On failure
    /// returns false with the reason in errMsg.
    /// </summary>
    public static bool UnZipFile(string zipFile, string targetDir, ref string errMsg)
    {
        try
        {
            ZipFile.ExtractToDirectory(zipFile, targetDir, true);
            return true;
        }
        catch (System.Exception e)
        {
            errMsg = e.Message;
            return false;
        }
    }
}

using System;
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// General helpers: text encodings, the writable data folder, times and dates.
/// </summary>
public class Utility
{
    public delegate void OnCopyFileEndDelegate(bool isSuccess);

    private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Base64 of the text's UTF-8 bytes; config columns are stored under these names.
    /// </summary>
    public static string Base64Encode(string str)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
    }

    /// <summary>
    /// Turns the \uXXXX escapes of a text into their characters; other characters stay.
    /// </summary>
    public static string GetStringFromUnicode(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }

        StringBuilder sb = new StringBuilder(str.Length);
        int i = 0;
        while (i < str.Length)
        {
            if (str[i] == '\\' && i + 1 < str.Length && (str[i + 1] == 'u' || str[i + 1] == 'U') && IsHex(str, i + 2, 4))
            {
                sb.Append((char)Convert.ToInt32(str.Substring(i + 2, 4), 16));
                i += 6;
            }
            else
            {
                sb.Append(str[i]);
                i++;
            }
        }

        return sb.ToString();
    }

    private static bool IsHex(string str, int start, int length)
    {
        if (start + length > str.Length)
        {
            return false;
        }

        for (int i = start; i < start + length; i++)
        {
            if (Uri.IsHexDigit(str[i]) == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The writable folder of the game's own files, ending with a separator.
    /// </summary>
    public static string GetDataPath()
    {
        string path = Application.persistentDataPath;
        if (!path.EndsWith("/"))
        {
            path += "/";
        }

        return path;
    }

    /// <summary>
    /// Seconds as hh:mm:ss.
    /// </summary>
    public static string IntToTime(int seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }

        return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>
    /// The device's time as seconds since 1970 (UTC).
    /// </summary>
    public static long GetNowUTC()
    {
        return (long)(DateTime.UtcNow - UnixEpoch).TotalSeconds;
    }

    public static void DebugStr(string str)
    {
        Debug.Log(str);
    }

    /// <summary>
    /// The time, in seconds since 1970, of hour:minute local time that many days after today.
    /// </summary>
    public static long GetNextDaysTime(int days, int hour, int minute)
    {
        DateTime target = DateTime.Now.Date.AddDays(days).AddHours(hour).AddMinutes(minute);
        return (long)(target.ToUniversalTime() - UnixEpoch).TotalSeconds;
    }

    /// <summary>
    /// A time in seconds since 1970 as local date and time text, in the given format.
    /// </summary>
    public static string UTCToTimeString(int utc, string format = "yyyy-MM-dd HH:mm:ss")
    {
        return UnixEpoch.AddSeconds(utc).ToLocalTime().ToString(format);
    }

    /// <summary>
    /// A time in seconds since 1970 as a local date and time.
    /// </summary>
    public static DateTime GetDateTimeOfUTC(uint utc)
    {
        return UnixEpoch.AddSeconds(utc).ToLocalTime();
    }

    /// <summary>
    /// The weekday of a date, 1 Monday to 7 Sunday.
    /// </summary>
    public static int GetWeekDay(int year, int month, int day)
    {
        int week = (int)new DateTime(year, month, day).DayOfWeek;
        return week == 0 ? 7 : week;
    }

    /// <summary>
    /// Days from weekday nowWeek forward to weekday targetWeek (both 1 to 7), 0 to 6.
    /// </summary>
    public static int WeekInterval(int targetWeek, int nowWeek)
    {
        return ((targetWeek - nowWeek) % 7 + 7) % 7;
    }

    public static void UnloadAndGC()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>
    /// Copies a file shipped with the game (a Resources text asset) to dst in the data folder and
    /// tells the callback whether it worked.
    /// </summary>
    public static IEnumerator CopyFileFromResourceToDocument(string src, string dst, OnCopyFileEndDelegate onEnd)
    {
        yield return null;

        bool isSuccess = false;
        TextAsset asset = Resources.Load(src) as TextAsset;
        if (asset != null && asset.bytes != null)
        {
            try
            {
                string target = GetDataPath() + dst;
                string dir = Path.GetDirectoryName(target);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                File.WriteAllBytes(target, asset.bytes);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Debug.LogError("Copy file failed: " + dst + ". " + e);
            }
        }
        else
        {
            Debug.LogError("File not found in resources: " + src);
        }

        if (onEnd != null)
        {
            onEnd(isSuccess);
        }
    }

    /// <summary>
    /// A name as typed, without the spaces around it.
    /// </summary>
    public static string GetCorrectName(string name)
    {
        if (name == null)
        {
            return string.Empty;
        }

        return name.Trim();
    }

    /// <summary>
    /// A random text of letters and digits, used for unique file names.
    /// </summary>
    public static string CreateRandomString()
    {
        return Guid.NewGuid().ToString("N");
    }

    public static byte[] StringToBytes(string str)
    {
        return Encoding.UTF8.GetBytes(str);
    }

    public static string BytesToString(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }
}

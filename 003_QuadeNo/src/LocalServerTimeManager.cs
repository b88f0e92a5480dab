using System;
using protocol;

/// <summary>
/// The game server's clock: the device's clock moved by the difference the last GCSyncTimeAck
/// showed, and the server's time zone.
/// </summary>
public class LocalServerTimeManager
{
    private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private static LocalServerTimeManager instance;

    public static LocalServerTimeManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LocalServerTimeManager();
            }

            return instance;
        }
    }

    /// <summary>
    /// Server time minus device time, in seconds.
    /// </summary>
    private long delta = 0;

    /// <summary>
    /// The server's time zone in hours east of UTC.
    /// </summary>
    private int timeZone = 0;

    private static long DeviceNow()
    {
        return (long)(DateTime.UtcNow - UnixEpoch).TotalSeconds;
    }

    public void RefrushDelta(GCSyncTimeAck ack)
    {
        delta = (long)ack.server_time - DeviceNow();
        timeZone = ack.time_zone;
    }

    /// <summary>
    /// The server's time now, in seconds since 1970.
    /// </summary>
    public uint GetNowTime()
    {
        return (uint)(DeviceNow() + delta);
    }

    /// <summary>
    /// Hours between the server's zone and the clock of ConvertIntDateTime, which the configs' times
    /// of day are moved by: none, as that clock is the server's own.
    /// </summary>
    public int GetZoneValue()
    {
        return 0;
    }

    /// <summary>
    /// The start (0:00 in the server's time zone) of the day a time falls in.
    /// </summary>
    public uint GetZeroStamp(uint time)
    {
        long zoneSeconds = (long)timeZone * 3600;
        long local = time + zoneSeconds;
        return (uint)(local - (local % 86400 + 86400) % 86400 - zoneSeconds);
    }

    /// <summary>
    /// A time in seconds since 1970 as a date and time in the server's time zone, the zone of the
    /// configs' times of day.
    /// </summary>
    public static DateTime ConvertIntDateTime(uint time)
    {
        return UnixEpoch.AddSeconds(time + (long)Instance.timeZone * 3600);
    }
}

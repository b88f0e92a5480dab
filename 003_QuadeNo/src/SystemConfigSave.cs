/*
 * Keeps user settings in PlayerPrefs behind a lazily created singleton. Instance() creates the
 * object and loads once. Music and sound default to on, and each remind-tip key missing from
 * PlayerPrefs is written as 1 before enabled tips are copied into remindList. The music and sound
 * setters save the flag and switch SoundManager at once, while OtherPlayersNum reads PlayerPrefs
 * on every get. Remind checks use remindList, which CloseRemindTip and ResetRemindConfig keep in
 * step with PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Use PlayerPrefs to save some custom system configurations.
/// For example:
/// 1. Sound off or on;
/// 2. Sound effects off or on;
/// 3. Whether to see other players
/// 
/// </summary>
public class SystemConfigSave
{
    /// <summary>
    /// Returned by PlayerPrefs.GetInt when a key is absent, marking a setting that was never saved.
    /// </summary>
    private const int DEFAULT_VALUE = -1;

    private static string MusicConfigStr = "systemConfig.music";
    private static string SoundConfigStr = "systemConfig.sound";
    private static string OtherPlayersNumConfigStr = "systemConfig.OtherPlayersNum";

    static Dictionary<ERemindTipType, string> remindTipToConfigStrDict = new Dictionary<ERemindTipType, string>();
    List<ERemindTipType> remindList = new List<ERemindTipType>();

    private int musicOn;
    private int soundOn;

    // Max Number allowed for other players on screen
    private int otherPlayersNum;
    
    private static SystemConfigSave instance = null;

    static SystemConfigSave()
    {
        // Registers enum values 0 through 17, each keyed as "systemConfig." plus the value's
        // ToString(). Any value outside that range has no key, so CloseRemindTip ignores it and
        // CheckShouldRemind returns false for it.
        for (int i = 0; i < 18; i++)
        {
            remindTipToConfigStrDict.Add((ERemindTipType)i, "systemConfig." + ((ERemindTipType)i).ToString());
        }
    }

    public bool IsMusicOn
    {
        get
        {
            // Only a stored 1 counts as on, and any other number reads as off.
            return (musicOn == 1) ? true : false;
        }

        set
        {
            musicOn = value ? 1 : 0;
            PlayerPrefs.SetInt(MusicConfigStr, musicOn);
            if (value)
            {
                SoundManager.Instance().TurnOnMusic();
            }
            else
            {
                SoundManager.Instance().TurnOffMusic();
            }
        }
    }

    public bool IsSoundOn
    {
        get
        {
            return (soundOn == 1) ? true : false;
        }
        set
        {
            soundOn = value ? 1 : 0;
            PlayerPrefs.SetInt(SoundConfigStr, soundOn);
            if (value)
            {
                SoundManager.Instance().TurnOnSound();
            }
            else
            {
                SoundManager.Instance().TurnOffSound();
            }
        }
    }

    public int OtherPlayersNum
    {
        get
        {
            // On every get: if nothing was saved, the fallback comes from a config constant and is
            // returned without being written back.
            otherPlayersNum = PlayerPrefs.GetInt(OtherPlayersNumConfigStr, DEFAULT_VALUE);

            if (otherPlayersNum == DEFAULT_VALUE)
            {
                otherPlayersNum = (int)ConfigInstance.Instance().GetConstantFloatValue(32);
            }
            return otherPlayersNum;
        }
        set
        {
            otherPlayersNum = value;
            PlayerPrefs.SetInt(OtherPlayersNumConfigStr, otherPlayersNum);
        }
    }

    /// <summary>
    /// Instance this instance.
    /// </summary>
    /// <returns>The instance..</returns>
    public static SystemConfigSave Instance()
    {
        // The first call also loads the saved settings, so the flag getters return loaded values
        // only when reached through Instance().
        if (instance == null)
        {
            instance = new SystemConfigSave();
            instance.LoadSystemConfiguration();
        }
        return instance;
    }

    bool isInited = false;
    /// <summary>
    /// Loads the system configuration.
    /// </summary>
    public void LoadSystemConfiguration()
    {
       
        if (isInited)
        {
            return;
        }
        isInited = true;
        // First run: GetInt yields -1, so the setter stores 1 and calls TurnOnMusic. A saved 0 or
        // 1 is kept in the field with no SoundManager call.
        musicOn = PlayerPrefs.GetInt(MusicConfigStr, DEFAULT_VALUE);
        if (musicOn == DEFAULT_VALUE)
        {
            IsMusicOn = true;
        }

        soundOn = PlayerPrefs.GetInt(SoundConfigStr, DEFAULT_VALUE);
        if (soundOn == DEFAULT_VALUE)
        {
            IsSoundOn = true;
        }

        // The first pass writes the defaults, so the second pass finds every registered key
        // present.
        foreach (var remindTipType in remindTipToConfigStrDict)
        {
            if (!PlayerPrefs.HasKey(remindTipType.Value))
            {
                PlayerPrefs.SetInt(remindTipType.Value, 1);
            }
        }
        // After defaults are written, every registered tip is in remindList unless its saved value
        // is not 1.
        foreach (var remindTipType in remindTipToConfigStrDict)
        {
            if (PlayerPrefs.GetInt(remindTipType.Value) == 1)
            {
                remindList.Add(remindTipType.Key);
            }
        }
    }

    /// <summary>
    /// Saves 0 so the tip stays off in later sessions. Unregistered types are ignored.
    /// </summary>
    public void CloseRemindTip(ERemindTipType remindType)
    {
        if (remindTipToConfigStrDict.ContainsKey(remindType))
        {
            PlayerPrefs.SetInt(remindTipToConfigStrDict[remindType], 0);
            remindList.Remove(remindType);
        }
    }

    /// <summary>
    /// Clears first so the list holds no duplicates. Afterwards every registered tip is on, both in
    /// PlayerPrefs and in remindList.
    /// </summary>
    public void ResetRemindConfig()
    {
        remindList.Clear();
        foreach (var remindTipToConfigStr in remindTipToConfigStrDict)
        {
            PlayerPrefs.SetInt(remindTipToConfigStr.Value, 1);
            remindList.Add(remindTipToConfigStr.Key);
        }
    }

    /// <summary>
    /// Reads only the in-memory list built at load and changed by the two methods above.
    /// </summary>
    public bool CheckShouldRemind(ERemindTipType remindType)
    {
        return remindList.Contains(remindType);
    }
}

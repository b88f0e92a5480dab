using UnityEngine;
using data;

/// <summary>
/// The banquet page of the adventure board: the next meal time and the button to eat, which asks
/// the server for the timed reward (stamina). After a meal the eating sound is played.
/// </summary>
public class BaiJiaYanBase : IAdventureBase
{
    private static BaiJiaYanBase instance;
    public static BaiJiaYanBase Instance
    {
        get
        {
            return instance;
        }
    }

    // The banquet's id in the timing settings, and the kind of its timed reward.
    public const uint TIMING_ID = 1;

    // Sound of the meal, under the audio folder.
    private const string EAT_SOUND = "BaiJiaYan";

    private SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("eatBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickEat";
        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    private static Timing_var_settingsConfig GetConfig()
    {
        return ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_TimingVarSettings) as Timing_var_settingsConfig;
    }

    /// <summary>
    /// True when the latest meal time of today has passed after the player last ate.
    /// </summary>
    public static bool CanEat()
    {
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        TimingVarSettingsBase last = GetConfig().GetLastTimingVarSettingValByIdAndTimeStamp(TIMING_ID, now);
        if (last == null)
        {
            return false;
        }
        // The stamp of that meal time: today's, or yesterday's when it is later than now.
        uint mealStamp = LocalServerTimeManager.Instance.GetZeroStamp(now) + last.timeStamp.hour * 3600 + last.timeStamp.minute * 60;
        if (mealStamp > now)
        {
            mealStamp -= 24 * 3600;
        }
        PBSingleTimingRewardInfo info = HeroData.Instance.GetRoleTimingReward((ETimingRewardType)TIMING_ID);
        return info == null || info.last_reward_timestamp < mealStamp;
    }

    public override void Refresh()
    {
        TimingVarSettingsBase next = GetConfig().GetNextTimingVarSettingByIdAndTimeStamp(TIMING_ID, LocalServerTimeManager.Instance.GetNowTime());
        if (next != null)
        {
            spriteLink.GetSpriteText("nextTime").text = string.Format("{0:D2}:{1:D2}", next.timeStamp.hour, next.timeStamp.minute);
            spriteLink.GetSpriteText("stamina").text = string.Empty + next.recoverVal;
        }
        spriteLink.GetButton("eatBtn").isEnabled = CanEat();
    }

    public override void SetDataAndRefresh(object obj)
    {
        Refresh();
    }

    private void OnClickEat(GameObject go)
    {
        GSNetManager.Instance.SendCGGetTimingRewardReq(TIMING_ID);
    }

    public void PlaySound()
    {
        SoundManager.Instance().PlaySound(Consts.AudioPath + EAT_SOUND);
        Refresh();
    }
}

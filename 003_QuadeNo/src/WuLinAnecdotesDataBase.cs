//------------------------------
// WuLinAnecdotesDataBase.cs
//------------------------------

using System;
using data;

/// <summary>
/// Reports whether the anecdotes adventure is available. Enable checks dungeon progress, and IsOpen
/// applies the same day and cooldown rule that WuLinAnecdotesBase.Refresh uses to choose its state.
/// </summary>
public class WuLinAnecdotesDataBase : IAdventureDataBase
{
	public WuLinAnecdotesDataBase()
	{
		AdventureType = EAdventureType.Anecdotes;
	}
	
    #region FeatureData
    public EAdventureType AdventureType
    {
        get { return type; }
        set { type = value; }
    }
	
    public string SpriteName
    {
        get { return spriteName; }
        set { spriteName = value; }
    }
    
    /// <summary>
    /// Loads openDungeon from a constant on the first call that finds it zero; if the constant
    /// itself is 0, it is reloaded on every call. The check is a strict greater-than, so a hero
    /// whose current dungeon equals the threshold is not enabled.
    /// </summary>
    public override bool Enable()
    {
		if(openDungeon == 0)
        {
			openDungeon = (uint)ConfigInstance.Instance().GetConstantFloatValue(37u);
        }
        
		return HeroData.Instance.CurrentDungeonId > openDungeon;
    }
    
    /// <summary>
    /// True when the last consecration was on another day or the cooldown has strictly passed.
    /// False when the feature is disabled, the data or template is missing, or the cooldown is
    /// still running. These cases match the states where the view shows NoBrowse or a claimable
    /// reward.
    /// </summary>
    public override bool IsOpen()
    {
        if(!Enable())
        {
            return false;
        }
        PBConsecrate con = HeroData.Instance.GetConsectateInfo();
        if(con == null)
            return false;
        DateTime lastConsectateTime = LocalServerTimeManager.ConvertIntDateTime(con.last_consecrate_time);
        uint lastDayZeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(con.last_consecrate_time);
        DateTime nowTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint nowDayZeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());
        SignInRewardTemplate template = ConfigInstance.Instance().GetSignInRewardTemplateByIndex(con.sign_tmpl_index);
        if(template == null)
            return false;
        if(lastDayZeroStamp != nowDayZeroStamp)
        {// 不在同一天
            return true;
        }
        else
        {// 在同一天
            if(con.last_sign_reward_time + template.m_CD < LocalServerTimeManager.Instance.GetNowTime())
            {//已过cd
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    #endregion
    /// <summary>
    /// Cached threshold filled in lazily by Enable; zero means it has not been loaded yet.
    /// </summary>
    public uint openDungeon;
}

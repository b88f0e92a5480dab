using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// Other players' info as the game server last sent it. A lookup answers from the cache while the
/// entry is fresh; otherwise it asks the server once and calls back every waiting caller when the
/// answer comes.
/// </summary>
public class LocalCacheInfoController
{
    /// <summary>
    /// Seconds a cached entry stays fresh.
    /// </summary>
    private const uint CACHE_SECONDS = 300;

    /// <summary>
    /// Seconds before an unanswered request is sent again.
    /// </summary>
    private const uint RESEND_SECONDS = 10;

    private static LocalCacheInfoController instance;

    public static LocalCacheInfoController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LocalCacheInfoController();
            }

            return instance;
        }
    }

    private Dictionary<uint, PlayerBaseInfo> baseInfos = new Dictionary<uint, PlayerBaseInfo>();

    private Dictionary<uint, PlayerAllInfo> allInfos = new Dictionary<uint, PlayerAllInfo>();

    private Dictionary<uint, RoleId2BaseDelegates> waitingBase = new Dictionary<uint, RoleId2BaseDelegates>();

    private Dictionary<uint, RoleId2AllDelegates> waitingAll = new Dictionary<uint, RoleId2AllDelegates>();

    /// <summary>
    /// Returns the cached base info (null when none) and calls del with it, now when the entry is
    /// fresh, else when the server answers.
    /// </summary>
    public PlayerBaseInfo GetPlayerBaseInfo(uint roleId, GetPlayerBaseInfoDelegate del = null, object data = null)
    {
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        PlayerBaseInfo info;
        baseInfos.TryGetValue(roleId, out info);

        if (info != null && now - info.lastTimeStamp < CACHE_SECONDS)
        {
            if (del != null)
            {
                del(info, data);
            }
            return info;
        }

        RoleId2BaseDelegates waiting;
        if (waitingBase.TryGetValue(roleId, out waiting) == false)
        {
            waiting = new RoleId2BaseDelegates();
            waitingBase[roleId] = waiting;
        }

        if (del != null)
        {
            SavedPlayerBaseInfoDelegateAndData saved = new SavedPlayerBaseInfoDelegateAndData();
            saved.del = del;
            saved.data = data;
            waiting.delAndSaveData.Add(saved);
        }

        if (waiting.sendTime == 0 || now - waiting.sendTime >= RESEND_SECONDS)
        {
            waiting.sendTime = now;
            CGGetRoleBaseInfoReq req = new CGGetRoleBaseInfoReq();
            req.role_id = roleId;
            GSNetManager.Instance.SendData("protocol.CGGetRoleBaseInfoReq", req);
        }

        return info;
    }

    public PlayerBaseInfo GetPlayerBaseInfo(PBHero hero, GetPlayerBaseInfoDelegate del = null, object data = null)
    {
        return GetPlayerBaseInfo(hero.id, del, data);
    }

    public void GetAllPlayerInfo(PBHero hero, GetPlayerAllInfoDelegate del, object data)
    {
        GetAllPlayerInfo(hero.id, del, data);
    }

    /// <summary>
    /// Calls del with the player's full info, now when the cached entry is fresh, else when the
    /// server answers.
    /// </summary>
    public void GetAllPlayerInfo(uint roleId, GetPlayerAllInfoDelegate del, object data)
    {
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        PlayerAllInfo info;
        if (allInfos.TryGetValue(roleId, out info) && now - info.lastTimeStamp < CACHE_SECONDS)
        {
            if (del != null)
            {
                del(info, data);
            }
            return;
        }

        RoleId2AllDelegates waiting;
        if (waitingAll.TryGetValue(roleId, out waiting) == false)
        {
            waiting = new RoleId2AllDelegates();
            waitingAll[roleId] = waiting;
        }

        if (del != null)
        {
            SavedPlayerAllInfoDelegateAndData saved = new SavedPlayerAllInfoDelegateAndData();
            saved.del = del;
            saved.data = data;
            waiting.delAndSaveData.Add(saved);
        }

        if (waiting.sendTime == 0 || now - waiting.sendTime >= RESEND_SECONDS)
        {
            waiting.sendTime = now;
            CGGetRoleInfoReq req = new CGGetRoleInfoReq();
            req.role_id = roleId;
            GSNetManager.Instance.SendData("protocol.CGGetRoleInfoReq", req);
        }
    }

    /// <summary>
    /// The player's own base info, made from the player's data.
    /// </summary>
    public PlayerBaseInfo GetHeroBaseInfo()
    {
        HeroData hero = HeroData.Instance;
        uint roleId = hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);

        PlayerBaseInfo info = new PlayerBaseInfo();
        PBHero pbHero = new PBHero();
        pbHero.id = roleId;
        pbHero.type = 1;
        info.hero = new WrapPBHero(pbHero);
        info.baseInfo = new PBRoleBaseInfo();
        info.baseInfo.existance = true;
        info.baseInfo.role_id = roleId;
        info.baseInfo.nick = hero.HeroName;
        info.baseInfo.icon = hero.HeroIcon;
        info.baseInfo.level = hero.HeroLevel;
        info.baseInfo.gender = hero.GetHeroIntProp(EWarriorIntProps.EWIP_Sex);
        info.baseInfo.job = hero.GetHeroIntProp(EWarriorIntProps.PROFESSION);
        info.baseInfo.vip_level = hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VipLevel);
        info.baseInfo.title_id = hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_TITLE_ID);
        info.lastTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        return info;
    }

    public void OnRecvPlayerBaseInfo(PlayerBaseInfo info)
    {
        uint roleId = info.hero.m_hero.id;
        baseInfos[roleId] = info;

        RoleId2BaseDelegates waiting;
        if (waitingBase.TryGetValue(roleId, out waiting))
        {
            waitingBase.Remove(roleId);
            for (int i = 0; i < waiting.delAndSaveData.Count; i++)
            {
                waiting.delAndSaveData[i].del(info, waiting.delAndSaveData[i].data);
            }
        }
    }

    /// <summary>
    /// The full info is kept under the role id it carries.
    /// </summary>
    public void OnRecvPlayerAllInfo(PlayerAllInfo info)
    {
        uint roleId = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);
        allInfos[roleId] = info;

        RoleId2AllDelegates waiting;
        if (waitingAll.TryGetValue(roleId, out waiting))
        {
            waitingAll.Remove(roleId);
            for (int i = 0; i < waiting.delAndSaveData.Count; i++)
            {
                waiting.delAndSaveData[i].del(info, waiting.delAndSaveData[i].data);
            }
        }
    }
}

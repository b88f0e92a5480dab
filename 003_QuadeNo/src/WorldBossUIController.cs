using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The screen over the world boss fight: the boss's blood, the player's damage and extra attacks,
/// the wait until the next attack, the scapegoat doll, and the players fighting the boss.
/// From here the player attacks again, revives at once, buys an extra attack, looks at the
/// rewards or goes back to the adventure board.
/// </summary>
public class WorldBossUIController : IPanelBase
{
    private static WorldBossUIController instance;
    public static WorldBossUIController Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private uint bossId = 0;
    // Server time at which the player may attack again.
    private uint nextAttackTime = 0;
    // State of the scapegoat doll: 1 on, 0 off.
    private uint substituteState = 0;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        AttachButton("attackBtn", "OnClickAttack");
        AttachButton("reviveBtn", "OnClickRevive");
        AttachButton("addAttackBtn", "OnClickAddAttack");
        AttachButton("rewardBtn", "OnClickReward");
        AttachButton("substituteBtn", "OnClickSubstitute");
        AttachButton("unuseSubstituteBtn", "OnClickUnuseSubstitute");
        AttachButton("closeBtn", "OnClickClose");

        GSNetManager.Instance.SendCGWorldBossInfosReq();
        GSNetManager.Instance.SendCGGetWorldBossRoleInfoReq();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    /// <summary>
    /// Counts down to the next attack; the attack button is pressable when it is 0.
    /// </summary>
    protected override void OnUpdate()
    {
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        uint wait = nextAttackTime > now ? nextAttackTime - now : 0;
        spriteLink.GetSpriteText("cd").text = wait > 0 ? Utility.IntToTime((int)wait) : string.Empty;
        spriteLink.GetButton("attackBtn").isEnabled = wait == 0;
    }

    private void AttachButton(string btnName, string func)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton(btnName).gameObject);
        msg.target = gameObject;
        msg.functionName = func;
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    private void OnClickAttack(GameObject go)
    {
        GSNetManager.Instance.SendCGWorldBossAttackReq();
    }

    private void OnClickRevive(GameObject go)
    {
        GSNetManager.Instance.SendCGWorldBossReviveReq();
    }

    private void OnClickAddAttack(GameObject go)
    {
        GSNetManager.Instance.SendCGWorldBossAddAttackReq();
    }

    private void OnClickReward(GameObject go)
    {
        GSNetManager.Instance.SendCGWorldBossRewardInfoReq(bossId);
    }

    private void OnClickSubstitute(GameObject go)
    {
        GSNetManager.Instance.SendCGScapegoatBabyStateChgReq(substituteState == 0 ? 1u : 0u);
    }

    private void OnClickUnuseSubstitute(GameObject go)
    {
        GSNetManager.Instance.SendCGUnuseScapegoatBabyReq();
    }

    public void OnRecvWorldBossInfo(GCWorldBossInfosAck ack)
    {
        if (ack.err_code != 0)
        {
            return;
        }
        spriteLink.GetSpriteText("blood").text = ack.blood + "/" + ack.max_blood;
        spriteLink.GetSlider("blood").value = ack.max_blood > 0 ? (float)ack.blood / ack.max_blood : 0f;
        spriteLink.GetSpriteText("count").text = string.Empty + ack.count;
        SetSubstituteInfo(ack.scapegoat_baby_state);
        // The players fighting the boss are asked for with the boss's news.
        bossId = ack.boss_id;
        GSNetManager.Instance.SendCGWorldBossAttackRolesReq(bossId);
    }

    /// <summary>
    /// The role's news after an attack or a buy; the boss's blood is asked for again with it.
    /// </summary>
    public void RefreshRoleInfo(GCGetWorldBossRoleInfoAck ack)
    {
        GSNetManager.Instance.SendCGWorldBossInfosReq();
        nextAttackTime = ack.next_attack_time;
        spriteLink.GetSpriteText("hurt").text = string.Empty + ack.role_hurt;
        spriteLink.GetSpriteText("addAttack").text = string.Empty + ack.add_attack_num;
    }

    public void SetSubstituteInfo(uint state)
    {
        substituteState = state;
        spriteLink.GetCheckBox("substitute").value = state != 0;
    }

    public void OnRecvAttackRoles(GCWorldBossAttackRolesAck ack)
    {
        string text = string.Empty;
        for (int i = 0; i < ack.infos.Count; i++)
        {
            text += Utility.GetStringFromUnicode(ack.infos[i].info.nick) + "\n";
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("roles"), text);
    }
}

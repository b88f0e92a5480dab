/*
 * Shows a modal view of another player's squad, with action buttons, one slot per formation
 * position and the player's worth. SetInfo must run before OnStart, which reads both player and
 * hero. OnStart wires the close button, binds either the challenge handler or the friend and
 * private-chat handlers depending on canPK, and fills the slots from the formation keyed by
 * position. It then asks LocalCacheInfoController for base info, whose callback writes the price.
 * Every action handler closes the dialog on the GS_UI_MODULE layer.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// 查看部队
/// </summary>
public class CheckSquadController : IPanelBase
{
    private PlayerAllInfo player;
    private PBHero hero;
    /// <summary>
    /// Read once in OnStart to pick which button handlers get bound.
    /// </summary>
    private bool canPK;

    private CheckSquadController instance;
    private SpriteLink spriteLink;

    public void SetInfo(PlayerAllInfo _player, PBHero _hero, bool _canPK)
    {
        player = _player;
        hero = _hero;
        canPK = false;
    }

    public CheckSquadController Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
    }

	// Use this for initialization
	protected override void OnStart () {
        // close button
        UIButtonMessage btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closebtn").gameObject);
        btnSSS.target = this.gameObject;
        btnSSS.functionName = "OnClickCloseModelGO";

        if(canPK)
        {
            spriteLink.GetButton("challenge").gameObject.SetActive(false);
            spriteLink.GetButton("friend").gameObject.SetActive(false);
            spriteLink.GetButton("chat").gameObject.SetActive(false);
            // pk button
            btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("challenge").gameObject);
            btnSSS.target = this.gameObject;
            btnSSS.functionName = "OnClickChallengeInModel";
            // The whole PBHero is stored as data, because OnClickChallengeInModel casts it back
            // for the arena request.
            btnSSS.data = hero;
        }
        else
        {
            spriteLink.GetButton("challenge").gameObject.SetActive(false);
            spriteLink.GetButton("friend").gameObject.SetActive(false);
            spriteLink.GetButton("chat").gameObject.SetActive(false);
            //好友按钮
            UILabel lblBtn = spriteLink.GetSpriteText("btnName01");
            UILabel lblBtn1 = spriteLink.GetSpriteText("btnName02");
            // The friend label and handler follow HeroData's respect state for this hero id, as in
            // CheckPlayerInfoController.
            if (HeroData.Instance.HasRespect(hero.id))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(lblBtn, "chat.world.del");
                btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
                btnSSS.functionName = "OnClickDelFriend";
                btnSSS.target = this.gameObject;
                btnSSS.data = hero.id;
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(lblBtn, "chat.world.add");
                btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
                btnSSS.functionName = "OnClickAddFriend";
                btnSSS.target = this.gameObject;
                btnSSS.data = hero.id;
            }
            //私聊按钮
            LanguageManager.Instance.SetSpriteTextWithStringId(lblBtn1, "chat.world.privateChat");
            // The second label names the private-chat action, and its button carries the hero id.
            btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("chat").gameObject);
            btnSSS.functionName = "OnClickPrivateChat";
            btnSSS.target = this.gameObject;
            btnSSS.data = hero.id;
        }
        

        // fighters
        Transform[] trans = spriteLink.GetTransformArr("fighterList");
        // Keys are formation positions, so slot i is filled only if position i is occupied; for
        // example, keys {0, 2} with four slots show slots 0 and 2 and hide 1 and 3. The main hero
        // is not filtered out here.
        Dictionary <uint,uint>fightWarriors = player.allInfo.GetFormation().fightWarriors;
        for (int i = 0; i < trans.Length; i++)
        {
            if (fightWarriors.ContainsKey((uint)i))
            {
                WrapWarrior warrior = player.allInfo.GetFightWarriorByPos((uint)i);
                ItemBase item = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
                UISprite iconPic = trans[i].FindChild("Icon").GetComponent<UISprite>();
                IconDynAtlasManager.Instance.SetSprite(iconPic, item.m_AtlasPath, item.m_SpriteName);
                UISprite quality = trans[i].FindChild("Quality").GetComponent<UISprite>();
                UIHelper.SetQualitySpriteByQuality(quality, item.Quality);
                btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(trans[i].gameObject);
                btnSSS.target = this.gameObject;
                btnSSS.functionName = "OnClickCheckAllInfo";
                // The player and template id ride on the slot button for OnClickCheckAllInfo.
                btnSSS.data = new object[] { this.player, warrior.warrior.templateId };
            }
            else
            {
                trans[i].gameObject.SetActive(false);
            }
        }

        //展示价格
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(hero, OnRecvBaseInfo);
	}

    private void OnRecvBaseInfo(PlayerBaseInfo info, object obj)
    {
        // Runs asynchronously with the fetched base info and writes its price into the worth
        // label.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("worth"), info.baseInfo.price.ToString());
    }

    private void OnClickCloseModelGO()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickChallengeInModel(GameObject go)
    {
        data.PBHero roleInfo = (data.PBHero)go.GetComponent<UIButtonMessage>().data;
        // Sends the arena challenge for the stored hero, then closes.
        GSNetManager.Instance.SendCGSwordArenaChallengeReq(roleInfo);
        OnClickCloseModelGO();
    }

    private void OnClickCheckAllInfo(GameObject go)
    {
        // Closes this view before opening the warrior detail panel at ShowGO(0, 8).
        OnClickCloseModelGO();

        object[] objArr = go.GetComponent<UIButtonMessage>().data as object[];
        PlayerAllInfo player = (PlayerAllInfo)objArr[0];
        uint templateId = (uint)objArr[1];

        GameObject prefab = (Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi_Other))) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, prefab);

        PlayerWarriorDetailPanel panel = prefab.GetComponent<PlayerWarriorDetailPanel>();
        panel.WarriorTemplateId = templateId;
        panel.NowPlayerInfo = player;
    }

    private void OnClickDelFriend(GameObject go)
    {
        UIButtonMessage btnSSS = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)btnSSS.data;

        // Sends a despise request for the role id and closes without waiting for a reply.
        protocol.CGDespiseReq req = new protocol.CGDespiseReq();
        req.role_id = role_id;
        GSNetManager.Instance.SendData("protocol.CGDespiseReq", req, false);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickAddFriend(GameObject go)
    {
        UIButtonMessage btnSSS = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)btnSSS.data;

        // Builds the respect request directly instead of calling SendRespectReq.
        protocol.CGRespectReq req = new protocol.CGRespectReq();
        req.role_id = role_id;
        GSNetManager.Instance.SendData("protocol.CGRespectReq", req, false);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickPrivateChat(GameObject go)
    {
        UIButtonMessage btnSSS = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)btnSSS.data;

        // The chat panel opens in the callback once base info arrives; the dialog closes now.
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(role_id, OnPlayerBaseInfoGotForOpeningPrivateChat);

        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnPlayerBaseInfoGotForOpeningPrivateChat(PlayerBaseInfo info, object obj)
    {
        // Opens the private chat panel at ShowGO(0, 10) for the fetched player.
        GameObject chatPrefab = (Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao))) as GameObject;
        GameSceneController.Instance.ShowGO(0, 10, chatPrefab);
        SingleChatPanel panel = chatPrefab.GetComponent<SingleChatPanel>();
        panel.SetPlayerInfo(info);
    }    
}

/*
 * Shows a modal profile card for another player, with friend, revenge and private-chat buttons,
 * one card per formation fighter other than the main hero, a text and voice signature, and base
 * details fetched asynchronously. SetInfo must supply the player and hero before OnStart runs,
 * since OnStart and every handler read them. Awake registers the static Instance and hides the
 * empty-team marker. OnStart wires the buttons and cards, calls ShowPlayerSignInfo, then requests
 * base info; its callback fills the name, level, VIP, price and portrait. Voice playback is
 * guarded by the isPlaying flag and a coroutine that waits out the clip and then deletes .wav
 * files.
 */
using UnityEngine;
using System.Collections;
using data;
using System.Collections.Generic;
using System.IO;

public class CheckPlayerInfoController : IPanelBase {
    /// <summary>
    /// Full data of the viewed player; it is read for formation, level and signatures, and is
    /// passed on to the warrior detail panel.
    /// </summary>
    private PlayerAllInfo player;
    /// <summary>
    /// Hero record of the viewed player; its id is the role id bound to the friend, revenge and
    /// chat buttons.
    /// </summary>
    private PBHero hero;
    private static CheckPlayerInfoController instance;
    private SpriteLink spriteLink;
    /// <summary>
    /// True while a voice signature plays; it blocks further taps until WaitAndDealRecorder
    /// finishes.
    /// </summary>
    private bool isPlaying;

    public void SetInfo(PlayerAllInfo _player, PBHero _hero)
    {
        player = _player;
        hero = _hero;
    }

    public static CheckPlayerInfoController Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        // Set here and cleared in OnDestroyCallBack, so Instance is null once the panel is
        // destroyed.
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        // Hidden by default; OnStart shows it only when no fighter is left after the main hero is
        // excluded.
        spriteLink.GetTransform("without").gameObject.SetActive(false);
    }

	// Use this for initialization
	protected override void OnStart () {
        // The playing indicator stays hidden until OnClickPlayVoiceSign shows it.
        spriteLink.GetPackedSprite("anim").gameObject.SetActive(false);
        UIButtonMessage btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        btnSSS.target = this.gameObject;
        btnSSS.functionName = "OnClickCloseModelGO";

        //好友按钮
        UILabel lblBtn = spriteLink.GetSpriteText("btn");
        // Label and handler depend on whether HeroData reports respect for this hero id;
        // RefreshSpec repeats the same choice.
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

        //复仇按钮
        btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("revenge").gameObject);
        btnSSS.target = this.gameObject;
        btnSSS.functionName = "OnClickRevenge";
        btnSSS.data = hero.id;

        // chat button
        btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("chat").gameObject);
        btnSSS.functionName = "OnClickPrivateChat";
        btnSSS.target = this.gameObject;
        btnSSS.data = hero.id;

        // Holds boxed uint template ids, so the later (uint) unbox depends on this exact type.
        List<object> fighter = new List<object>();
        // 选择阵型出战上阵的奇侠（不包括主角）
        foreach (uint key in player.allInfo.GetFormation().fightWarriors.Values)
        {
            uint heroId = (uint)key;
            // Skips the main hero; for example, formation values {101, 205, 310} with main hero
            // template 101 give fighter = [205, 310].
            if (heroId != player.allInfo.GetHeroWarrior().warrior.templateId)
            {
                fighter.Add(heroId);
            }
        }
        if (fighter.Count <= 0)
        {
            spriteLink.GetTransform("without").gameObject.SetActive(true);
        }
        //获取参战人数
        uint levelLimit = 0;
        LevelConfig levelConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig;
        LevelTemplate lt = levelConfig.GetLevelTemplateByLevel(player.allInfo.HeroLevel);
        // With no template for the player's level the method returns here, so the cards, signature
        // and base info are never filled.
        if (lt == null)
        {
            return;
        }
        levelLimit = lt.maxFighter - 1;
        Transform[] trans = spriteLink.GetTransformArr("card");
        for (int i = 0; i < trans.Length; i++)
        {
            UISprite iconPic = trans[i].FindChild("Icon").GetComponent<UISprite>();
            UISprite quality = trans[i].FindChild("Quality").GetComponent<UISprite>();
            // Cards beyond the fighter count are hidden; with two fighters and four cards, cards 2
            // and 3 go inactive.
            if (i >= fighter.Count)
            {
                trans[i].gameObject.SetActive(false);
                continue;
            }
            uint arry = (uint)fighter[i];
            ItemBase item = ConfigInstance.Instance().GetItem(arry);
            // An unknown item id leaves the card active, with no icon update and no click handler
            // from this loop.
            if (item == null)
            {
                continue;
            }
            
            IconDynAtlasManager.Instance.SetSprite(iconPic, item.m_AtlasPath, item.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(quality, item.Quality);
            
            btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(trans[i].gameObject);
            btnSSS.target = this.gameObject;
            btnSSS.functionName = "OnClickCheckAllInfo";
            // Both the player and the template id travel with the button, so OnClickCheckAllInfo
            // rebuilds the detail view from the button alone.
            btnSSS.data = new object[] { this.player, arry };
        }

        //展示个性签名
        ShowPlayerSignInfo();

        // sync other player's base info
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(hero.id, OnPlayerBaseInfoGot);
	}

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Re-applies the friend-button choice from OnStart, so a call made after the respect state
    /// changes swaps the label between add and delete and rebinds the handler.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        UILabel lblBtn = spriteLink.GetSpriteText("btn");
        UIButtonMessage btnSSS = null;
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
    }

    // 右赛段展示个性签名
    private void ShowPlayerSignInfo()
    {
        // An empty signature falls back to the localized empty-signature text inside the same
        // static.sign format.
        string signString = player.allInfo.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_TextSignature);
        if (string.IsNullOrEmpty(signString))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("sign"), "static.sign", new object[] { LanguageManager.Instance.GetTextById("static.sign.textNull") });
        }
        else
        {
            //此处居然不是使用多语言
            
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("sign"), "static.sign", new object[] { signString });
        }
        
        string voice = player.allInfo.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);
        uint voiceTime = player.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VoiceTime);
        // The label reads 0" only when both the file name and the duration are empty; in every
        // other case the clip path is prepared and the voice button is wired.
        if (string.IsNullOrEmpty(voice) && voiceTime <= 0)//都为空
        {
            spriteLink.GetSpriteText("voiceTime").text = "0\"";
        }
        else
        {
            // 听对方语音
            string dirPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
            // Clips live under the data path, in a folder named after the local hero's role id
            // plus /AV; the folder is created before any download.
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // download 
            string url = dirPath + "/" + voice;
            // Downloads only when the file is absent, so a cached clip is reused;
            // OnClickPlayVoiceSign builds the same path to play it.
            if (!File.Exists(url))
            {
                NdInterface.Instance().DownloadAmrFileFromWeb(voice, 1);
            }

            //替换voiceTime
            spriteLink.GetSpriteText("voiceTime").text = string.Empty + voiceTime + "\"";

            // The button carries no data, because OnClickPlayVoiceSign rereads the file name and
            // duration from player; a voiceTime of 5 shows as 5" above.
            UIButton btn_VoiceSign = spriteLink.GetButton("voice");
            UIButtonMessage btnSSS = UIButtonMessage.AttachUIButtonMessageForGO(btn_VoiceSign.gameObject);
            btnSSS.functionName = "OnClickPlayVoiceSign";
            btnSSS.target = this.gameObject;
        }
    }

    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        // A null result leaves the header fields as they were.
        if (info == null)
        {
            return;
        }

        ItemBase item = ConfigInstance.Instance().GetItem(info.baseInfo.template_id);
        spriteLink.GetSpriteText("ID").text = "ID:" + info.baseInfo.role_id;
        UILabel lblName = spriteLink.GetSpriteText("name");
        LanguageManager.Instance.SetSpriteText(lblName, Utility.GetStringFromUnicode(info.baseInfo.nick));
        UILabel lblLv = spriteLink.GetSpriteText("lv");
        LanguageManager.Instance.SetSpriteTextWithStringId(lblLv, "lvAppend", new object[] { info.baseInfo.level });
        UILabel lblVip = spriteLink.GetSpriteText("vip");
        // The VIP block is shown only for a level above zero.
        if(info.baseInfo.vip_level > 0)
        {
            spriteLink.GetTransform("vipTran").gameObject.SetActive(true);
            lblVip.text = string.Empty + info.baseInfo.vip_level;
        }else{
            spriteLink.GetTransform("vipTran").gameObject.SetActive(false);
        }
        
        spriteLink.GetSpriteText("price").text = string.Empty + info.baseInfo.price;

        // The portrait defaults to the configured role image chosen by job, gender and level.
        RoleBase role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(
            info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        UISprite iconSprite = spriteLink.GetPackedSprite("hero");
        IconDynAtlasManager.Instance.SetSprite(iconSprite, role.iconAtlasPath, role.iconSpriteName);

        // image
        string url = info.baseInfo.icon;
        // A custom icon URL, if present, replaces that default once the texture arrives; the
        // sprite is passed as the callback state object.
        if (!string.IsNullOrEmpty(url))
        {
            ImageManager.Instance.GetTexture(url, OnImageLoaded, iconSprite);
        }
    }

    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // obj is the sprite handed to GetTexture in OnPlayerBaseInfoGot.
        UISprite iconSprite = (UISprite)obj;
        iconSprite.atlas = atlas;
        iconSprite.spriteName = spriteName;
    }

    private void OnClickCloseModelGO()
    {
        // Closes the modal on the GS_UI_MODULE_2 layer.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    private void OnClickCheckAllInfo(GameObject go)
    {
        // Closes this card first, then opens the warrior detail panel at ShowGO(0, 8) for the
        // stored player and template id.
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

    private void OnClickRevenge(GameObject go)
    {
        // The button data is the viewed hero's id, passed as the revenge fight target.
        FightController.Instance.StartFight(FightType.Revenge, go.GetComponent<UIButtonMessage>().data);
    }

    private void OnClickDelFriend(GameObject go)
    {
        UIButtonMessage btnSSS = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)btnSSS.data;

        // Sends a despise request for the role id, then closes the GS_UI_MODULE layer without
        // waiting for a reply.
        protocol.CGDespiseReq req = new protocol.CGDespiseReq();
        req.role_id = role_id;
        GSNetManager.Instance.SendData("protocol.CGDespiseReq", req, false);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickAddFriend(GameObject go)
    {
        UIButtonMessage btnSSS = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)btnSSS.data;

        // Goes through SendRespectReq, whereas CheckSquadController builds CGRespectReq itself.
        GSNetManager.Instance.SendRespectReq(role_id);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickPrivateChat(GameObject go)
    {
        UIButtonMessage btnSSS = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)btnSSS.data;

        // The chat panel opens in the callback once base info for the role arrives; this card
        // closes right away.
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(role_id, OnPlayerBaseInfoGotForOpeningPrivateChat);

        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    private void OnPlayerBaseInfoGotForOpeningPrivateChat(PlayerBaseInfo info, object obj)
    {
        // The private chat panel is shown at ShowGO(0, 10) and given the fetched base info.
        GameObject chatPrefab = (Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao))) as GameObject;
        GameSceneController.Instance.ShowGO(0, 10, chatPrefab);
        SingleChatPanel panel = chatPrefab.GetComponent<SingleChatPanel>();
        panel.SetPlayerInfo(info);
    }    

    // 开始播放语音
    private void OnClickPlayVoiceSign(GameObject go)
    {
        // Ignores taps while a clip is playing.
        if (isPlaying)
        {
            return;
        }

        // playing flag
        isPlaying = true;

        // 播放logo显示
        spriteLink.GetPackedSprite("anim").gameObject.SetActive(true);
        
        // ios部分
        string voice = player.allInfo.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);
        uint voiceTime = player.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VoiceTime);
        string dirPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
        string url = dirPath + "/" + voice;
        // Native playback runs only on iOS and Android; on other platforms the indicator and timer
        // still run, but with no sound.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            NativeInterface.AVAudioRecorderPlay_Wrapper(url);
        }

        // 开始计时waitTime秒
        StartCoroutine(WaitAndDealRecorder(voiceTime));
    }

    // coroutine
    IEnumerator WaitAndDealRecorder(uint waitTime)
    {
        // 等待waitTime时间
        float duration = (float)waitTime;
        // The wait equals the stored duration in seconds, so a voiceTime of 5 waits 5.0 s; no end
        // event from the native player is used.
        yield return new WaitForSeconds(duration);

        // 播放完毕
        isPlaying = false;
        Debug.Log("play is over....");
        if (spriteLink != null)
        {
            spriteLink.GetPackedSprite("anim").gameObject.SetActive(false);
        }

        string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
        DirectoryInfo di = new DirectoryInfo(amrFilePath);
        FileInfo[] fi = di.GetFiles();
        if (fi.Length > 0)
        {
            foreach (FileInfo file in fi)
            {
                // Deletes only files whose extension is exactly .wav in the local AV folder; files
                // with other extensions stay in place.
                if (file.Extension == ".wav")
                {
                    file.Delete();
                }
            }
        }
    }
}

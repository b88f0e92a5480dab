/*
 * Shows the player's friends, one-way respects, fans and enemies in a paged, pooled scroll grid.
 * Four tabs share one toggle group; when a tab turns on, its id list is reloaded from HeroData,
 * either into allFriends for the first three tabs or into allEnemies, and the grid is rebuilt.
 * FriendPanelProvider passes the grid's requests to GetCount, FetchObj, InitObj and ReleaseObj.
 * Rows are first filled with blank labels and buttons that carry the player id. Player details
 * arrive asynchronously through OnPlayerBaseInfoGot, which receives the row index as callback
 * state. The button handlers open detail, chat or confirm dialogs, start a revenge fight, or send
 * lock, delete and despise requests.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class FriendPanel : IPanelBase
{
    public enum FriendPanelSubType
    {
        Friend,
        Respect,
        Fans,
        Enemy,
    }

    private static FriendPanel instance;
    private SpriteLink spriteLink;
    private ScrollList scrollList;
    /// <summary>
    /// Holds the ids for the Friend, Respect and Fans tabs, depending on nowType; the enemy ids are
    /// kept separately in allEnemies.
    /// </summary>
    private List<uint> allFriends = new List<uint>();
    private List<uint> allEnemies = new List<uint>();
    private int toggleGroup;
    /// <summary>
    /// Starts as Friend, the enum's default, which matches the friend tab being startsActive.
    /// </summary>
    private FriendPanelSubType nowType;
    /// <summary>
    /// Holds the id waiting for confirmation, because the modal callback only receives the layer
    /// and the button index.
    /// </summary>
    private uint tobeDeletedRespect;

    public static FriendPanel Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        // All four tabs take the group number read here, so turning one on turns the others off.
        toggleGroup = UIToggle.NowToggleGroup;

        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage closeMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        closeMsg.target = gameObject;
        closeMsg.functionName = "OnClickClose";

        this.scrollList = spriteLink.GetScroll("list");
        UIToggle tmpToggle = null;
        tmpToggle = spriteLink.GetCheckBox("friend");
        tmpToggle.group = toggleGroup;
        tmpToggle.startsActive = true;
        // The sub-type stored in data is read back in OnToggleChange to decide which list to load.
        tmpToggle.data = FriendPanelSubType.Friend;
        EventDelegate.Add(tmpToggle.onChange, new EventDelegate.Callback(OnToggleChange));

        tmpToggle = spriteLink.GetCheckBox("respect");
        tmpToggle.group = toggleGroup;
        tmpToggle.data = FriendPanelSubType.Respect;
        EventDelegate.Add(tmpToggle.onChange, new EventDelegate.Callback(OnToggleChange));

        tmpToggle = spriteLink.GetCheckBox("fans");
        tmpToggle.group = toggleGroup;
        tmpToggle.data = FriendPanelSubType.Fans;
        EventDelegate.Add(tmpToggle.onChange, new EventDelegate.Callback(OnToggleChange));

        tmpToggle = spriteLink.GetCheckBox("enemy");
        tmpToggle.group = toggleGroup;
        tmpToggle.data = FriendPanelSubType.Enemy;
        EventDelegate.Add(tmpToggle.onChange, new EventDelegate.Callback(OnToggleChange));
    }

    protected override void OnStart()
    {
        base.OnStart();
        // The provider must be set before the grid is used; OnPageChange(0) then fills the page
        // label for the first page.
        scrollList.gridDyn.SetContentProvider(new FriendPanelProvider(this));
        scrollList.panel.ResetPosition();
        scrollList.panel.onPageChanged = OnPageChange;
        OnPageChange(0);
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    void OnToggleChange(object obj)
    {
        bool show = (bool)obj;
        // onChange fires for the tab turning off as well; only the tab turning on reloads data, so
        // each switch runs one reload.
        if (show)
        {
            FriendPanelSubType type = (FriendPanelSubType)((int)UIToggle.current.data);
            nowType = type;
            if (nowType == FriendPanelSubType.Friend)
            {
                allFriends = HeroData.Instance.GetFriends();
            }
            else if (nowType == FriendPanelSubType.Respect)
            {
                allFriends = HeroData.Instance.GetUnidirectionalRespects();
            }
            else if (nowType == FriendPanelSubType.Fans)
            {
                allFriends = HeroData.Instance.GetUnidirectionalFans();
            }
            else if (nowType == FriendPanelSubType.Enemy)
            {
                allEnemies = HeroData.Instance.GetEnemies();
            }
            // Refresh, Reposition and ResetPosition rebuild the rows from the new list and scroll
            // back to the top before the page label is updated.
            scrollList.gridDyn.Refresh();
            scrollList.gridDyn.Reposition();
            scrollList.panel.ResetPosition();
            OnPageChange(0);
        }
    }

    void OnPageChange(int page)
    {
        // The text comes from the grid's own zero-based nowPage and ignores the argument; for
        // example, nowPage 0 with totalPage 3 shows "1/3".
        spriteLink.GetSpriteText("page").text = (scrollList.gridDyn.nowPage + 1).ToString() + "/" + scrollList.gridDyn.totalPage; ;
    }

    public void ReInitAllItems()
    {
        if (scrollList != null)
        {
            scrollList.gridDyn.ReInitAllShowedItems();
        }
    }

    public void RefreshSubTypePanel(FriendPanelSubType subType)
    {
        // A refresh for a tab that is not showing is ignored; its data is loaded fresh when that
        // tab is next opened.
        if (subType == nowType)
        {
            if (nowType == FriendPanelSubType.Friend)
            {
                allFriends = HeroData.Instance.GetFriends();
            }
            else if (nowType == FriendPanelSubType.Respect)
            {
                allFriends = HeroData.Instance.GetUnidirectionalRespects();
            }
            else if (nowType == FriendPanelSubType.Fans)
            {
                allFriends = HeroData.Instance.GetUnidirectionalFans();
            }
            else if (nowType == FriendPanelSubType.Enemy)
            {
                allEnemies = HeroData.Instance.GetEnemies();
            }
            scrollList.gridDyn.Refresh();
            scrollList.gridDyn.Reposition();
            scrollList.panel.ResetPosition();
        }
    }

    /// <summary>
    /// Reports at least four rows so the page is always filled; with 2 friends it returns 4, and
    /// rows 2 and 3 become empty placeholders, while with 7 it returns 7.
    /// </summary>
    public int GetCount()
    {
        int line = 4;
        if (nowType == FriendPanelSubType.Enemy)
        {
            if (allEnemies == null)
            {
                return line;
            }
            return allEnemies.Count > line ? allEnemies.Count : line;
        }
        else
        {
            if (allFriends == null)
            {
                return line;
            }
            return allFriends.Count > line ? allFriends.Count : line;
        }
    }

    public GameObject FetchObj(int index)
    {
        if (nowType == FriendPanelSubType.Enemy)
        {
            return FetchEnemyObj(index);
        }
        else
        {
            return FetchFriendObj(index);
        }
    }

    GameObject FetchFriendObj(int index)
    {
        // Indexes past the real list, which exist only because of the four-row minimum, get the
        // empty-slot prefab.
        if (index >= allFriends.Count)
        {

            return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Kong);
        }
        uint id = allFriends[index];

        // Pooled rows may still show an earlier entry, so every label and the icon are blanked
        // here; friend rows get their details later through InitObj.
        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_041HaoYou_Res);
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        UIButton btn = spriteLink.GetButton("detect");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickDetectBtn";
        btnMsg.target = gameObject;
        // The row's id travels in the button message data and is cast back to uint by the click
        // handlers.
        btnMsg.data = id;

        btn = spriteLink.GetButton("btn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickChatBtn";
        btnMsg.target = gameObject;
        btnMsg.data = id;

        UILabel label = spriteLink.GetSpriteText("name");
        label.text = string.Empty;
        label = spriteLink.GetSpriteText("level");
        label.text = string.Empty;
        label = spriteLink.GetSpriteText("guild");
        label.text = string.Empty;
        label = spriteLink.GetSpriteText("worth");
        label.text = string.Empty;
        UISprite sprite = spriteLink.GetPackedSprite("icon");
        sprite.spriteName = string.Empty;
        return go;
    }

    private void OnClickDetectBtn(GameObject go)
    {
        UIButtonMessage uiBtnMsg = go.GetComponent<UIButtonMessage>();
        // Type 1 is the fixed value this query uses; the hero object is passed both as the query
        // and as callback state, so DetateHero can cast it back.
        uint detectId = (uint)uiBtnMsg.data;
        PBHero hero = new data.PBHero();
        hero.id = detectId;
        hero.type = 1;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(hero,
            new GetPlayerAllInfoDelegate(DetateHero), hero);
    }

    private void DetateHero(PlayerAllInfo info, object obj)
    {
        // A failed lookup opens no dialog.
        if (info == null)
        {
            return;
        }

        GameObject showObj = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi));
        // The detail view opens as a custom modal on GS_UI_MODULE_2 and is filled after it is
        // shown.
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, showObj);
        CheckPlayerInfoController ctrl = showObj.GetComponent<CheckPlayerInfoController>();
        ctrl.SetInfo(info, (PBHero)obj);
    }

    private void OnClickDeleteRespectBtn(GameObject go)
    {
        UIButtonMessage uiBtnMsg = go.GetComponent<UIButtonMessage>();
        tobeDeletedRespect = (uint)uiBtnMsg.data;

        // The nickname is needed for the confirm text; without cached base info the request is
        // abandoned.
        PlayerBaseInfo playerBaseInfo = LocalCacheInfoController.Instance.GetPlayerBaseInfo(tobeDeletedRespect);
        if (playerBaseInfo == null)
        {
            Debug.LogError("Player base info not found!");
            return;
        }

        GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
           true, LanguageManager.Instance.GetTextByIdWithArgs("friend.confirmDeleteRespect",
            new object[1] { Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick) }),
           LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), OnClickDeleteModalBtn, string.Empty);
    }

    private void OnClickDeleteModalBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        // Only the RIGHT button sends the despise request; any button closes the dialog.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            SendCGDespiseReq(tobeDeletedRespect);
        }
        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    void OnClickChatBtn(GameObject go)
    {
        UIButtonMessage uiBtnMsg = go.GetComponent<UIButtonMessage>();
        uint id = (uint)uiBtnMsg.data;
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(id,
            new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGotForPrivateChat), null);
    }

    /// <summary>
    /// Opens a private chat tab on the module layer and gives it the fetched player info.
    /// </summary>
    private void OnPlayerBaseInfoGotForPrivateChat(PlayerBaseInfo info, object obj)
    {
        GameObject chatTab = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao));
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, chatTab);
        SingleChatPanel panel = chatTab.GetComponent<SingleChatPanel>();
        panel.SetPlayerInfo(info);
    }

    GameObject FetchEnemyObj(int index)
    {
        if (index >= allEnemies.Count)
        {

            // Empty placeholder, as in FetchFriendObj.
            return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Kong);
        }

        PBEnemyInfo enemy = HeroData.Instance.GetEnemy(allEnemies[index]);
        if (enemy == null)
        {
            Debug.LogError("Enemy not found!");
            return null;
        }

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_041HaoYou_EnemyRes);
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        UIButton btn = spriteLink.GetButton("detect");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickDetectBtn";
        btnMsg.target = gameObject;
        // enemy.enemy is the enemy's player id, used for detail, revenge and the info lookup
        // below.
        btnMsg.data = enemy.enemy;

        btn = spriteLink.GetButton("btn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickRevengeBtn";
        btnMsg.target = gameObject;
        btnMsg.data = enemy.enemy;

        UILabel label = spriteLink.GetSpriteText("name");
        label.text = string.Empty;
        label = spriteLink.GetSpriteText("level");
        label.text = string.Empty;
        label = spriteLink.GetSpriteText("guild");
        label.text = string.Empty;
        label = spriteLink.GetSpriteText("worth");
        label.text = string.Empty;
        UISprite sprite = spriteLink.GetPackedSprite("icon");
        sprite.spriteName = string.Empty;

        // Unlike friend rows, enemy rows also request base info at fetch time, keyed by the row
        // index.
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(enemy.enemy,
            new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), index);
        return go;
    }

    private void OnClickDeleteEnemyBtn(GameObject go)
    {
        UIButtonMessage uiBtnMsg = go.GetComponent<UIButtonMessage>();
        uint roleId = (uint)uiBtnMsg.data;
        SendCGDelEnemyReq(roleId);
    }

    private void OnClickLockEnemyBtn(GameObject go)
    {
        UIButtonMessage uiBtnMsg = go.GetComponent<UIButtonMessage>();
        uint roleId = (uint)uiBtnMsg.data;
        SendCGLockEnemyReq(roleId);
    }

    private void OnClickRevengeBtn(GameObject go)
    {
        UIButtonMessage uiBtnMsg = go.GetComponent<UIButtonMessage>();
        uint id = (uint)uiBtnMsg.data;
        // Starts a revenge fight against the stored id; the three trailing arguments are passed as
        // 0.
        FightController.Instance.StartFight(FightType.Revenge, id, 0, 0, 0);
    }

    public void InitObj(int index)
    {
        if (nowType == FriendPanelSubType.Enemy)
        {
            // Placeholder rows beyond the list need no initialisation.
            if (index >= allEnemies.Count)
            {
                return;
            }
            InitEnemyObj(index);
        }
        else
        {
            if (index >= allFriends.Count)
            {
                return;
            }
            InitFriendObj(index);
        }
    }

    public void InitFriendObj(int index)
    {
        uint id = allFriends[index];

        // Works on the row the grid already holds at this index and rebinds its detail button
        // before requesting fresh base info.
        GameObject go = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        UIButton btn = spriteLink.GetButton("detect");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickDetectBtn";
        btnMsg.target = gameObject;
        btnMsg.data = id;

        LocalCacheInfoController.Instance.GetPlayerBaseInfo(id,
            new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), index);
    }

    public void InitEnemyObj(int index)
    {
        if (index >= allEnemies.Count)
        {
            return;
        }

        PBEnemyInfo enemy = HeroData.Instance.GetEnemy(allEnemies[index]);
        if (enemy == null)
        {
            Debug.LogError("Enemy not found!");
            return;
        }
        GameObject go = scrollList.gridDyn.GetGOByIndex(index);

        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        UIButton btn = spriteLink.GetButton("detect");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickDetectBtn";
        btnMsg.target = gameObject;
        btnMsg.data = enemy.enemy;

        // A locked enemy shows only the delete button, and an unlocked one shows only the lock
        // button, so exactly one of the two is active after each init.
        if (enemy.locked)
        {
            btn = spriteLink.GetButton("delete");
            btn.gameObject.SetActive(true);
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            btnMsg.functionName = "OnClickDeleteEnemyBtn";
            btnMsg.target = gameObject;
            btnMsg.data = enemy.enemy;

            btn = spriteLink.GetButton("lock");
            btn.gameObject.SetActive(false);
        }
        else
        {
            btn = spriteLink.GetButton("lock");
            btn.gameObject.SetActive(true);
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            btnMsg.functionName = "OnClickLockEnemyBtn";
            btnMsg.target = gameObject;
            btnMsg.data = enemy.enemy;

            btn = spriteLink.GetButton("delete");
            btn.gameObject.SetActive(false);
        }
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(enemy.enemy,
            new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), index);
    }

    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        // The state is the row index; if the grid has no object at that index when the reply
        // arrives, the reply is dropped.
        int index = (int)obj;
        GameObject go = scrollList.gridDyn.GetGOByIndex(index);
        if (go != null)
        {
            SpriteLink spriteLink = go.GetComponent<SpriteLink>();
            UILabel label = spriteLink.GetSpriteText("name");
            LanguageManager.Instance.SetSpriteText(label, Utility.GetStringFromUnicode(info.baseInfo.nick));
            label = spriteLink.GetSpriteText("level");
            LanguageManager.Instance.SetSpriteTextWithStringId(label, "lvAppend", info.baseInfo.level);
            label = spriteLink.GetSpriteText("guild");
            // The guild label is always left blank.
            label.text = string.Empty;
            label = spriteLink.GetSpriteText("worth");
            LanguageManager.Instance.SetSpriteText(label, info.baseInfo.price.ToString());
            UISprite sprite = spriteLink.GetPackedSprite("icon");

            // The default icon is chosen from config by job, gender and level; if no role matches,
            // the row keeps a blank icon and no custom image is requested.
            RoleBase roleBase = ConfigInstance.Instance().GetRole(
                    ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level)
            );
            if (roleBase == null)
            {
                return;
            }
            IconDynAtlasManager.Instance.SetSprite(sprite, roleBase.iconAtlasPath, roleBase.iconSpriteName);
            string icon = info.baseInfo.icon;
            // A non-empty custom icon is loaded asynchronously and replaces the default sprite
            // when OnImageLoaded runs.
            if (!string.IsNullOrEmpty(icon))
            {
                ImageManager.Instance.GetTexture(icon, OnImageLoaded, sprite);
            }
        }
    }

    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        if (obj == null)
        {
            return;
        }
        // The sprite passed as state to GetTexture receives the loaded atlas and sprite name.
        UISprite sp = (UISprite)obj;
        sp.atlas = atlas;
        sp.spriteName = spriteName;
    }

    public void ReleaseObj(GameObject go)
    {
        // Placeholder rows and filled rows both go back to the pool.
        PoolManager.Instance().ReleaseObj(go);
    }

    private void SendCGDespiseReq(uint roleId)
    {
        // Each request sends only the target role id, using the message's type name as the key.
        protocol.CGDespiseReq req = new protocol.CGDespiseReq();
        req.role_id = roleId;
        GSNetManager.Instance.SendData("protocol.CGDespiseReq", req);
    }

    private void SendCGLockEnemyReq(uint roleId)
    {
        protocol.CGLockEnemyReq req = new protocol.CGLockEnemyReq();
        req.role_id = roleId;
        GSNetManager.Instance.SendData("protocol.CGLockEnemyReq", req);
    }

    private void SendCGDelEnemyReq(uint roleId)
    {
        protocol.CGDelEnemyReq req = new protocol.CGDelEnemyReq();
        req.role_id = roleId;
        GSNetManager.Instance.SendData("protocol.CGDelEnemyReq", req);
    }

    private void OnClickClose(GameObject obj)
    {
        // Closes the panel on the GS_UI_MAIN anchor layer.
        GameSceneController.Instance.DestroyGO((int)GameSceneController
            .CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}

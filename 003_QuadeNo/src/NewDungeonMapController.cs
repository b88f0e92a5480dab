/*
 * Runs a sideways-scrolling dungeon map screen. Each transform in the fixed `maps` array is paired
 * by index with a dungeon main id from config. A map is shown only if that dungeon has monsters
 * for the current difficulty, and it is styled open or locked from hero progress. Start resolves
 * the selected id and difficulty, wires the close button and both difficulty toggles, then calls
 * RefreshMaps, RefreshRabtn and SetPrimiPos in that order. RefreshMaps ends in Refresh, which sets
 * `nowDungeonMainIdx` for SetPrimiPos to scroll to. Toggle changes redraw the maps, and a click on
 * a map either opens the single-dungeon screen or shows a locked message.
 */
using System.Collections.Generic;
using data;
using UnityEngine;

public class NewDungeonMapController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no map screen exists.
    /// </summary>
    private static NewDungeonMapController instance;
    public static NewDungeonMapController Instance
    {
        get
        {
            return instance;
        }
    }
    private SpriteLink spriteLink;
    /// <summary>
    /// Index into `maps` of the open map whose id equals `lastSelectedDungeonMainId`, written only
    /// by Refresh. If no map matches, it keeps its earlier value (0 at first), so SetPrimiPos then
    /// scrolls to that map.
    /// </summary>
    private int nowDungeonMainIdx;
    /// <summary>
    /// 0 means no difficulty was given through Init; Start replaces it with Easy.
    /// </summary>
    private uint nowDungeonType;
    private Transform[] maps;
    /// <summary>
    /// Entry i belongs to `maps[i]`; ids beyond the length of `maps` are never drawn.
    /// </summary>
    private List<uint> allDungeonMainIds;
    private UIPanel panel;
    /// <summary>
    /// 0 means no selection was given; Start falls back to the hero's last Easy dungeon.
    /// </summary>
    private uint lastSelectedDungeonMainId;
    /// <summary>
    /// The unlock animation, created at most once while it is non-null. It is removed on a
    /// difficulty change, on any map click, or when its own hide callback fires.
    /// </summary>
    private GameObject AniJieSuo;
    /// <summary>
    /// Map of the hero's latest Easy dungeon; TimeToShowTextTip anchors the success text to it.
    /// </summary>
    private Transform nowMapTrans;
    /// <summary>
    /// Selection highlight, destroyed at the start of each Refresh so only one exists at a time.
    /// </summary>
    private GameObject nowSelectGO;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    /// <summary>
    /// Only takes effect if called before Start, which reads these fields and replaces only zero
    /// values. Called later, it updates the fields without redrawing anything.
    /// </summary>
    public void Init(uint dungeonMainId, uint type)
    {
        lastSelectedDungeonMainId = dungeonMainId;
        nowDungeonType = type;
    }

    void Start()
    {
        if (lastSelectedDungeonMainId == 0)
        {
            lastSelectedDungeonMainId = HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy);
        }
        if (nowDungeonType == 0)
        {
            nowDungeonType = (uint)EInstanceType.Easy;
        }

        // Arrow signs are re-evaluated each time a drag on the list ends.
        panel = spriteLink.GetScroll("list").panel.panel;
        spriteLink.GetScroll("list").panel.onDragFinished = ControlArowSign;

        // The button reaches its handler through the `functionName` string, so renaming
        // OnClickClose breaks the close button.
        var closeBtnUBM = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        closeBtnUBM.target = gameObject;
        closeBtnUBM.functionName = "OnClickClose";

        maps = spriteLink.GetTransformArr("maps");

        UIToggle normalToggle = spriteLink.GetCheckBox("normal");
        // The difficulty is stored on the toggle and read back in OnToggleChange through
        // `UIToggle.current`.
        normalToggle.data = (uint)EInstanceType.Easy;
        if (nowDungeonType == (uint)EInstanceType.Easy)
        {
            normalToggle.startsActive = true;
        }
        EventDelegate.Add(normalToggle.onChange, OnToggleChange);

        UIToggle hardToggle = spriteLink.GetCheckBox("hard");
        hardToggle.data = (uint)EInstanceType.Difficult;
        if (nowDungeonType == (uint)EInstanceType.Difficult)
        {
            hardToggle.startsActive = true;
        }
        EventDelegate.Add(hardToggle.onChange, OnToggleChange);

        // The order matters: RefreshMaps fills `allDungeonMainIds` and runs Refresh, which sets
        // `nowDungeonMainIdx`, before SetPrimiPos reads that index.
        RefreshMaps();
        RefreshRabtn();

        SetPrimiPos();
    }
    void OnDestroy()
    {
        instance = null;
    }

    private void OnToggleChange(object obj)
    {
        // Both toggles report here on every change. Deactivation is ignored and only the newly
        // active toggle acts, so one switch leads to one redraw.
        bool isActive = (bool)obj;
        if (isActive)
        {
            UIToggle currentToggle = UIToggle.current;
            if (currentToggle == null)
            {
                return;
            }
            uint dungeonType = (uint)currentToggle.data;
            // Choosing the difficulty already shown does nothing.
            if (dungeonType == nowDungeonType)
            {
                return;
            }

            // The unlock animation belongs to the Easy view, so it is removed before switching.
            if (AniJieSuo != null)
            {
                Destroy(AniJieSuo);
            }

            // The selection moves to the hero's last dungeon for the new difficulty, so the
            // highlight and "now position" label follow the switch.
            lastSelectedDungeonMainId = HeroData.Instance.GetLastDungeonMainId(dungeonType);
            nowDungeonType = dungeonType;
            RefreshMaps();
        }
    }

    /// <summary>
    /// Binds config ids to map slots, hides slots with no monsters for the current difficulty, and
    /// sets up each visible slot: click data, frame sprite, chest marker and star count. It then
    /// hands off to Refresh for open or locked styling.
    /// </summary>
    public void RefreshMaps()
    {
        allDungeonMainIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetAllDungeonId();
        // With no id list it returns before Refresh, so the maps keep whatever they last showed.
        if (allDungeonMainIds == null)
        {
            return;
        }
        // Stops at the shorter of the two lists; slots past the id count are left untouched.
        for (int i = 0; i < maps.Length && i < allDungeonMainIds.Count; i++)
        {
            DungeonMainTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(allDungeonMainIds[i]);
            if (template == null)
            {
                continue;
            }
            UILabel nameLabel = maps[i].FindChild("Name/Name").gameObject.GetComponent<UILabel>();
            LanguageManager.Instance.SetSpriteTextWithStringId(nameLabel, template.dungeonNameStringId);

            List<uint> ids = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(allDungeonMainIds[i], nowDungeonType);
            // A dungeon with no monsters for this difficulty hides its slot. Refresh then skips it
            // because it is inactive.
            if (ids == null || ids.Count == 0)
            {
                maps[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                maps[i].gameObject.SetActive(true);

                UIButtonMessage ubm = UIButtonMessage.AttachUIButtonMessageForGO(maps[i].gameObject);
                ubm.target = gameObject;
                ubm.functionName = "OnClickOneMap";
                // The dungeon id on the button is what Refresh and OnClickOneMap read back to
                // identify the slot.
                ubm.data = allDungeonMainIds[i];

                // Easy progress is compared numerically against ids, so ids are taken to grow
                // along the map. For example, with progress 1003 and maps 1001 to 1005, maps 1001
                // to 1003 count as open in Easy. Here only progress is checked; the hero level
                // requirement is applied in Refresh and OnClickOneMap.
                uint nowLevel = HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy);
                uint rate = 0;
                // The chest marker starts hidden and is shown only by the box loop below.
                maps[i].FindChild("00/KLJ").gameObject.SetActive(false);
                bool isOpen = false;
                if (nowDungeonType == (uint)EInstanceType.Easy)
                {
                    isOpen = (nowLevel >= allDungeonMainIds[i]);
                    maps[i].FindChild("kuang").GetComponent<UISprite>().spriteName = "FB000_BianKuang";
                }
                else if (nowDungeonType == (uint)EInstanceType.Difficult)
                {
                    isOpen = HeroData.Instance.HardDungeonMapOpen(allDungeonMainIds[i]);
                    maps[i].FindChild("kuang").GetComponent<UISprite>().spriteName = "FB000_BianKuang01";
                }
                else
                {
                    isOpen = HeroData.Instance.HeroDungeonMapOpen(allDungeonMainIds[i]);
                }
                if (isOpen)
                {
                    // For locked maps `rate` stays 0, which hides all three stars below.
                    rate = HeroData.Instance.GetMapRate(allDungeonMainIds[i], nowDungeonType);
                    uint star = HeroData.Instance.GetMapStar(allDungeonMainIds[i], nowDungeonType);
                    if (ids != null)
                    {
                        List<PBUIntPair> boxes = null;
                        if (nowDungeonType == (uint)EInstanceType.Easy)
                        {
                            boxes = template.normalGifts;
                        }
                        else if (nowDungeonType == (uint)EInstanceType.Difficult)
                        {
                            boxes = template.hardGifts;
                        }
                        // The marker appears if any box is unclaimed and its star requirement
                        // (`second`) is at most the earned stars. For example, with requirements
                        // 3, 6 and 9, 7 stars, and box 0 claimed, box 1 qualifies and the marker
                        // shows. Difficulties other than Easy and Difficult have no box list.
                        for (int boxI = 0; boxes != null && boxI < boxes.Count; boxI++)
                        {
                            if (!HeroData.Instance.CheckIfBoxHasGot(allDungeonMainIds[i], nowDungeonType, (uint)boxI) &&
                                boxes[boxI].second <= star)
                            {
                                maps[i].FindChild("00/KLJ").gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                }

                // Children "01" to "03" are star icons; with rate 2, "01" and "02" show and "03"
                // hides.
                for (int j = 0; j < 3; j++)
                {
                    maps[i].FindChild("00/star/0" + (j + 1)).gameObject.SetActive(j < rate);
                }
            }
        }

        // Must follow the loop, since Refresh relies on each slot's active state and button data
        // set above.
        Refresh();
    }

    /// <summary>
    /// Unlocks the hard toggle only when Easy progress is strictly past `minHardDungeonMainId`.
    /// Otherwise it shows the lock icon and places a "fake" collider child in front of the toggle
    /// to catch clicks.
    /// </summary>
    public void RefreshRabtn()
    {
        Transform hard = spriteLink.GetCheckBox("hard").transform;
        Transform hardLock = hard.FindChild("lock");
        Transform hardFake = hard.FindChild("fake");
        if (HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy) > (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).minHardDungeonMainId)
        {
            hardLock.gameObject.SetActive(false);
            // Removing the fake collider lets clicks reach the real toggle again.
            if (hardFake != null)
            {
                Destroy(hardFake.gameObject);
            }
        }
        else
        {
            hardLock.gameObject.SetActive(true);
            // The name lookup ensures only one fake child is created, however often this runs.
            if (hardFake == null)
            {
                GameObject fakeBoxGO = new GameObject("fake");
                NGUITools.AddGO2Parent(hard.gameObject, fakeBoxGO);
                BoxCollider boxCollider = hard.GetComponent<BoxCollider>();
                BoxCollider fakeBC = fakeBoxGO.AddComponent<BoxCollider>();
                // Placed one unit nearer on z with the same size and a high widget depth, so it
                // lies over the toggle's own collider. Clicks then go to OnClickShowHardWarn
                // instead of switching difficulty.
                fakeBC.center = new Vector3(boxCollider.center.x, boxCollider.center.y, boxCollider.center.z - 1);
                fakeBC.size = boxCollider.size;
                UIButtonMessage fakeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(fakeBoxGO);
                fakeBtnMsg.target = gameObject;
                fakeBtnMsg.functionName = "OnClickShowHardWarn";
                UIWidget fakeWidget = fakeBoxGO.AddComponent<UIWidget>();
                fakeWidget.depth = 100;
            }
        }
    }

    /// <summary>
    /// Tells the player which dungeon unlocks hard mode, using the name of the
    /// `minHardDungeonMainId` dungeon. It stays silent if that template is missing.
    /// </summary>
    void OnClickShowHardWarn()
    {
        uint dungeonMainId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).minHardDungeonMainId;
        DungeonMainTemplate dungeonTem = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMainId);
        if (dungeonTem == null)
        {
            return;
        }
        string name = LanguageManager.Instance.GetTextById(dungeonTem.dungeonNameStringId);
        GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.hardmap.unlock", name), string.Empty);
    }

    /// <summary>
    /// Shows the scroll arrows. The left arrow appears once the panel has moved more than 5 units
    /// from x 0. The right arrow appears while the last map is still far from view. For example,
    /// with clip width 800 and the last map at x 1000: at panel x 0, |0 − 1000 + 64| = 936 &gt;
    /// 395, so the arrow shows; at panel x −700, |700 − 1000 + 64| = 236, so it hides. The last
    /// slot is used even if inactive.
    /// </summary>
    void ControlArowSign()
    {
        Vector3 panelPos = panel.transform.localPosition;

        Vector3 lastMapPos = maps[maps.Length - 1].localPosition;
        Bounds lastMapBounds = NGUIMath.CalculateRelativeWidgetBounds(maps[maps.Length - 1]);

        spriteLink.GetTransform("leftSign").gameObject.SetActive(Mathf.Abs(panelPos.x) > 5);
        spriteLink.GetTransform("rightSign").gameObject.SetActive(Mathf.Abs(-panelPos.x - lastMapPos.x + 64) > panel.baseClipRegion.z / 2 - 5);
    }

    /// <summary>
    /// Scrolls the list once at open so the selected map is in view. Let h be half the clip width.
    /// If the map is within h of the first map, nothing moves. If it is within h of the last map,
    /// the view is pinned to the end. Otherwise the map is centred. The panel is moved by −d while
    /// the clip x is set to d, which keeps the visible window fixed on screen. This relies on the
    /// panel still being at x 0, as it is when Start calls this.
    /// </summary>
    void SetPrimiPos()
    {
        Vector4 baseClipRegion = panel.baseClipRegion;

        Vector3 firstMapPos = maps[0].localPosition;
        Vector3 lastMapPos = maps[maps.Length - 1].localPosition;
        Vector3 nowMapPos = maps[nowDungeonMainIdx].localPosition;
        if (nowMapPos.x - firstMapPos.x <= baseClipRegion.z / 2)
        {
            return;
        }
        else if (lastMapPos.x - nowMapPos.x <= baseClipRegion.z / 2)
        {
            panel.transform.localPosition += new Vector3(-lastMapPos.x + baseClipRegion.z / 2, 0, 0);
            panel.baseClipRegion = new Vector4(lastMapPos.x - baseClipRegion.z / 2, baseClipRegion.y, baseClipRegion.z, baseClipRegion.w);
        }
        else
        {
            // Example with the current map at 1000 under the same layout: the panel shifts by
            // −1000 and the clip centre becomes 1000.
            panel.transform.localPosition += new Vector3(-nowMapPos.x, 0, 0);
            panel.baseClipRegion = new Vector4(nowMapPos.x, baseClipRegion.y, baseClipRegion.z, baseClipRegion.w);
        }
    }

    private void OnClickOneMap(GameObject go)
    {
        // The id was stored on the slot's button by RefreshMaps.
        uint dungeonMainId = (uint)go.GetComponent<UIButtonMessage>().data;
        bool isOpen = false;
        if (nowDungeonType == (uint)EInstanceType.Easy)
        {
            DungeonMainTemplate nowDungeonTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMainId);
            if (nowDungeonTemp == null)
            {
                return;
            }
            // Easy needs both enough progress and the dungeon's `openLevel`.
            isOpen = ((HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy) >= dungeonMainId) && (HeroData.Instance.HeroLevel >= nowDungeonTemp.openLevel));
        }
        else if (nowDungeonType == (uint)EInstanceType.Difficult)
        {
            isOpen = HeroData.Instance.HardDungeonMapOpen(dungeonMainId);
        }
        else
        {
            isOpen = HeroData.Instance.HeroDungeonMapOpen(dungeonMainId);
        }

        //解锁引导层的隐藏机制
        if (AniJieSuo != null)
        {
            // Any map click clears the unlock animation, whether or not the map opens.
            Destroy(AniJieSuo);
        }

        if (isOpen)
        {
            // Opening reuses a pooled screen and passes it the dungeon and difficulty. The id is
            // then remembered as the selection for the next Refresh.
            GameObject container = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_018FB);
            GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, container);
            container.GetComponent<NewSingleDungeonController>().Init(dungeonMainId, nowDungeonType);
            lastSelectedDungeonMainId = dungeonMainId;
        }
        else
        {
            if (nowDungeonType == (uint)EInstanceType.Easy)
            {
                // The enum member's name serves as the text id for the difficulty's display name.
                string dungeonTypeName = LanguageManager.Instance.GetTextById("" + (EInstanceType)nowDungeonType);
                // Not yet reached: the message names the last reached Easy dungeon. Reached but
                // still locked means the level is short, so the message quotes the `openLevel` of
                // the hero's last Easy dungeon.
                if (HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy) < dungeonMainId)
                {
                    DungeonMainTemplate lastOpenDungeonTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy));
                    if (lastOpenDungeonTemp == null)
                    {
                        return;
                    }
                    GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplocked", dungeonTypeName, LanguageManager.Instance.GetTextById(lastOpenDungeonTemp.dungeonNameStringId)), string.Empty);
                }
                else
                {
                    DungeonMainTemplate lastOpenDungeonTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy));
                    if (lastOpenDungeonTemp == null)
                    {
                        return;
                    }
                    GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplevellimit", lastOpenDungeonTemp.openLevel), string.Empty);
                }
            }
            else if (nowDungeonType == (uint)EInstanceType.Difficult)
            {
                // If Easy progress is already past this map, the message points to hard progress.
                // Otherwise it names the Easy dungeon to advance in. Other difficulties show no
                // message.
                if (HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy) > dungeonMainId)
                {
                    string dungeonTypeName = LanguageManager.Instance.GetTextById("" + (EInstanceType)nowDungeonType);
                    DungeonMainTemplate lastOpenDungeonTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Difficult));
                    if (lastOpenDungeonTemp == null)
                    {
                        return;
                    }
                    GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplocked", dungeonTypeName, LanguageManager.Instance.GetTextById(lastOpenDungeonTemp.dungeonNameStringId)), string.Empty);
                }
                else
                {
                    string dungeonTypeName = LanguageManager.Instance.GetTextById("" + EInstanceType.Easy);
                    DungeonMainTemplate lastOpenDungeonTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy));
                    if (lastOpenDungeonTemp == null)
                    {
                        return;
                    }
                    GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplocked", dungeonTypeName, LanguageManager.Instance.GetTextById(lastOpenDungeonTemp.dungeonNameStringId)), string.Empty);
                }
            }
        }
    }

    private void OnClickClose()
    {
        // Removes this screen's layer and sends a hide-state of false to the server.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
        GSNetManager.Instance.SendCGSetHideStateReq(false);
    }

    /// <summary>
    /// Restyles every visible slot as open or locked, updates the "now position" label, and places
    /// the selection highlight. On Easy it can also start the unlock animation on the hero's latest
    /// dungeon. It ends by updating the scroll arrows.
    /// </summary>
    public void Refresh()
    {
        if (nowSelectGO != null)
        {
            Destroy(nowSelectGO);
        }
        for (int i = 0; i < maps.Length && i < allDungeonMainIds.Count; i++)
        {
            Transform map = maps[i];
            if (!map.gameObject.activeSelf)
            {
                continue;
            }
            UIButtonMessage ubm = map.GetComponent<UIButtonMessage>();
            // Slots without button data were never bound by RefreshMaps and are skipped.
            if (ubm == null)
            {
                continue;
            }
            uint dungeonMainId = (uint)ubm.data;
            DungeonMainTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMainId);
            if (template == null)
            {
                continue;
            }

            bool isOpen = false;
            if (nowDungeonType == (uint)EInstanceType.Easy)
            {
                // Unlike RefreshMaps, the Easy check here also requires hero level, so a reached
                // map below the required level is styled locked.
                isOpen = ((HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy) >= dungeonMainId) && (HeroData.Instance.HeroLevel >= template.openLevel));
            }
            else if (nowDungeonType == (uint)EInstanceType.Difficult)
            {
                isOpen = HeroData.Instance.HardDungeonMapOpen(dungeonMainId);
            }
            else
            {
                isOpen = HeroData.Instance.HeroDungeonMapOpen(dungeonMainId);
            }

            Transform shuo = map.FindChild("Shuo");
            UILabel label = map.FindChild("Name/Name").GetComponent<UILabel>();
            UISprite bg = map.FindChild("Background").GetComponent<UISprite>();
            if (isOpen)
            {
                shuo.gameObject.SetActive(false);
                label.gradientTop = new Color(1, 1, 0);
                label.gradientBottom = new Color(1, 0.5176471f, 0);
                bg.color = Color.white;

                if (dungeonMainId == lastSelectedDungeonMainId)
                {
                    nowDungeonMainIdx = i;
                    if (template != null)
                    {
                        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("nowpos"), "map.nowpos", LanguageManager.Instance.GetTextById(template.dungeonNameStringId));
                    }

                    // On Easy the highlight goes on the latest-progress map below instead, so each
                    // Refresh places one highlight at most.
                    if (nowDungeonType != (uint)EInstanceType.Easy)
                    {
                        nowSelectGO = UIHelper.AddChild(map.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani012_FB_XuanZe));
                    }
                }

                if (dungeonMainId == HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy) && nowDungeonType == (uint)EInstanceType.Easy)
                {
                    nowMapTrans = map;
                    PBGameSetting lastDungeonSetting = HeroData.Instance.GameSettingGetValue(EClientSaveData.LastDungeon);
                    // The animation plays only when the saved setting is below this id and none is
                    // running. The id is then sent to the server as a game setting.
                    if (lastDungeonSetting != null && lastDungeonSetting.int_val < dungeonMainId && AniJieSuo == null)
                    {
                        AniJieSuo = UIHelper.AddChild(map.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani021_FB_JieSuo));
                        HideDestroyGameObject aniScript = AniJieSuo.GetComponent<HideDestroyGameObject>();
                        if (aniScript != null)
                        {
                            // When the animation hides, TimeToShowTextTip swaps it for a success
                            // text.
                            aniScript.SetHideDelegate(TimeToShowTextTip);
                        }
                        GSNetManager.Instance.SendCGSetGameSettingReq(3000u, dungeonMainId, string.Empty);
                    }

                    nowSelectGO = UIHelper.AddChild(map.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani012_FB_XuanZe));
                }
            }
            else
            {
                shuo.gameObject.SetActive(true);
                bg.color = new Color(0.5058824f, 0.5058824f, 0.5058824f);
                label.gradientTop = new Color(0.4117647f, 0.4117647f, 0.4117647f);
                label.gradientBottom = new Color(0.4117647f, 0.4117647f, 0.4117647f);
            }
        }

        // Slot visibility may have changed, so the arrows are checked again.
        ControlArowSign();
    }

    /// <summary>
    /// Hide callback of the unlock animation. It removes the animation, then adds a success
    /// animation with the "new dungeon" text on the latest Easy map.
    /// </summary>
    private void TimeToShowTextTip()
    {
        if (AniJieSuo != null)
        {
            Destroy(AniJieSuo);
        }
        if (nowMapTrans != null)
        {
            GameObject rollResultGO = UIHelper.AddChild(nowMapTrans.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong));
            // This local shadows the field and reads the new success object's own links.
            SpriteLink spriteLink = rollResultGO.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("text"), LanguageManager.Instance.GetTextById("anim.newDungeon"));
        }
    }
}

/// <summary>
/// Adapter for a dynamic grid; each call passes its index straight to the wrapped
/// NewSingleDungeonController, which owns the content and object handling.
/// </summary>
public class MonsterGridDynConteentProvider : IUIGridDynContentProvider
{
    private NewSingleDungeonController _content;
    public MonsterGridDynConteentProvider(NewSingleDungeonController content)
    {
        this._content = content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchObj(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGameObject(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseGameObject(index, go);
    }
}

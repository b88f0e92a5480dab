using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// The adventure board: a list of the adventures the player has reached (banquet, anecdotes,
/// world boss, wrest slot, blood fight, mysterious store, and the experts' advice), and the page of
/// the one chosen. The pages are parts of the screen, one for each kind, named after the kind; a
/// page gets the adventure's data when it is shown. The wrest slot has no page: choosing it asks
/// for the contest, whose answer opens the wrest slot screen.
/// </summary>
public class AdventurePanel : IPanelBase
{
    private static AdventurePanel instance;
    public static AdventurePanel Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private ScrollList scroll;
    // The row the prefab holds; each adventure gets a copy of it.
    private GameObject rowTemplate;

    private List<IAdventureDataBase> adventures = new List<IAdventureDataBase>();
    private EAdventureType startType = EAdventureType.Teach;
    private bool hasStartType = false;

    private EAdventureType nowShowAdventureType;
    private GameObject nowAdventurePanelGO = null;

    public EAdventureType NowShowAdventureType
    {
        get
        {
            return nowShowAdventureType;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
        rowTemplate = spriteLink.GetTransform("item").gameObject;
        rowTemplate.SetActive(false);
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        GetAdventures();
        scroll.gridDyn.SetContentProvider(new AdventureProvider(this));

        int startIdx = 0;
        for (int i = 0; hasStartType && i < adventures.Count; i++)
        {
            if (adventures[i].type == startType)
            {
                startIdx = i;
                break;
            }
        }
        if (adventures.Count > 0)
        {
            ShowAdventure(startIdx);
        }
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.StopShowNewInfo(MainMenu.EN_ShowNewInfo.NewInfo_Adventure);
        }
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    /// <summary>
    /// The adventure shown first; set before OnStart.
    /// </summary>
    public void SetStartAdventureType(uint type)
    {
        startType = (EAdventureType)type;
        hasStartType = true;
    }

    private void GetAdventures()
    {
        adventures.Clear();
        List<IAdventureDataBase> all = AdventureDataManager.Instance.GetAllAdventureData();
        for (int i = 0; i < all.Count; i++)
        {
            if (all[i].Enable())
            {
                adventures.Add(all[i]);
            }
        }
    }

    public GameObject GetNowAdventurePanelGO()
    {
        return nowAdventurePanelGO;
    }

    #region list
    public int GetCount()
    {
        return adventures.Count;
    }

    public GameObject FetchObj(int index)
    {
        GameObject go = Instantiate(rowTemplate) as GameObject;
        go.SetActive(true);
        return go;
    }

    public void InitObj(int index)
    {
        GameObject go = scroll.gridDyn.GetGOByIndex(index);
        if (go == null || index >= adventures.Count)
        {
            return;
        }
        IAdventureDataBase adventure = adventures[index];
        adventure.UpSpriteName();
        go.transform.FindChild("icon").GetComponent<UISprite>().spriteName = adventure.spriteName;
        // The open mark tells the player there is something to do there now.
        go.transform.FindChild("open").gameObject.SetActive(adventure.IsOpen());
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(go);
        msg.target = gameObject;
        msg.functionName = "OnClickAdventure";
        msg.data = index;
    }

    public void ReleaseObj(GameObject go)
    {
        Destroy(go);
    }
    #endregion

    private void OnClickAdventure(GameObject go)
    {
        ShowAdventure((int)go.GetComponent<UIButtonMessage>().data);
    }

    private void ShowAdventure(int index)
    {
        IAdventureDataBase adventure = adventures[index];
        if (adventure.type == EAdventureType.WrestSlot)
        {
            GSNetManager.Instance.SendCGWrestSlotReq();
            return;
        }
        if (nowAdventurePanelGO != null)
        {
            nowAdventurePanelGO.SetActive(false);
        }
        nowShowAdventureType = adventure.type;
        nowAdventurePanelGO = spriteLink.GetTransform(adventure.type.ToString()).gameObject;
        nowAdventurePanelGO.SetActive(true);
        nowAdventurePanelGO.GetComponent<IAdventureBase>().SetDataAndRefresh(adventure);
        if (adventure.type == EAdventureType.MysteriousStore)
        {
            AdventureDataManager.Instance.hasOpenMysteriousStorePanel = true;
        }
    }

    /// <summary>
    /// The adventures may have opened or closed: the list is made again and the page shown redraws.
    /// </summary>
    public void RefreshPanel()
    {
        GetAdventures();
        scroll.gridDyn.ReInitAllShowedItems(0);
        if (nowAdventurePanelGO != null)
        {
            nowAdventurePanelGO.GetComponent<IAdventureBase>().Refresh();
        }
    }

    public override void RefreshSpec()
    {
        RefreshPanel();
    }

    /// <summary>
    /// The advice of id was taken: it leaves the board, and the first adventure is shown.
    /// </summary>
    public void OnAdviceSuccess(uint id)
    {
        AdventureDataManager.Instance.DelAdventure(id);
        GetAdventures();
        scroll.gridDyn.ResetContentProvider();
        if (nowShowAdventureType == EAdventureType.Teach && adventures.Count > 0)
        {
            ShowAdventure(0);
        }
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}

/*
 * Runs a two-column help screen. HelpBtnContentProvider and HelpDetailContentProvider forward
 * their grids' callbacks to HelpPanel, which holds the help templates for the buttons and the
 * current template's entries for the details. OnStart loads the templates, records their types in
 * sortHelpTypes at matching indices, and installs both providers. Clicking a button runs
 * OnClickCreateContent, which expands it, swaps nowDetails to its entries and resets the detail
 * grid. A type given through StartForHelp is opened on start by rebuilding the button grid near it
 * so that its fetch selects it.
 */
using UnityEngine;
using System.Collections.Generic;

public class HelpBtnContentProvider : IUIGridDynContentProvider
{
    HelpPanel _content = null;
    public HelpBtnContentProvider(HelpPanel content)
    {
        _content = content;
    }
    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchBtnGO(index);
    }

    public override int GetContentCount()
    {
        return _content.GetBtnCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGO(index);
    }

    public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
    {
        _content.ReleaseGO(go);
    }
}

/// <summary>
/// Same forwarding as the button provider but counts and fetches detail rows; both share
/// HelpPanel's InitGO and ReleaseGO.
/// </summary>
public class HelpDetailContentProvider : IUIGridDynContentProvider
{
    HelpPanel _content = null;
    public HelpDetailContentProvider(HelpPanel content)
    {
        _content = content;
    }
    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchDetailGO(index);
    }

    public override int GetContentCount()
    {
        return _content.GetDetailCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGO(index);
    }

    public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
    {
        _content.ReleaseGO(go);
    }
}

public class HelpPanel : IPanelBase
{
    uint m_checkType;
    SpriteLink spriteLink;
    ScrollList BtnScroll;
    ScrollList detailScroll;
    /// <summary>
    /// Help type to open on start; OnStart consumes it and resets it to 0.
    /// </summary>
    public uint startHelpType = 0;
    /// <summary>
    /// Type whose details are showing; 0 means none yet, which makes the next fetched button select
    /// itself.
    /// </summary>
    uint nowDetailType = 0;
    GameObject lastSelectedGo;
    List<HelpTemplate> helpList = new List<HelpTemplate>();
    /// <summary>
    /// Types of helpList at the same indices, used to map a clicked type back to its template.
    /// </summary>
    List<uint> sortHelpTypes = new List<uint>();
    List<HelpInfo> nowDetails = new List<HelpInfo>();

    public HelpPanel()
    {
    }
    public void SetCheckType(uint type)
    {
        m_checkType = type;
    }

    void Awake()
    {
        spriteLink = this.GetComponent<SpriteLink>();
        BtnScroll = spriteLink.GetScroll("btns");
        detailScroll = spriteLink.GetScroll("details");
    }

    public void StartForHelp(uint helpType)
    {
        startHelpType = helpType;
    }
    protected override void OnStart()
    {
        //关闭
        UIButtonMessage btnCloseMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnCloseMsg.target = this.gameObject;
        btnCloseMsg.functionName = "OnClickClose";

        helpList = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Help) as HelpConfig).GetAllHelpConfig();
        // A null config list stops here before any provider is set, so both grids stay empty.
        if (helpList == null)
            return;
        for (int i = 0; i < helpList.Count; i++)
        {
            sortHelpTypes.Add(helpList[i].type);
        }
        BtnScroll.gridDyn.SetContentProvider(new HelpBtnContentProvider(this));
        BtnScroll.panel.ResetPosition();

        detailScroll.gridDyn.SetContentProvider(new HelpDetailContentProvider(this));
        detailScroll.panel.ResetPosition();
        // The jump runs after the providers are set, since GotoCheckHelpInfo reinitializes the
        // button grid.
        if (startHelpType != 0)
        {
            m_checkType = startHelpType;
            startHelpType = 0;
            GotoCheckHelpInfo();
        }
    }
    void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
    /// <summary>
    /// Builds a pooled button whose click data is its help type. When that type is the one shown,
    /// or nothing is shown yet, the button selects itself at once and expands its Child node; every
    /// other button is collapsed. With no prior choice, the first button fetched becomes selected.
    /// </summary>
    public GameObject FetchBtnGO(int idx)
    {
        if (idx >= helpList.Count)
            return null;
        HelpTemplate template = helpList[idx];
        if (template == null)
            return null;
        GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu_BtnRes);
        UILabel label = obj.transform.FindChild("Label").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(label, template.title);
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(obj);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickCreateContent";
        btnMsg.data = template.type;

        //根据popupId是否是记录中的ID，强制打开某个子列表
        if (template.type == nowDetailType || nowDetailType == 0)
        {
            OnClickCreateContent(obj);
            obj.transform.FindChild("Child").gameObject.SetActive(true);
            obj.transform.FindChild("Child").FindChild("Sprite").gameObject.SetActive(false);
        }
        else
        {
            obj.transform.FindChild("Child").gameObject.SetActive(false);
        }

        return obj;
    }
    public int GetBtnCount()
    {
        return helpList.Count;
    }
    /// <summary>
    /// Fills a pooled detail row with its text and fits its BoxCollider to the drawn content.
    /// </summary>
    public GameObject FetchDetailGO(int idx)
    {
        if (idx >= nowDetails.Count)
            return null;
        GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu_DetailRes);

        UILabel label = obj.transform.FindChild("detail").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(label, nowDetails[idx].contentStr);
        label = obj.transform.FindChild("title").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(label, nowDetails[idx].title);

        //计算box大小
        BoxCollider box = obj.GetComponent<BoxCollider>();
        if (box == null)
        {
            box = obj.AddComponent<BoxCollider>();
        }
        UIWidget widget = obj.GetComponent<UIWidget>();

        if (widget != null)
        {
            if(widget.isVisible){
                // drawingDimensions is left, bottom, right, top: (-100, -20, 100, 20) gives center
                // (0, 0) and size (200, 40). A widget that is not visible keeps its previous box.
                Vector4 boundsVec = widget.drawingDimensions;              
                box.center = new Vector3((boundsVec.x + boundsVec.z) * 0.5f, (boundsVec.y + boundsVec.w) * 0.5f);
                box.size = new Vector3(boundsVec.z - boundsVec.x, boundsVec.w - boundsVec.y);
            }
        }else{
            // Without a widget, the box spans the bounds of the child widgets, flat in z.
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(obj.transform, false);
            box.center = bounds.center;
            box.size = new Vector3(bounds.size.x, bounds.size.y, 0f);
        }
        return obj;
    }
    public int GetDetailCount()
    {
        return nowDetails.Count;
    }
    public void InitGO(int idx)
    {

    }
    public void ReleaseGO(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }
    /// <summary>
    /// Maps the button's type to its template through sortHelpTypes, using the first match. It then
    /// collapses the previous button and expands this one; an unknown type is logged and changes
    /// nothing.
    /// </summary>
    public void OnClickCreateContent(GameObject obj)
    {
        uint type = (uint)obj.GetComponent<UIButtonMessage>().data;
        int idx = sortHelpTypes.IndexOf(type);
        if (idx < 0 || idx >= helpList.Count)
        {
            Debug.LogError("Error Help Type: " + type);
            return;
        }
        //关闭上一个
        if (lastSelectedGo != null)
        {
            lastSelectedGo.transform.FindChild("Child").gameObject.SetActive(false);
        }
        lastSelectedGo = obj;

        //显示当前的
        lastSelectedGo.transform.FindChild("Child").gameObject.SetActive(true);

        //设置图标各种的被选中标签消失 
        lastSelectedGo.transform.FindChild("Child").FindChild("Sprite").gameObject.SetActive(false);

        HelpTemplate template = helpList[idx];
        if (template == null)
            return;
        nowDetailType = type;
        // nowDetails now refers to the template's own content list; the grid is reset to rebuild
        // rows from it, and the panel's local y is returned to 0.
        nowDetails = template.contentList;
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("title"), template.title);
        detailScroll.gridDyn.ResetContentProvider();

        Vector3 v = detailScroll.panel.transform.localPosition;
        detailScroll.panel.transform.localPosition = new Vector3(v.x, 0f, v.z);//直接刷新
    }
    /// <summary>
    /// Sets nowDetailType so the wanted button selects itself when fetched, then rebuilds the
    /// button grid starting four entries before it: index 10 starts at 6, index 2 at 0. An unknown
    /// type does nothing.
    /// </summary>
    void GotoCheckHelpInfo()
    {
        if (m_checkType == 0)
            return;
        int idx = sortHelpTypes.IndexOf(m_checkType);
        if (idx < 0)
            return;
        nowDetailType = m_checkType;
        BtnScroll.gridDyn.ClearAndInitFromIndex((idx - 4 >= 0) ? (idx - 4) : 0);
        m_checkType = 0;
    }
}

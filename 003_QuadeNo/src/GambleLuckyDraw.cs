using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The lucky draw: a board of covered prizes. Each draw uncovers one position (the first ones of
/// the day are free, then each costs more gold); a refresh deals new prizes. The panel also lists
/// what other players won lately.
/// </summary>
public class GambleLuckyDraw : IPanelBase
{
    private static GambleLuckyDraw instance;
    public static GambleLuckyDraw Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// The board is being dealt again: from the refresh sent until its new prizes are shown (or its
    /// failed answer, GSNetManager.MailArenaFriendsAndShops.cs); no place is drawn meanwhile. A draw needs no flag: the screen
    /// is blocked from its request to its answer (BlockManager).
    /// </summary>
    public bool IsChanging = false;

    /// <summary>
    /// A refresh was sent and its answer has not come yet.
    /// </summary>
    public bool IsRefreshing = false;

    private SpriteLink spriteLink;

    // The board as the server last sent it: prizes, uncovered positions with the prize index found
    // there, costs and counts.
    private GCGambleRaffleAck raffleInfo;

    private List<PBGambleRaffleWinInfo> worldInfos = new List<PBGambleRaffleWinInfo>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("refreshBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickRefresh";

        // Each position of the board sends its own index.
        Transform[] positions = spriteLink.GetTransformArr("pos");
        for (int i = 0; i < positions.Length; i++)
        {
            msg = UIButtonMessage.AttachUIButtonMessageForGO(positions[i].gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickPos";
            msg.data = (uint)i;
        }

        GSNetManager.Instance.SendCGGambleRaffleReq();
        GSNetManager.Instance.SendCGWorldGambleRaffleInfoReq();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        if (raffleInfo == null)
        {
            return;
        }
        spriteLink.GetSpriteText("freeTimes").text = string.Empty + raffleInfo.extract_free_times;
        spriteLink.GetSpriteText("refreshTimes").text = string.Empty + raffleInfo.day_refresh_times;
        spriteLink.GetSpriteText("cost").text = string.Empty + GetNowCost();

        Transform[] positions = spriteLink.GetTransformArr("pos");
        for (int i = 0; i < positions.Length; i++)
        {
            // An uncovered position shows the prize found there, a covered one its back.
            bool shown = raffleInfo.show_pos.Contains((uint)i);
            positions[i].FindChild("back").gameObject.SetActive(!shown);
            UILabel label = positions[i].FindChild("name").GetComponent<UILabel>();
            label.text = shown ? GetLootText(raffleInfo.loots[(int)raffleInfo.index[raffleInfo.show_pos.IndexOf((uint)i)]]) : string.Empty;
        }
    }

    /// <summary>
    /// Gold the next draw costs: nothing while free draws are left, then the cost of the first,
    /// second or third paid draw.
    /// </summary>
    private uint GetNowCost()
    {
        if (raffleInfo.extract_free_times > 0)
        {
            return 0;
        }
        switch (raffleInfo.show_pos.Count)
        {
            case 0:
                return raffleInfo.cost_gold1;
            case 1:
                return raffleInfo.cost_gold2;
            default:
                return raffleInfo.cost_gold3;
        }
    }

    private string GetLootText(PBLootReward loot)
    {
        string text = string.Empty;
        for (int i = 0; i < loot.template_awards.Count; i++)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(loot.template_awards[i].template_id);
            if (item != null)
            {
                text += Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + Utility.GetStringFromUnicode(item.m_ItemName) + "[-]X" + loot.template_awards[i].num;
            }
        }
        for (int i = 0; i < loot.param_awards.Count; i++)
        {
            text += LanguageManager.Instance.GetTextById(((EParamAwardType)loot.param_awards[i].param_award_type).ToString()) + "X" + loot.param_awards[i].value;
        }
        return text;
    }

    private void OnClickPos(GameObject go)
    {
        if (raffleInfo == null || IsChanging)
        {
            return;
        }
        uint pos = (uint)go.GetComponent<UIButtonMessage>().data;
        if (raffleInfo.show_pos.Contains(pos))
        {
            return;
        }
        GSNetManager.Instance.SendCGGambleRaffleGoReq(pos);
    }

    private void OnClickRefresh(GameObject go)
    {
        if (IsRefreshing)
        {
            return;
        }
        IsRefreshing = true;
        IsChanging = true;
        GSNetManager.Instance.SendCGGambleRaffleRefreshReq();
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    public void OnRecvGambleRaffleInfo(GCGambleRaffleAck ack)
    {
        raffleInfo = ack;
        RefreshSpec();
    }

    /// <summary>
    /// The prize at index was found at the position drawn; a free draw is used up first.
    /// </summary>
    public void OnRecvGambleRaffleGoAck(GCGambleRaffleGoAck ack)
    {
        if (raffleInfo == null)
        {
            return;
        }
        raffleInfo.show_pos.Add(ack.show_pos);
        raffleInfo.index.Add(ack.index);
        if (raffleInfo.extract_free_times > 0)
        {
            raffleInfo.extract_free_times--;
        }
        RefreshSpec();
        GameSceneController.Instance.ShowRewards(raffleInfo.loots[(int)ack.index], string.Empty, false);
    }

    /// <summary>
    /// New prizes, all covered again.
    /// </summary>
    public void OnRecvGambleRaffleRefreshAck(GCGambleRaffleRefreshAck ack)
    {
        IsRefreshing = false;
        if (raffleInfo == null)
        {
            return;
        }
        raffleInfo.loots.Clear();
        raffleInfo.loots.AddRange(ack.loots);
        raffleInfo.show_pos.Clear();
        raffleInfo.index.Clear();
        raffleInfo.day_refresh_times++;
        RefreshSpec();
        IsChanging = false;
    }

    /// <summary>
    /// Lists the latest wins of the other players, one a line.
    /// </summary>
    public void OnRecvWorldGambleRaffleInfo(GCWorldGambleRaffleInfoAck ack)
    {
        worldInfos = ack.infos;
        string text = string.Empty;
        for (int i = 0; i < worldInfos.Count; i++)
        {
            text += Utility.GetStringFromUnicode(worldInfos[i].nick) + " " + GetLootText(worldInfos[i].loot) + "\n";
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("world"), text);
    }
}

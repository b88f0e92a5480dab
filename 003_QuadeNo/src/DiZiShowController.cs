using UnityEngine;
using data;

/// <summary>
/// Shows a warrior just recruited from its souls, or just raised a star: its name, picture and
/// quality. A click anywhere closes it.
/// </summary>
public class DiZiShowController : MonoBehaviour
{
    private SpriteLink spriteLink;
    private uint warriorId;
    private bool isUpgrade;
    private int star;

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    /// <summary>
    /// id: the warrior's template id; isUpgrade: a star was raised, else it was recruited; star:
    /// the stars to show, 0 for the warrior's own.
    /// </summary>
    public void SetInfo(uint id, bool isUpgrade, int star)
    {
        warriorId = id;
        this.isUpgrade = isUpgrade;
        this.star = star;
        ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
        if (item == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        // The title says which of the two happened.
        spriteLink.GetTransform("recruit").gameObject.SetActive(!this.isUpgrade);
        spriteLink.GetTransform("upgrade").gameObject.SetActive(this.isUpgrade);
        if (this.star > 0)
        {
            spriteLink.GetSpriteText("star").text = string.Empty + this.star;
        }
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}

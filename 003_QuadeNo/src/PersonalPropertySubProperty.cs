using UnityEngine;
using data;

/// <summary>
/// The property tab of the player's own page: name, level, title, icon (a custom icon waits for the
/// server's check), with the buttons that open the dialogs for a new name and a new icon.
/// </summary>
public class PersonalPropertySubProperty : IPanelBase
{
    private static PersonalPropertySubProperty instance;
    public static PersonalPropertySubProperty Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("changeNameBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChangeName";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("changeIconBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChangeIcon";

        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), HeroData.Instance.HeroName);
        spriteLink.GetSpriteText("level").text = string.Empty + HeroData.Instance.HeroLevel;
        // The title the role holds (the server grants it by level); none shows nothing.
        uint titleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_TITLE_ID);
        TitleTemplate title = titleId == 0 ? null : (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig).GetTitleById(titleId);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("title"), title == null ? string.Empty : LanguageManager.Instance.GetTextById(title.nameStrId));
        // A new icon shows "waiting for check" until the server takes it.
        spriteLink.GetTransform("checking").gameObject.SetActive(!string.IsNullOrEmpty(HeroData.Instance.HeroNotCheckedIcon));

        UISprite sprite = spriteLink.GetPackedSprite("icon");
        string url = HeroData.Instance.HeroIcon;
        if (!string.IsNullOrEmpty(url))
        {
            ImageManager.Instance.GetTexture(url, OnImageLoaded, sprite);
        }
    }

    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        UISprite iconSprite = (UISprite)obj;
        iconSprite.atlas = atlas;
        iconSprite.spriteName = spriteName;
    }

    private void OnClickChangeName(GameObject go)
    {
        GameObject nameModal = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_046XiuGaiNiCheng)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nameModal);
    }

    private void OnClickChangeIcon(GameObject go)
    {
        GameObject iconModal = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_047XiuGaiTouXiang)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, iconModal);
    }
}

using UnityEngine;
using data;

/// <summary>
/// The property tab of the player's own page: name, level, icon (a custom icon waits for the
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

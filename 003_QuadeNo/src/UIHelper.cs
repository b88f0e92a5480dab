using UnityEngine;
using data;

/// <summary>
/// Helpers that the screens share: placing objects under panels, filling sprites by quality or
/// reward type, wiring buttons, and going back to the login scene.
/// </summary>
public class UIHelper
{
    // Sprite names in the item atlas, by item quality value.
    private const string QUALITY_SPRITE = "Quality{0}";         // frame of the icon
    private const string QUALITY_BG_SPRITE = "QualityBG{0}";    // background under the icon
    private const string JIAYI_SPRITE = "JiaYi{0}";             // grade mark (jia, yi, bing, ding)

    // Sprite names of the reward and consumption marks, after the type.
    private const string REWARD_PARAM_SPRITE = "Reward_{0}";
    private const string CONSUME_SPRITE = "Consume_{0}";
    private const string CONSUME_BIG_SPRITE = "ConsumeBig_{0}";

    // Chances are given in parts of ten thousand.
    private const int RANDOM_BASE = 10000;

    /// <summary>
    /// Makes a copy of prefab under parent, at the parent's origin, and returns it.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return NGUITools.AddChild(parent, prefab);
    }

    /// <summary>
    /// Moves an existing object under parent, at the parent's origin, unrotated and unscaled.
    /// </summary>
    public static void AddGO2ExistPanel(GameObject parent, GameObject go)
    {
        NGUITools.AddGO2Parent(parent, go);
    }

    /// <summary>
    /// Makes a copy of the prefab at path; null when there is no such prefab.
    /// </summary>
    public static GameObject GetGOByResourceName(string path)
    {
        GameObject prefab = ResourceLoader.GetPrefab(path);
        if (prefab == null)
        {
            return null;
        }
        return Object.Instantiate(prefab) as GameObject;
    }

    /// <summary>
    /// Shows the sprite of that name from the atlas at atlasPath.
    /// </summary>
    public static void InitSprite(UISprite sprite, string atlasPath, string spriteName)
    {
        sprite.atlas = ResourceLoader.GetAtlas(atlasPath);
        sprite.spriteName = spriteName;
    }

    public static void SetQualitySpriteByQuality(UISprite sprite, uint quality)
    {
        sprite.spriteName = string.Format(QUALITY_SPRITE, quality);
    }

    public static void SetQualityBGByQuality(UISprite sprite, uint quality)
    {
        sprite.spriteName = string.Format(QUALITY_BG_SPRITE, quality);
    }

    public static void SetJiaYiBingDingByQuality(UISprite sprite, uint quality)
    {
        sprite.spriteName = string.Format(JIAYI_SPRITE, quality);
    }

    /// <summary>
    /// Shows the mark of a reward that is not an item (coins, diamonds, points).
    /// </summary>
    public static void InitRewardParamSprite(UISprite sprite, EParamAwardType type)
    {
        sprite.spriteName = string.Format(REWARD_PARAM_SPRITE, (int)type);
    }

    /// <summary>
    /// Shows the mark of what a price is paid in; big is the item-sized icon, else the small one
    /// beside a price.
    /// </summary>
    public static void InitConsumeSprite(UISprite sprite, EConsumptionParams type, bool big)
    {
        sprite.spriteName = string.Format(big ? CONSUME_BIG_SPRITE : CONSUME_SPRITE, (int)type);
    }

    /// <summary>
    /// Gives the named button of the link its text, and sends func with data to target when it is
    /// clicked.
    /// </summary>
    public static void InitButton(SpriteLink link, GameObject target, string btnName, string text, string func, object data)
    {
        UIButton btn = link.GetButton(btnName);
        UILabel label = btn.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.target = target;
        msg.functionName = func;
        msg.data = data;
        btn.data = data;
    }

    /// <summary>
    /// The player's coins.
    /// </summary>
    public static void SetCoinText(UILabel label)
    {
        label.text = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin).ToString();
    }

    /// <summary>
    /// True with a chance of ratio in ten thousand.
    /// </summary>
    public static bool RandomChecker(uint ratio)
    {
        return Random.Range(0, RANDOM_BASE) < ratio;
    }

    /// <summary>
    /// Leaves the game server and starts again at the login scene. The scene's net manager stops
    /// being the socket's handler first, so the close is not taken for a drop to reconnect from and
    /// its disconnect is dropped here; the login scene's manager takes the socket in its Awake.
    /// </summary>
    public static void LogOutHandleEvents()
    {
        CSocket.Instance.NetHandler = null;
        CSocket.Instance.Close(false);
        CSocket.Instance.Run();
        Application.LoadLevel(Consts.SCENE_LOGIN);
    }
}

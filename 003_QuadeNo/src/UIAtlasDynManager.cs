using UnityEngine;

/// <summary>
/// Makes the atlases that are filled while the game runs; each is an object of its own.
/// </summary>
public class UIAtlasDynManager : MonoBehaviour
{
    private static UIAtlasDynManager instance = null;
    public static UIAtlasDynManager Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("UIAtlasDynManager");
                instance = go.AddComponent<UIAtlasDynManager>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }

    /// <summary>
    /// A new empty atlas of textureSize pixels square, cut into slots of width x height. With
    /// dontDestroyOnLoad it lives on through scene loads, as the managers that fill it do.
    /// </summary>
    public UIAtlasDyn CreateDynamicAtlas(string name, UIAtlasDyn.EDynAtlasType type, TextureFormat format,
        int width, int height, int textureSize, bool dontDestroyOnLoad)
    {
        GameObject go = new GameObject(name);
        UIAtlasDyn atlas = go.AddComponent<UIAtlasDyn>();
        // Slots of one size (SpecifiedSize) are the only kind.
        atlas.Init(width, height, textureSize);
        if (dontDestroyOnLoad)
        {
            DontDestroyOnLoad(go);
        }
        return atlas;
    }
}

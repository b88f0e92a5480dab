/*
 * Loads icon textures from Resources and packs them into dynamic atlases that all icons share,
 * then points a UISprite at the atlas holding the icon. A lookup first searches the existing
 * atlases for a sprite with that name. On a miss, the texture is loaded, added to the first atlas
 * that accepts it, and unloaded again. When no atlas accepts it, a new one is created. The
 * singleton is created on first access and kept across scene loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IconDynAtlasManager : MonoBehaviour {
    private const int IMAGE_SIZE = 100;
    private const int ATLAS_DYN_TEX_SIZE = 512;
    private const string DYN_ATLAS_NAME = "Icon";

    /// <summary>
    /// Atlases in creation order. Both the lookup and the insert scan them from first to last, so
    /// earlier atlases fill first.
    /// </summary>
    private List<UIAtlasDyn> atlases = new List<UIAtlasDyn>();
    private static IconDynAtlasManager instance = null;
    /// <summary>
    /// Lazily builds a GameObject carrying this component. DontDestroyOnLoad keeps the atlases
    /// alive when scenes change.
    /// </summary>
    public static IconDynAtlasManager Instance {
        get {
            if (null == instance) {
                GameObject go = new GameObject("IconDynAtlasManager");
                instance = go.AddComponent<IconDynAtlasManager>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }

    void Awake() {
    }

    public void SetSprite(UISprite sprite, string iconPath, string iconName) {
        // This one concatenated string is both the Resources path and the sprite name inside the
        // atlas. For example "UI/Icons/" + "sword" gives "UI/Icons/sword" for loading, lookup and
        // spriteName alike.
        string imageName = iconPath + iconName;
        // 1 try get sprite from atlas
        UIAtlasDyn atlas = GetSpriteFromAtlases(imageName);
        if (atlas == null) {
            // 2 load from resources folder
            Texture2D texture = Resources.Load<Texture2D>(imageName);
            if (texture == null) {
                Debug.LogError("Image not found: " + imageName);
                return;
            }
            // 3 add texture to atlas
            atlas = AddTextureToAtlas(imageName, texture);
            if (atlas == null) {
                Debug.LogWarning("Add sprite failed");
                return;
            }
            // 4 Unload image resource to release memory
            Resources.UnloadAsset(texture);
        }
        // 5 return to caller
        if (atlas != null) {
            sprite.atlas = atlas;
            sprite.spriteName = imageName;
        }
    }

    private UIAtlasDyn GetSpriteFromAtlases(string name) {
        UIAtlasDyn atlas = null;
        for (int i=0; i<atlases.Count; i++) {
            atlas = atlases[i];
            if (atlas.GetSprite(name) != null) {
                return atlas;
            }
        }
        return null;
    }

    /// <summary>
    /// Offers the texture to each existing atlas in turn. Only when every atlas refuses is a fresh
    /// one created.
    /// </summary>
    private UIAtlasDyn AddTextureToAtlas(string name, Texture2D tex) {
        UIAtlasDyn atlas = null;
        for (int i=0; i<atlases.Count; i++) {
            atlas = atlases[i];
            if (atlas.AddSprite(name, tex)) {
                return atlas;
            }
        }
        // The name comes from the current count, so an empty list yields "Icon0" and the next new
        // atlas "Icon1".
        atlas = UIAtlasDynManager.Instance.CreateDynamicAtlas(DYN_ATLAS_NAME + atlases.Count, UIAtlasDyn.EDynAtlasType.SpecifiedSize, TextureFormat.ARGB32,
            IMAGE_SIZE, IMAGE_SIZE, ATLAS_DYN_TEX_SIZE, true);
        // The new atlas is appended before the add is tried, so it stays in the list even if
        // AddSprite then fails.
        atlases.Add(atlas);
        if (atlas.AddSprite(name, tex)) {
            return atlas;
        }
        return null;
    }
}

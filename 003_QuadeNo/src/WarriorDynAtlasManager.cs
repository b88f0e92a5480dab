using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts the warriors' portraits into atlases made while the game runs, loading each image from
/// the resources once; as IconDynAtlasManager does for the item icons, with larger images.
/// </summary>
public class WarriorDynAtlasManager : MonoBehaviour {
    private const int IMAGE_SIZE = 256;
    private const int ATLAS_DYN_TEX_SIZE = 1024;
    private const string DYN_ATLAS_NAME = "Warrior";

    private List<UIAtlasDyn> atlases = new List<UIAtlasDyn>();
    private static WarriorDynAtlasManager instance = null;
    public static WarriorDynAtlasManager Instance {
        get {
            if (null == instance) {
                GameObject go = new GameObject("WarriorDynAtlasManager");
                instance = go.AddComponent<WarriorDynAtlasManager>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }


    public void SetSprite(UISprite sprite, string atlasPath, string spriteName) {
        string imageName = atlasPath + spriteName;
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

    private UIAtlasDyn AddTextureToAtlas(string name, Texture2D tex) {
        UIAtlasDyn atlas = null;
        for (int i=0; i<atlases.Count; i++) {
            atlas = atlases[i];
            if (atlas.AddSprite(name, tex)) {
                return atlas;
            }
        }
        atlas = UIAtlasDynManager.Instance.CreateDynamicAtlas(DYN_ATLAS_NAME + atlases.Count, UIAtlasDyn.EDynAtlasType.SpecifiedSize, TextureFormat.ARGB32,
            IMAGE_SIZE, IMAGE_SIZE, ATLAS_DYN_TEX_SIZE, true);
        atlases.Add(atlas);
        if (atlas.AddSprite(name, tex)) {
            return atlas;
        }
        return null;
    }
}

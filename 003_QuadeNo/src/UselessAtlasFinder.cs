/*
 * Scans this object's UISprites, inactive ones included, every frame until one uses an atlas whose
 * GameObject name is in a fixed set, then logs that sprite's full hierarchy path as an error and
 * stops. Start fills the set before the first Update. The scan repeats each frame so sprites
 * created later are also checked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

// just for debug.
public class UselessAtlasFinder : MonoBehaviour
{
    private HashSet<string> uselessAtlases = new HashSet<string>();

    private void Start()
    {
        uselessAtlases.Add("01UI");
        uselessAtlases.Add("02UI");
        uselessAtlases.Add("03UI");
        uselessAtlases.Add("04UI");
        uselessAtlases.Add("05UI");
        uselessAtlases.Add("06UI");
        uselessAtlases.Add("07UI");
        uselessAtlases.Add("08UI");
        uselessAtlases.Add("DongHua");
        uselessAtlases.Add("DongHua02");
        uselessAtlases.Add("UI_MainMenu");
        uselessAtlases.Add("XuanRen");
        uselessAtlases.Add("03FB_Map");
        uselessAtlases.Add("UI_Loading");
        uselessAtlases.Add("Logoin");
        uselessAtlases.Add("Logoin02");
        uselessAtlases.Add("Logoin03");
        uselessAtlases.Add("005ZhanDou01");
    }

    /// <summary>
    /// Set after the first match. From then on Update returns at once, so only one sprite is ever
    /// reported.
    /// </summary>
    bool found = false;
    private void Update()
    {
        if (found) return;

        UISprite[] sprites = gameObject.GetComponentsInChildren<UISprite>(true);
        foreach (var sprite in sprites)
        {
            if (sprite.atlas != null && uselessAtlases.Contains(sprite.atlas.gameObject.name))
            {
                string hierarchy = string.Empty;
                for (var trans = sprite.transform; trans != null; trans = trans.parent)
                {
                    hierarchy = trans.name + "/" + hierarchy;
                }
                // Each step puts "name/" in front, so sprite C under A/B builds "A/B/C/", and this
                // cuts the trailing slash.
                hierarchy = hierarchy.Substring(0, hierarchy.Length - 1);
                var log = string.Format("Found useless atlas: spriteName: {0}, atlasName: {1}, gameObjectName: {2}", sprite.spriteName, sprite.atlas.gameObject.name,
                    hierarchy);
                Debug.LogError(log);
                found = true;
                break;
            }
        }
    }
}

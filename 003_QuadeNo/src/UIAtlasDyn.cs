using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An atlas filled while the game runs: its texture is cut into slots of one size, and each image
/// added takes the next free slot under its name. Made by UIAtlasDynManager.
/// </summary>
public class UIAtlasDyn : UIAtlas
{
    public enum EDynAtlasType
    {
        SpecifiedSize,      // every slot has the size given at creation
    }

    private int spriteWidth;
    private int spriteHeight;
    private Texture2D texture;
    // Where each sprite sits in the texture.
    private Dictionary<string, Rect> sprites = new Dictionary<string, Rect>();

    public void Init(int width, int height, int textureSize)
    {
        spriteWidth = width;
        spriteHeight = height;
        texture = new Texture2D(textureSize, textureSize);
    }

    /// <summary>
    /// The sprite's place in the texture; null when the atlas has no sprite of that name.
    /// </summary>
    public Rect? GetSprite(string name)
    {
        Rect rect;
        if (sprites.TryGetValue(name, out rect))
        {
            return rect;
        }
        return null;
    }

    /// <summary>
    /// Puts the image in the next free slot; false when the atlas is full.
    /// </summary>
    public bool AddSprite(string name, Texture2D tex)
    {
        if (sprites.ContainsKey(name))
        {
            return true;
        }
        int perLine = texture.width / spriteWidth;
        int lines = texture.height / spriteHeight;
        int slot = sprites.Count;
        if (slot >= perLine * lines)
        {
            return false;
        }
        sprites[name] = new Rect((slot % perLine) * spriteWidth, (slot / perLine) * spriteHeight, spriteWidth, spriteHeight);
        spriteNames.Add(name);
        return true;
    }
}

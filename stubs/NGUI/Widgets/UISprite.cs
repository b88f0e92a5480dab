// Stand-in for NGUI 3's UISprite: holds the atlas and sprite name, and finds that sprite's data in the atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	private UIAtlas mAtlas;
	private string mSpriteName;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { mAtlas = value; mChanged = true; }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; mChanged = true; }
	}

	public UISpriteData GetAtlasSprite()
	{
		if (mAtlas == null)
			return null;
		foreach (UISpriteData sp in mAtlas.spriteList)
		{
			if (sp.name == mSpriteName)
				return sp;
		}
		return null;
	}

	public override Material material
	{
		get { return mAtlas != null ? mAtlas.spriteMaterial : null; }
		set { }
	}
}

// Stand-in for NGUI 3's UISprite: holds the atlas and sprite name.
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

	public override Material material
	{
		get { return mAtlas != null ? mAtlas.spriteMaterial : null; }
		set { }
	}
}

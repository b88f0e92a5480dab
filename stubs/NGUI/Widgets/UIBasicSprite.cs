// Stand-in for NGUI 3's UIBasicSprite: the sprite draw type.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
	}

	private Type mType = Type.Simple;

	public virtual Type type
	{
		get { return mType; }
		set { mType = value; mChanged = true; }
	}
}

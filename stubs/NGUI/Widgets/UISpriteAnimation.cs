// Stand-in for NGUI 3's UISpriteAnimation as this project changed it (Reset to a frame): steps its sprite through the atlas sprites named namePrefix*.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public string namePrefix = string.Empty;
	public bool loop = true;

	private UISprite mSprite;
	private readonly List<string> mSpriteNames = new List<string>();
	private int mIndex = 0;
	private float mDelta = 0f;

	/// <summary>
	/// Number of frames of the animation.
	/// </summary>
	public int frames { get { RebuildSpriteList(); return mSpriteNames.Count; } }

	void Start()
	{
		RebuildSpriteList();
	}

	void Update()
	{
		if (mSpriteNames.Count < 2 || framesPerSecond <= 0)
			return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			if (mIndex + 1 >= mSpriteNames.Count)
			{
				if (!loop)
				{
					enabled = false;
					return;
				}
				mIndex = 0;
			}
			else
			{
				++mIndex;
			}
			mSprite.spriteName = mSpriteNames[mIndex];
		}
	}

	/// <summary>
	/// Shows the given frame and starts counting from it.
	/// </summary>
	public void Reset(int frame)
	{
		RebuildSpriteList();
		mDelta = 0f;
		if (frame < 0 || frame >= mSpriteNames.Count)
			return;
		mIndex = frame;
		mSprite.spriteName = mSpriteNames[mIndex];
	}

	private void RebuildSpriteList()
	{
		if (mSprite == null)
			mSprite = GetComponent<UISprite>();
		mSpriteNames.Clear();
		if (mSprite == null || mSprite.atlas == null)
			return;
		for (int i = 0; i < mSprite.atlas.spriteNames.Count; ++i)
		{
			string name = mSprite.atlas.spriteNames[i];
			if (string.IsNullOrEmpty(namePrefix) || name.StartsWith(namePrefix))
				mSpriteNames.Add(name);
		}
		mSpriteNames.Sort(System.StringComparer.Ordinal);
	}
}

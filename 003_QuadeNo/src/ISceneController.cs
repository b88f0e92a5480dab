using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the scene roots (login, role, game). Turns Unity's Awake/Start/OnDestroy into
/// OnAwake/OnStart/OnDestroyCallBack, keeps the scene's cameras with their anchors, and offers
/// the panel animations, the input block and the error prompt that the scenes and managers share.
/// </summary>
public abstract class ISceneController : MonoBehaviour
{
	public enum ANIM_TYPE
	{
		ANIM_NO_ANIM,
		ANIM_POSITION,
		ANIM_SCALE_LARGE,
		ANIM_SCALE_SMALL,
	}

	// the controller of the scene now loaded
	private static ISceneController instance;

	public static ISceneController Instance
	{
		get
		{
			return instance;
		}
	}

	// cameras of the scene, each with its anchors (set in the scene)
	public List<CameraAnchorInfo> AllCameras = new List<CameraAnchorInfo>();

	// distance between two stacked panels
	public float moveStep = 1000f;

	// time of the panel animations
	public float animTime = 0.3f;

	protected UIRoot mRoot;

	// full screen collider and text shown while waiting for the server
	private GameObject blockGO;
	private UILabel blockLabel;

	void Awake()
	{
		instance = this;
		OnAwake();
	}

	void Start()
	{
		OnStart();
	}

	void OnDestroy()
	{
		OnDestroyCallBack();
	}

	public virtual void OnAwake()
	{
	}

	protected virtual void OnStart()
	{
	}

	protected virtual void OnDestroyCallBack()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public abstract void ShowGO(int cameraLayer, int anchorLayer, GameObject go);

	public abstract void DestroyGO(int cameraLayer, int anchorLayer);

	// Screen area seen by one camera.
	public Rect GetScreenSizeOfCamera(int cameraIdx)
	{
		Rect viewport = AllCameras[cameraIdx].camera.cachedCamera.rect;
		return new Rect(0, 0, Screen.width * viewport.width, Screen.height * viewport.height);
	}

	// A collider of the screen's size, so the go swallows the clicks aimed below it.
	public void AddColliderToGO(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null)
		{
			box = go.AddComponent<BoxCollider>();
		}
		box.size = new Vector3(Screen.width, Screen.height, 1);
	}

	// Plays an animation on go; when it ends, callBack is sent to this scene controller with the
	// tween, whose data is receiver. ANIM_POSITION moves go to the height given in param.
	public void AttachAnim(ANIM_TYPE type, GameObject go, string callBack, GameObject receiver, object param = null)
	{
		UITweener tween = null;
		switch (type)
		{
		case ANIM_TYPE.ANIM_NO_ANIM:
			gameObject.SendMessage(callBack, SendMessageOptions.DontRequireReceiver);
			return;
		case ANIM_TYPE.ANIM_POSITION:
			TweenPosition tp = go.AddComponent<TweenPosition>();
			tp.from = go.transform.localPosition;
			tp.to = new Vector3(go.transform.localPosition.x, (float)param, go.transform.localPosition.z);
			tween = tp;
			break;
		case ANIM_TYPE.ANIM_SCALE_LARGE:
			TweenScale tl = go.AddComponent<TweenScale>();
			tl.from = Vector3.zero;
			tl.to = Vector3.one;
			tween = tl;
			break;
		case ANIM_TYPE.ANIM_SCALE_SMALL:
			TweenScale ts = go.AddComponent<TweenScale>();
			ts.from = Vector3.one;
			ts.to = Vector3.zero;
			tween = ts;
			break;
		}
		tween.duration = animTime;
		tween.eventReceiver = gameObject;
		tween.callWhenFinished = callBack;
		tween.data = receiver;
	}

	// Stops the animations still on go.
	public void RemoveTweens(GameObject go)
	{
		foreach (UITweener tween in go.GetComponents<UITweener>())
		{
			Destroy(tween);
		}
	}

	// Shows an error text on top of the scene; it goes away by itself.
	public void ShowErrorGO(string content, string title)
	{
		GameObject go = new GameObject("ErrorGO");
		go.transform.parent = transform;
		UILabel label = go.AddComponent<UILabel>();
		label.text = string.IsNullOrEmpty(title) ? content : title + "\n" + content;
		Debug.Log("Error shown: " + label.text);
		Destroy(go, 2f);
	}

	// Shows the text of a server error code; false when the code is unknown.
	public bool ShowError(uint errorCode)
	{
		ErrorBase errorBase = ConfigInstance.Instance().GetError(errorCode);
		if (errorBase == null)
		{
			return false;
		}
		ShowErrorGO(LanguageManager.Instance.GetTextById(errorBase.stringId), string.Empty);
		return true;
	}

	// Blocks the input with no text yet.
	public void ShowBlockWithoutAnim()
	{
		if (blockGO == null)
		{
			blockGO = new GameObject("Block");
			blockGO.transform.parent = transform;
			AddColliderToGO(blockGO);
			blockLabel = blockGO.AddComponent<UILabel>();
		}
		blockLabel.text = string.Empty;
	}

	// Blocks the input and shows the waiting text.
	public void ShowBlockContent(string text)
	{
		ShowBlockWithoutAnim();
		blockLabel.text = text;
	}

	public void HideBlock()
	{
		if (blockGO != null)
		{
			Destroy(blockGO);
		}
		blockGO = null;
		blockLabel = null;
	}

	// Puts go above everything, where the block is shown.
	public void ShowGOOnBlockAnchor(GameObject go)
	{
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
	}
}

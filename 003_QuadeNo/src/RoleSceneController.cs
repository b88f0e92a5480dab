/*
 * Drives the role scene after login. On start it reads the stored role list and branches three
 * ways: with more than one role it shows a picker, with exactly one it sends a choose-role request
 * at once, and with none it opens the create-role panel. Panels are prefabs that ShowGO parents
 * under one of three anchors of the scene's camera, and DestroyGO clears an anchor's children
 * before a new panel goes in. Clicks reach this controller through UIButtonMessage components that
 * name the target method as a string, so those strings must match the method names here. On the
 * create panel, nowSelectedIndex decides job and gender, useRandom decides whether the name is
 * regenerated, and roleAnim/charAnim hold the preview animation. The cut-scene methods chain from
 * Play1stCG to PlayPrefCG, whose enter button calls EnterGameScene, which loads the game scene
 * asynchronously.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoleSceneController : ISceneController
{
	/// <summary>
	/// Values index cameraInfo.allAnchors. ShowGO and DestroyGO map their int layer argument onto
	/// these three slots and ignore any other value.
	/// </summary>
	public enum ANCHOR_LAYER
	{
		UI_ANCHOR = 0,
		POP_ANCHOR = 1,
		FIGHT_ANCHOR = 2
	}

	/// <summary>
	/// RL_CAMERA (0) selects the camera entry cached in OnStart. ShowGO and DestroyGO accept a
	/// camera layer but only use that cached cameraInfo.
	/// </summary>
	public enum CAMERA_LAYER
	{
		RL_CAMERA = 0
	}

	/// <summary>
	/// Set in OnAwake and cleared in OnDestroyCallBack, so Instance returns null once this scene
	/// object is destroyed.
	/// </summary>
	private static RoleSceneController instance;

	/// <summary>
	/// Atlas that ShowJobSpriteByIndex reads the job text sprite from.
	/// </summary>
	private string IconAtlasPath = "Texture/UI/UI02";

	public static RoleSceneController Instance
	{
		get { return instance; }
	}

	private CameraAnchorInfo cameraInfo;

	/// <summary>
	/// Role id that OnClickConnent sends. ShowRoleList seeds it from the first row, and
	/// ChangeRoleID replaces it on each row click.
	/// </summary>
	private uint selectedRoleID;

    /// <summary>
    /// True while the name field holds a generated name. Submitting the field clears it, so
    /// choosing another portrait afterwards keeps the typed name instead of replacing it.
    /// </summary>
    private bool useRandom;

    private UILabel desc;

    private UIImageButton[] allRoles;
	
    /// <summary>
    /// GetTarget walks the keys in enumeration order as a ring of slots. When a tween ends exactly
    /// on a key, DealWhenFinished applies that key's value as the object's local scale.
    /// </summary>
    private Dictionary<Vector3, Vector3> PositionScale = new Dictionary<Vector3, Vector3>();

	private UIInput createName;

	private string nickName;

    private SpriteLink createLink;

	/// <summary>
	/// Either 1 or 2, computed as nowSelectedIndex % 2 + 1. GetRamdomName compares against it to
	/// decide whether a new name is needed.
	/// </summary>
	private uint gender;

    private bool isSetNameColor;

	/// <summary>
	/// uint.MaxValue stands for no preview shown yet, so the first ShowOneRoleAnimByIndex call
	/// resets the animation state for any index from 0 to 5.
	/// </summary>
	private uint lastIndex = uint.MaxValue;

    /// <summary>
    /// Index 0..5 of the chosen portrait. index / 2 + 1 gives the job (1..3) and index % 2 + 1 the
    /// gender. For example, index 3 gives job 2 and gender 2.
    /// </summary>
    private int nowSelectedIndex;

	/// <summary>
	/// Objects that OnClickChangeRole tweens around the slot ring.
	/// </summary>
	private List<GameObject> allRoleObjs = new List<GameObject>();

    private GameObject role;

    private Transform charAnchor;

    private BoneAnimationElvato2 charAnim;

    /// <summary>
    /// Preview animation object placed under charAnchor. It is destroyed and rebuilt on every
    /// ShowOneRoleAnimByIndex call.
    /// </summary>
    private GameObject roleAnim;

    public override void OnAwake()
    {
        instance = this;
    }

	/// <summary>
	/// Branches on the role count. More than one shows the list, exactly one is chosen immediately
	/// without any panel, and zero opens character creation.
	/// </summary>
	protected override void OnStart()
	{
		BlockManager.Instance().HideLoading();
		// Cached here because ShowGO and DestroyGO index its anchors, and the branches below call
		// them.
		cameraInfo = AllCameras[(int)CAMERA_LAYER.RL_CAMERA];
        
	    var TestValue = new ArrayList();
        TestValue.Add(960);
        TestValue.Add(640);

		List<protocol.PBLoginRoleListItemTransfer> tmpRoleList = StoredData.Instance().RoleList;
		if (tmpRoleList.Count > 1)
		{
			foreach (var r in tmpRoleList)
			{
				Debug.Log("roleid : " + r.role_id + 
					" gender : " + r.gender +
					" nick : " + r.nick + 
					" level : " + r.level +
					" icon : " + r.icon + 
					"Job : " + r.job);
			}
            ShowRoleList(tmpRoleList);
		} 
		else if (tmpRoleList.Count == 1)
		{
			foreach (var r in tmpRoleList)
			{
				Debug.Log("roleid : " + r.role_id + 
					" gender : " + r.gender +
					" nick : " + r.nick + 
					" level : " + r.level +
					" icon : " + r.icon);
			}

			Debug.Log("Choose role: " + tmpRoleList[0].role_id);
			// With a single role no panel is created; the request goes out immediately with that
			// role's id.
			RLSNetManaget.Instance.SendCGChooseRoleReq(tmpRoleList[0].role_id);
		}
		else
		{
			Debug.Log("no role in role list, should create");
            NativeInterface.UMengEvent_Wrapper("event_create_Animation");
			ShowCreateRole();
		}
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();

		instance = null;
	}

    /// <summary>
    /// Parents go under the anchor named by layer; cameraLayer is not read. An unknown layer leaves
    /// go where it is.
    /// </summary>
    public override void ShowGO(int cameraLayer, int layer, GameObject go)
    {
        switch (layer)
        {
            case (int)ANCHOR_LAYER.UI_ANCHOR:
                UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[(int)ANCHOR_LAYER.UI_ANCHOR].gameObject, go);
                break;
            case (int)ANCHOR_LAYER.POP_ANCHOR:
                UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[(int)ANCHOR_LAYER.POP_ANCHOR].gameObject, go);
                break;
            case (int)ANCHOR_LAYER.FIGHT_ANCHOR:
                UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[(int)ANCHOR_LAYER.FIGHT_ANCHOR].gameObject, go);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Destroys every child of the chosen anchor. Unity defers Destroy to the end of the frame, so
    /// childCount and GetChild(i) stay valid for the whole loop.
    /// </summary>
    public override void DestroyGO(int cameraLayer, int anchorLayer)
    {
        Transform oriTransform = null;

        switch (anchorLayer)
        {
            case (int)ANCHOR_LAYER.UI_ANCHOR:
                oriTransform = cameraInfo.allAnchors[(int)ANCHOR_LAYER.UI_ANCHOR].gameObject.transform;
                break;
            case (int)ANCHOR_LAYER.POP_ANCHOR:
                oriTransform = cameraInfo.allAnchors[(int)ANCHOR_LAYER.POP_ANCHOR].gameObject.transform;
                break;
            case (int)ANCHOR_LAYER.FIGHT_ANCHOR:
                oriTransform = cameraInfo.allAnchors[(int)ANCHOR_LAYER.FIGHT_ANCHOR].gameObject.transform;
                break;
            default:
                break;
        }

        if (oriTransform != null)
        {
            int childCount = oriTransform.childCount;
            for (int i = 0; i < (int)childCount; i++)
            {
                Transform p = oriTransform.GetChild(i);
                if (p != null)
                {
                    Destroy(p.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Builds one row per role under the scroll grid and selects the first row by default. OnStart
    /// only calls it with two or more roles, so GetChild(0) below has a row to read.
    /// </summary>
    public void ShowRoleList(List<protocol.PBLoginRoleListItemTransfer> roleList)
    {
        // Clears any earlier popup so this list is the only panel on the pop anchor.
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR);
        GameObject go = GameObject.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.RolePrefabPath + Consts.RL_02RoleList)) as GameObject;
        
        SpriteLink sprite = go.GetComponent<SpriteLink>();
        ScrollList scrollList = sprite.GetScroll("scrollList");
        
        var confBtn = sprite.GetButton("startGame").gameObject.AddComponent<UIButtonMessage>();
        confBtn.target = this.gameObject;
        // Clicking the start button calls OnClickConnent on this object by name.
        confBtn.functionName = "OnClickConnent";
        
        var closeBtn = sprite.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
        closeBtn.target = this.gameObject;
        closeBtn.functionName = "OnClickSelectRoleClose";
        int count = 0; // 控制神侍默认的显示
        foreach (var r in roleList)
        {
            GameObject oneRoleGo = NGUITools.AddChild(scrollList.grid.gameObject, LanguageManager.Instance.ResourceLoad(Consts.RolePrefabPath + Consts.RL_03OneRole) as GameObject);
            SpriteLink oneRoleSprite = oneRoleGo.GetComponent<SpriteLink>();
            
            LanguageManager.Instance.SetSpriteText(oneRoleSprite.GetSpriteText("name"), Utility.GetStringFromUnicode(r.nick));
            LanguageManager.Instance.SetSpriteText(oneRoleSprite.GetSpriteText("lv"), Utility.GetStringFromUnicode(r.level.ToString()));

            UISprite img = oneRoleSprite.GetPackedSprite("role");
            // The portrait comes from the role config chosen by job, gender and level.
            RoleBase roleConfig = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(r.job, r.gender, r.level));
            IconDynAtlasManager.Instance.SetSprite(img, roleConfig.chooseRoleAtlasPath, roleConfig.chooseRoleSpriteName);

            var btn = oneRoleGo.AddComponent<UIButtonMessage>();
            // The row keeps its role id as button data. ChangeRoleID reads it back and casts it to
            // uint.
            btn.data = r.role_id;
            btn.target = this.gameObject;
            btn.functionName = "ChangeRoleID";

            UIToggle toggle = oneRoleSprite.GetCheckBox("checkBox");
            // All rows share toggle group 1, so the checkboxes behave as radio buttons, with the
            // first row checked at start.
            toggle.group = 1;
            if (count == 0)
            {
                toggle.startsActive = true;
            }
            else
            {
                toggle.startsActive = false;
            }

            count++;
        }
        
        // Layout is recomputed once, after every row has been added.
        scrollList.panel.ResetPosition();
        scrollList.grid.Reposition();
        
        // 控制神侍默认的显示
        selectedRoleID = (uint)scrollList.grid.transform.GetChild(0).GetComponent<UIButtonMessage>().data;
        ShowGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR, go);
        // Runs the row-click handler for the first row as well. selectedRoleID already holds that
        // id, so the value does not change.
        ChangeRoleID(scrollList.grid.transform.GetChild(0).gameObject);
    }
        
    // 控制神侍默认的显示
    void ChangeRoleID(GameObject go)
    {
        // Called by name from a row's UIButtonMessage with the clicked row. It copies the row's
        // stored role id into selectedRoleID.
        if (selectedRoleID != (uint)go.GetComponent<UIButtonMessage>().data)
        {
            selectedRoleID = (uint)go.GetComponent<UIButtonMessage>().data;
        }
    }

    void OnClickConnent()
    {
        // Sends the role id selected last, which is the first row's id if no other row was
        // clicked.
        RLSNetManaget.Instance.SendCGChooseRoleReq(selectedRoleID);
    }

	void OnClickSelectRoleClose()
    {
        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// Wires the create panel: the name field, the create, close and random buttons, and six
    /// portrait buttons P1..P6. Each button's array index matches the nowSelectedIndex it stands
    /// for.
    /// </summary>
    private void ShowCreateRole()
    {
		GameObject go = GameObject.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.RolePrefabPath + Consts.RL_01CreateRole)) as GameObject;
		
		createLink = go.GetComponent<SpriteLink>();
        createName = createLink.GetTextField("name");
		// Submitting the name field marks the name as typed by hand.
		EventDelegate.Set(createName.onSubmit, OnManualInputName);

        UIButton createButton = createLink.GetButton("createBtn");
		var btn = createButton.gameObject.AddComponent<UIButtonMessage>();
        btn.target = this.gameObject;
        btn.functionName = "OnClickCreateRole";
        
        // Six portraits cover three jobs times two genders.
        allRoles = new UIImageButton[6];
        for (int i = 0; i < allRoles.Length; i++)
        {
            allRoles[i] = createLink.GetImageBtn("P" + (i + 1));
            btn = allRoles[i].gameObject.AddComponent<UIButtonMessage>();
			btn.target = this.gameObject;
			btn.functionName = "OnClickOneRole";
            if (i == 0)
            {
                // Shows the preview for index 0 while wiring, matching nowSelectedIndex's initial
                // value of 0.
                ShowOneRoleAnimByIndex(0);
            }
        }
		
		btn = createLink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
        btn.target = this.gameObject;
        btn.functionName = "OnClickCreateRoleClose";
        
		UIButton randomButton = createLink.GetButton("randomBtn");

		btn = randomButton.gameObject.AddComponent<UIButtonMessage>();
        btn.target = this.gameObject;
        btn.functionName = "OnClickRandom";

        desc = createLink.GetSpriteText("desc");

		// Starts with role0, the same text key OnClickOneRole uses for indexes 0 and 1.
		LanguageManager.Instance.SetSpriteTextWithStringId(desc, "role0");

		ShowGO(0, (int)ANCHOR_LAYER.POP_ANCHOR, go);

		// Fills in a generated name for the default gender. useRandom is then set, so later
		// portrait clicks keep regenerating the name until the player submits a typed one.
		GetRamdomName(false);
        useRandom = true;

        NativeInterface.UMengEvent_Wrapper("event_creatrole");
    }

    void OnManualInputName(object val)
    {
        this.useRandom = false;
    }

	/// <summary>
	/// Tweens each role object from where it stands to the slot indexValue steps further round the
	/// ring. When a tween ends, DealWhenFinished applies that slot's scale.
	/// </summary>
	void OnClickChangeRole(GameObject obj)
    {
        int indexValue = (int)obj.GetComponent<UIButtonMessage>().data;
		for (int i = 0; i < allRoleObjs.Count; i++)
		{
			TweenPosition tw = allRoleObjs[i].GetComponent<TweenPosition>();
			tw.from = allRoleObjs[i].transform.localPosition;
			tw.to = GetTarget(allRoleObjs[i].transform.localPosition, indexValue);
            tw.eventReceiver = this.gameObject;
            tw.callWhenFinished = "DealWhenFinished";
			tw.Play(true);
		}
    }

    /// <summary>
    /// Matches the finished position against each key using Unity's Vector3 ==, which compares
    /// within a small tolerance. A position that matches no key leaves the scale unchanged.
    /// </summary>
    void DealWhenFinished(UITweener tweener)
    {
        TweenPosition tween = (TweenPosition)tweener;
        foreach (var kv in PositionScale)
        {
            if (kv.Key == tween.transform.localPosition)
            {
                tween.gameObject.transform.localScale = kv.Value;
            }
        }
    }

	/// <summary>
	/// Finds the slot i matching position and returns slot (i + indexValue) mod count. C# % keeps
	/// the sign of the dividend, so a negative result is wrapped by adding count. With 5 slots, i =
	/// 1 and indexValue = -3 give -2, then (-2 + 5) % 5 = 3. A position that matches no key returns
	/// the zero vector.
	/// </summary>
	Vector3 GetTarget(Vector3 position, int indexValue)
    {
        List<Vector3> positions = new List<Vector3>(PositionScale.Keys);
		Vector3 tmpPos = new Vector3(0, 0, 0);
        for (int i = 0; i < positions.Count; i++)
        {
            if (position == positions[i])
            {
                int tmpPosition = (i + indexValue) % (positions.Count);
                if (tmpPosition >= 0)
                {
                    tmpPos = positions[tmpPosition];
                }
                else
                {
                    tmpPos = positions[(tmpPosition + positions.Count) % (positions.Count)];
                }
            }
        }
        return tmpPos;
    }

    /// <summary>
    /// With checkGender true, returns early when the current portrait's gender equals the stored
    /// one, so switching between portraits of the same gender keeps the name. Otherwise it
    /// recomputes gender (even index gives 1, odd gives 2) and writes a name for that gender into
    /// the field.
    /// </summary>
    private void GetRamdomName(bool checkGender)
    {
        if (checkGender ==true && (uint)gender == (uint)nowSelectedIndex % 2 +1)
            return;
        gender = (uint)(nowSelectedIndex % 2) + 1;
        string nick = ConfigInstance.Instance().GetName(gender);
        createName.value = nick;
    }

    /// <summary>
    /// Forces a new name even if the gender is unchanged, and marks the name as generated again.
    /// </summary>
    private void OnClickRandom()
    {
        GetRamdomName(false);
        this.useRandom = true;
    }


	/// <summary>
	/// Called by name from a portrait button with its object. The clicked portrait replays its
	/// tween, shows its hero child, hides its XinBie child and has its button disabled; every other
	/// portrait gets the reverse.
	/// </summary>
	public void OnClickOneRole(GameObject go)
	{
        // Removes any typewriter left from an earlier click before a new one is added for the new
        // description.
        if (desc.transform.GetComponent<TypewriterEffect>() != null)
	    {
            Destroy(desc.transform.GetComponent<TypewriterEffect>());
	    }

		for (int i = 0; i < allRoles.Length; i++)
		{
            if (allRoles[i].gameObject != go)
            {
                allRoles[i].transform.FindChild("Child/hero").gameObject.SetActive(false);
                allRoles[i].transform.FindChild("Child/XinBie").gameObject.SetActive(true);
                allRoles[i].enabled = true;
            }
            else
            {
                allRoles[i].transform.GetComponentInChildren<TweenPosition>().ResetToBeginning();
                allRoles[i].transform.GetComponentInChildren<TweenPosition>().Play();
                allRoles[i].transform.FindChild("Child/hero").gameObject.SetActive(true);
                allRoles[i].transform.FindChild("Child/XinBie").gameObject.SetActive(false);
                allRoles[i].enabled = false;

				// The steps below run only when the selection changes, so the preview restarts and
				// the name is regenerated only for a different portrait.
				if (nowSelectedIndex != i)
				{
					nowSelectedIndex = i;
                    if (this.useRandom)
					    GetRamdomName(true);

                    // role{i/2} maps portraits 0-1, 2-3 and 4-5 to role0, role1 and role2.
                    LanguageManager.Instance.SetSpriteTextWithStringId(desc, string.Format("role{0}", i / 2));
                    //至开始显示的方法
                    desc.transform.gameObject.AddComponent<TypewriterEffect>();
                    desc.transform.gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 100;
					ShowOneRoleAnimByIndex((uint)nowSelectedIndex);
				}
            }
		}
	}

    /// <summary>
    /// Returns 60 for even indexes and -60 for odd ones.
    /// </summary>
    private float GetDeltaValueByIndex(uint index)
    {
        float deltaX = 0;
        if (index % 2 == 0)
        {
            deltaX = 60;
        }
        else
        {
            deltaX = -60;
        }
        return deltaX;
    }

    /// <summary>
    /// The job, index / 2 + 1, is 1..3 for indexes 0..5 and picks one of the three sprite names. A
    /// larger index has no key, so the dictionary lookup throws KeyNotFoundException.
    /// </summary>
    private void ShowJobSpriteByIndex(uint index)
    {
        uint job = (index/2) + 1;

        //职业文字
        Dictionary<uint, string> Job = new Dictionary<uint, string>();
        Job.Add(1, "BD01");
        Job.Add(2, "CK01");
        Job.Add(3, "QZ01");
        

        UISprite lab = createLink.GetPackedSprite("job");
		UIHelper.InitSprite(lab, IconAtlasPath, Job[job]);
    }

	/// <summary>
	/// Replaces the preview. It destroys the old animation object and builds one for job index/2+1
	/// and gender index%2+1 at level 1. It then plays the skill clip once and schedules SetAnimIdle
	/// for when the clip ends.
	/// </summary>
	private void ShowOneRoleAnimByIndex(uint index)
    {
        if (roleAnim)
        {
            Destroy(roleAnim);
        }

		//清除之前的动作调用
		if (index != lastIndex)
		{
			SetAnimIdle();
			CancelInvoke();
		    lastIndex = index;
		}

        //弄第一个显示的角色动画
		RoleBase r = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId((index/2) + 1, (index%2) + 1, 1));

		if (r == null)
		{
			Debug.LogError("Roleconfig not got!");
			return;
		}
        // The animation id is the job digits followed by the gender digits as text. For example,
        // job 2 and gender 1 give 21.
        FightAnimaBase ge = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(r.m_Job.ToString() + r.m_Gender.ToString()));
        roleAnim = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(ge.m_PrefabPath);
        charAnim = roleAnim.GetComponent<BoneAnimationElvato2>();
        charAnchor = createLink.GetTransform("charAnchor");
        NGUITools.AddGO2Parent(charAnchor.gameObject, roleAnim);
        roleAnim.transform.localPosition = new Vector3(0f, 50f, -5f);
        roleAnim.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		SoundManager.Instance().PlaySound(ge.m_BorthClip);
        charAnim.Play(Consts.AnimName_04JueJi);
		charAnim.animation.GetClip(Consts.AnimName_04JueJi).wrapMode = WrapMode.Once;
		//计算XX时间后，改变动作为init
        float speed = charAnim.animation[Consts.AnimName_04JueJi].speed;
		// Clip length divided by playback speed gives real time: a 2 s clip at speed 2 lasts 1 s.
		float length = charAnim.animation.GetClip(Consts.AnimName_04JueJi).length/speed;
        Invoke("SetAnimIdle", length);
    }

    /// <summary>
    /// Switches to the looping idle clip, or does nothing if charAnim is gone.
    /// </summary>
    void SetAnimIdle()
    {
        if (charAnim)
        {
			charAnim.Play(Consts.AnimName_01DaiJi);
			charAnim.animation.GetClip(Consts.AnimName_01DaiJi).wrapMode = WrapMode.Loop;
        }
    }

    public void OnTextDone(string text)
    {
        Debug.Log(text);
    }

	/// <summary>
	/// Rejects an empty name, then any name containing a filtered substring, and otherwise sends
	/// the create request. The request uses the same gender (index%2+1) and job (index/2+1)
	/// formulas as the preview.
	/// </summary>
	public void OnClickCreateRole()
	{
		nickName = createName.text;
		if (string.IsNullOrEmpty(nickName))
		{
			Debug.LogWarning("Must input nick name first");
			return;
		}

		List<string> filter = ConfigInstance.Instance().GetAllNickNameFilter();
		foreach (var key in filter)
		{
			if (nickName.IndexOf(key) > -1)
			{
				ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.nickname.illegal"),string.Empty);
				return;
			}
		}

        RLSNetManaget.Instance.SendCGCreateRoleReq(Utility.GetCorrectName(nickName), (uint)(nowSelectedIndex) % 2 + 1, (uint)(nowSelectedIndex) / 2 + 1);
	}

	private void OnClickCreateRoleClose()
	{
        UIHelper.LogOutHandleEvents();
	}

    /// <summary>
    /// Sets music volume to 0 and replaces the UI anchor's contents with the Ani019_KaiChang_CG02
    /// prefab. Its enter button is routed to EnterGameScene.
    /// </summary>
    public void PlayPrefCG()
    {
        SoundManager.Instance().SetMusicVolume(0);
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR);

        GameObject go = GameObject.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.Ani019_KaiChang_CG02)) as GameObject;
        ShowGO((int)RoleSceneController.CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, go);

        SpriteLink sprite = go.GetComponent<SpriteLink>();
        UIButton closeBtn = sprite.GetButton("enter");
        UIButtonMessage confirm = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        confirm.functionName = "EnterGameScene";
        confirm.target = this.gameObject;
    }

    /// <summary>
    /// Clears both the UI and the pop anchor before the first cut-scene. Its enter button leads to
    /// PlayPrefCG, forming the chain CG01, then CG02, then the game scene.
    /// </summary>
    public void Play1stCG()
    {
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR);
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR);

        GameObject go = GameObject.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.Ani019_KaiChang_CG01)) as GameObject;
        ShowGO((int)RoleSceneController.CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, go);

        UIButtonMessage next = UIButtonMessage.AttachUIButtonMessageForGO(go.GetComponent<SpriteLink>().GetButton("enter").gameObject);
        next.functionName = "PlayPrefCG";
        next.target = this.gameObject;
    }

    public void FightEndFunc()
    {
        Play2ndCG();
    }

    /// <summary>
    /// Reached from FightEndFunc. It shows the Ani019_KaiChang_CG02 prefab on the UI anchor.
    /// </summary>
    void Play2ndCG()
    {
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR);

        GameObject go = GameObject.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.Ani019_KaiChang_CG02)) as GameObject;
        ShowGO((int)RoleSceneController.CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, go);
    }

    /// <summary>
    /// Shows the loading block first; the scene load then runs in a coroutine started on this
    /// object.
    /// </summary>
    public void EnterGameScene()
    {
        BlockManager.Instance().ShowLoading();

        StartCoroutine(AsyncLoadGameScene());
    }

    /// <summary>
    /// Keeps the load operation reachable after the coroutine has started it.
    /// </summary>
    AsyncOperation asyncOp;
    IEnumerator AsyncLoadGameScene()
    {
        asyncOp = Application.LoadLevelAsync(Consts.SCENE_GAME);
        yield return asyncOp;
    }
}

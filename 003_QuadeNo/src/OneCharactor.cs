using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// One warrior on the fight field: its animated model, the anchors that effects, numbers and
/// status marks hang on, its hp bar and its hp.
/// </summary>
public class OneCharactor : MonoBehaviour
{
	public enum CharactorAnim
	{
		Anim_Idle,
		Anim_Run,
		Anim_Attack,
		Anim_Use,
		Anim_Attacked,
		Anim_Dead,
	}

	public delegate void OnAnimEnd();

	// Clip names of the fight model that Consts does not name.
	private const string ANIM_ATTACK = "03GongJi";
	private const string ANIM_ATTACKED = "05ShouJi";

	public OneFighter belongToFighter;
	public uint templateId;
	// The place on the field that the warrior goes back to after each attack.
	public Vector3 pos;
	public bool isDead = false;

	public GameObject statusAnchorBack;
	public GameObject statusAnchorFront;
	public GameObject numAnchor;
	public GameObject effectAnchor;

	// Picture of the warrior shown with its great skills, the effect its plain attack makes on
	// the defender and the sound of being hit.
	public string imageAtlas = string.Empty;
	public string imageSpriteName = string.Empty;
	public GameObject attackedEffect;
	public string attackedClip;
	public uint warriorType;

	private BoneAnimationElvato2 charAnim;
	private GameObject hpBar;
	private UISlider hpSlider;
	private int nowHP;
	private int maxHP;
	private OnAnimEnd animEndDel;
	private bool backToIdleOnEnd;
	// Status id -> round it was put on in.
	private Dictionary<uint, uint> statusRounds = new Dictionary<uint, uint>();

	public int NowHP
	{
		get { return nowHP; }
		set
		{
			nowHP = value < 0 ? 0 : (value > maxHP ? maxHP : value);
			if (hpSlider != null)
				hpSlider.value = maxHP > 0 ? (float)nowHP / maxHP : 0f;
		}
	}

	/// <summary>
	/// Makes the warrior of one fighter slot: the model of its fight animation (an empty object
	/// when the warrior has none), the anchors and the hp bar.
	/// </summary>
	public static OneCharactor Create(PBFighter fighter, OneFighter belongTo)
	{
		FightAnimaBase fab = null;
		ItemBase item = ConfigInstance.Instance().GetItem(fighter.template_id);
		if (item != null)
		{
			WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			if (warrior != null)
				fab = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
		}

		GameObject go = null;
		if (fab != null)
			go = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fab.m_PrefabPath);
		if (go == null)
			go = new GameObject("Charactor" + fighter.template_id);

		OneCharactor oc = go.AddComponent<OneCharactor>();
		oc.belongToFighter = belongTo;
		oc.templateId = fighter.template_id;
		oc.charAnim = go.GetComponent<BoneAnimationElvato2>();
		oc.maxHP = (int)fighter.max_hp;
		oc.nowHP = (int)fighter.hp;
		if (fab != null)
		{
			oc.imageAtlas = fab.m_ImageAtlasPath;
			oc.imageSpriteName = fab.m_ImageSpriteName;
			oc.attackedEffect = ResourceLoader.GetPrefab(fab.m_AttackEffect);
			oc.attackedClip = fab.m_AttackedClip;
			oc.warriorType = fab.m_WarriorType;
		}

		oc.statusAnchorBack = oc.AddAnchor("statusBack");
		oc.statusAnchorFront = oc.AddAnchor("statusFront");
		oc.numAnchor = oc.AddAnchor("num");
		oc.effectAnchor = oc.AddAnchor("effect");
		oc.hpBar = oc.AddAnchor("hp");
		oc.hpSlider = oc.hpBar.AddComponent<UISlider>();
		oc.NowHP = oc.nowHP;
		oc.hpBar.SetActive(false);
		return oc;
	}

	private GameObject AddAnchor(string anchorName)
	{
		GameObject anchor = new GameObject(anchorName);
		anchor.transform.parent = transform;
		anchor.transform.localPosition = Vector3.zero;
		anchor.transform.localScale = Vector3.one;
		return anchor;
	}

	/// <summary>
	/// Plays one of the warrior's animations (a dead warrior stays down). endDel is called
	/// endTime seconds later; with backToIdle the warrior then goes back to its idle animation
	/// (not after a looping one).
	/// </summary>
	public void PlayAnim(CharactorAnim anim, bool loop, OnAnimEnd endDel = null, bool backToIdle = false, float endTime = 1f)
	{
		if (!isDead)
			PlayClip(GetAnimName(anim), loop);

		CancelInvoke();
		animEndDel = endDel;
		backToIdleOnEnd = backToIdle && !loop;
		if (animEndDel != null || backToIdleOnEnd)
			Invoke("OnAnimTimeUp", endTime);
	}

	private void OnAnimTimeUp()
	{
		OnAnimEnd del = animEndDel;
		animEndDel = null;
		if (backToIdleOnEnd)
		{
			backToIdleOnEnd = false;
			PlayAnim(CharactorAnim.Anim_Idle, true);
		}
		if (del != null)
			del();
	}

	private void PlayClip(string animName, bool loop)
	{
		if (charAnim == null)
			return;

		charAnim.CrossFade(animName);
		AnimationClip clip = charAnim.animation.GetClip(animName);
		if (clip != null)
			clip.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
	}

	private string GetAnimName(CharactorAnim anim)
	{
		switch (anim)
		{
		case CharactorAnim.Anim_Run:
			return Consts.AnimName_02PaoBu;
		case CharactorAnim.Anim_Attack:
			return ANIM_ATTACK;
		case CharactorAnim.Anim_Use:
			return Consts.AnimName_04JueJi;
		case CharactorAnim.Anim_Attacked:
			return ANIM_ATTACKED;
		case CharactorAnim.Anim_Dead:
			return Consts.AnimName_07SiWang;
		default:
			return Consts.AnimName_01DaiJi;
		}
	}

	/// <summary>
	/// A hit landed: a warrior whose hp is gone dies, hides its hp bar and stays down (the end
	/// of the hit animation is still called back).
	/// </summary>
	public void PlayBeAttacked()
	{
		if (isDead || nowHP > 0)
			return;

		PlayClip(GetAnimName(CharactorAnim.Anim_Dead), false);
		isDead = true;
		ShowHpSlider(false);
	}

	public void ShowHpSlider(bool show)
	{
		hpBar.SetActive(show && !isDead);
	}

	/// <summary>
	/// Shows a word (dodge "SB", critical "BJ", knocked back "GD", or none) with the hp change
	/// over the warrior for showTime seconds.
	/// </summary>
	public void ShowText(string type, int value, int showTime)
	{
		string text = type;
		if (value != 0 || string.IsNullOrEmpty(type))
			text += (value > 0 ? "+" : string.Empty) + value;

		GameObject go = new GameObject("text");
		go.transform.parent = numAnchor.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		UILabel label = go.AddComponent<UILabel>();
		label.text = text;
		HideDestroyGameObject hdgo = go.AddComponent<HideDestroyGameObject>();
		hdgo.hideTime = showTime;
	}

	/// <summary>
	/// Puts a status (a buff or a bane) on the warrior from the given round on.
	/// </summary>
	public void AttachStatuGO(uint status, uint round)
	{
		if (!statusRounds.ContainsKey(status))
		{
			GameObject go = new GameObject("status" + status);
			go.transform.parent = statusAnchorFront.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
		}
		statusRounds[status] = round;
	}
}

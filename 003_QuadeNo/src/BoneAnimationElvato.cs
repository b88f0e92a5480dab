/*
 * Builds a skinned mesh on wake-up from serialized vertex, UV, triangle and bind-pose data,
 * binding each run of four vertices to one named child bone, and plays clips loaded on first
 * request. Awake fills the name lookup before Play or CrossFade use it; a loaded clip stays on the
 * Animation component and is reused.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoneAnimationElvato : MonoBehaviour
{
	[SerializeField]
	public Vector3[] vertices;
	[SerializeField]
	public Vector2[] uv;
	[SerializeField]
	public int[] triangles;
	[SerializeField]
	public int boneCount;
	[SerializeField]
	public Matrix4x4[] bindPoses;
	
	[SerializeField]
	public List<string> boneNameList;
	[SerializeField]
	public Material material;

	[SerializeField]
	public string animationDataPath = string.Empty;

	[SerializeField]
	public List<ClipPath> clipPathes = new List<ClipPath> ();
	private Dictionary<string, ClipPath> clipPathDict = new Dictionary<string, ClipPath> ();

	static Dictionary<string, List<AnimGroup>> animGroups = new Dictionary<string, List<AnimGroup>> ();
	static List<string> groupAnimName = new List<string> ();
	 
	void Awake ()
	{
		foreach (ClipPath data in clipPathes) {
			// A repeated clip name keeps the later entry.
			clipPathDict [data.name] = data;
		}
		
		GenerateMeshAndRenderer ();
	}
	
	public void GenerateMeshAndRenderer ()
	{
		// Bones
		Transform[] bones = new Transform[boneNameList.Count];
		
		// 先提取所有骨骼
		for (int i = 0; i < boneNameList.Count; i++) {
			// Array order matters: mesh bone indices point into this array, so they follow
			// boneNameList order.
			bones [i] = transform.FindChild (boneNameList [i]);
		}
		
		// 绑骨
		BoneWeight[] weight = new BoneWeight[boneCount * 4];
		// Four consecutive vertices share one bone at full weight, skipping even indices: i = 2
		// gives vertices 8 to 11 on bone 5. Unity expects one weight per vertex, so vertices needs
		// boneCount * 4 entries.
		for (int i = 0; i < boneCount; i++) {
			weight [4 * i].boneIndex0 = 2 * i + 1;
			weight [4 * i].weight0 = 1;
			
			weight [4 * i + 1].boneIndex0 = 2 * i + 1;
			weight [4 * i + 1].weight0 = 1;
			
			weight [4 * i + 2].boneIndex0 = 2 * i + 1;
			weight [4 * i + 2].weight0 = 1;
			
			weight [4 * i + 3].boneIndex0 = 2 * i + 1;
			weight [4 * i + 3].weight0 = 1;
		}
		
		// An existing renderer is reused, so calling this again replaces its mesh.
		SkinnedMeshRenderer renderer = GetComponent<SkinnedMeshRenderer> ();
		if (renderer == null) {
			renderer = gameObject.AddComponent<SkinnedMeshRenderer> ();
		}
		
		// Mesh
		Mesh mesh = new Mesh ();
		mesh.Clear ();
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.boneWeights = weight;
		// Bind poses pair with renderer.bones by index, in the same order.
		mesh.bindposes = bindPoses;
		mesh.RecalculateNormals ();
		
		renderer.material = material;
		renderer.bones = bones;
		renderer.sharedMesh = mesh;
	}
	
	void Start ()
	{
	}
	
	public void Play (string animName)
	{
		// Both play paths load on demand and silently skip playback when loading fails.
		if (!LoadAnimIfNotExists (animName)) {
			return;
		}
		
		animation.Play (animName);
	}
	
	public void CrossFade (string animName)
	{
		if (!LoadAnimIfNotExists (animName)) {
			return;
		}
		
		animation.CrossFade (animName);
	}

#region Internal
	private bool LoadAnimIfNotExists (string animName)
	{
		if (!clipPathDict.ContainsKey (animName)) {
			Debug.LogError ("Anim not found: " + animName);
			return false;
		}
		
		// A clip already added under this name is not loaded again, keeping its speed.
		AnimationClip clip = animation.GetClip (animName);
		if (clip == null) {
			ClipPath clipPath = GetTrueClipPath (animName);
			Object o = ResourceLoader.LoadResourceByName(clipPath.path);
			if (o == null) {
				Debug.Log ("Load anim failed! Name: " + animName + ", Path: " + clipPath.path);
				return false;
			}
			
			clip = o as AnimationClip;
			
			animation.AddClip (clip, animName);
			// The clip's speed is the entry's playSpeed, which defaults to 30.
			animation [animName].speed = clipPath.playSpeed;
		}
		
		return true;
	}

	private ClipPath GetTrueClipPath (string animName)
	{
		// Names outside the static group list go straight to the entry from the inspector list.
		if (!groupAnimName.Contains (animName)) {
			return clipPathDict [animName];
		}
		// Groups are keyed by the first child's scale in static storage shared by every instance,
		// yet each path returns the same inspector entry.
		Vector3 groupScale = this.transform.GetChild (0).localScale;
		List<AnimGroup> groups = null;
		if (animGroups.ContainsKey (animName)) {
			groups = animGroups [animName];

			for (int i = 0; i < groups.Count; i++) {
				if (groups [i].groupScale == groupScale) {
					return groups [i].clipPath;
				}
			}
		} else {
			groups = new List<AnimGroup>();
			animGroups[animName] = groups;
		}

		AnimGroup animGroup = new AnimGroup ();
		animGroup.groupScale = groupScale;
		animGroup.clipPath = clipPathDict [animName];
		groups.Add (animGroup);
		return clipPathDict [animName];
	}

	/// <summary>
	/// Runs once before any instance, so the group name list is filled before GetTrueClipPath reads
	/// it.
	/// </summary>
	static BoneAnimationElvato()
	{
		groupAnimName.Add(Consts.AnimName_01DaiJi);//待机动作
		groupAnimName.Add(Consts.AnimName_02PaoBu);//跑步
		groupAnimName.Add(Consts.AnimName_07SiWang);//死亡
	}
	private class AnimGroup{
		public Vector3 groupScale;
		public ClipPath clipPath;
	}
#endregion

	[System.Serializable]
	public class ClipPath
	{
		public string name = "Name";
		public string path = "Path";
		public float playSpeed = 30.0f;
	}
}

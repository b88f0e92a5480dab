// Stand-in for the Unity player's scenes: scenes are engine content, so each one is its list of root components.
// A root is a GameObject named after its component class, found by name in the game's assembly; a class that
// is not in the build yet is skipped with a log line. A scene controller's root also carries what the scene
// sets on it before its Awake: its camera (UICamera) with one anchor per layer of its ANCHOR_LAYER; the map's
// root, its two cameras.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SceneTable
{
	public const string BootScene = "Boot";

	static readonly Dictionary<string, string[]> roots = new Dictionary<string, string[]>
	{
		{ BootScene, new[] { "Entrance" } },
		{ Consts.SCENE_LOGIN, new[] { "LoginSceneController", "LSNetManager" } },
		{ Consts.SCENE_ROLE, new[] { "RoleSceneController", "RLSNetManaget" } },
		{ Consts.SCENE_GAME, new[] { "GameSceneController", "GSNetManager", "MapController" } },
	};

	// Hands the table to the engine and loads the boot scene.
	public static void Boot()
	{
		PlayerLoop.Reset();
		PlayerLoop.SceneLoader = Load;
		PlayerLoop.LoadScene(BootScene);
	}

	public static void Load(string scene)
	{
		string[] names;
		if (!roots.TryGetValue(scene, out names))
		{
			Debug.LogError("Scene '" + scene + "' is not in the scene table");
			return;
		}
		foreach (string name in names)
		{
			Type type = typeof(Consts).Assembly.GetType(name);
			if (type == null)
			{
				Debug.Log("Scene " + scene + ": " + name + " is not in the build yet, skipped");
				continue;
			}
			GameObject root = new GameObject(name);
			root.SetActive(false);
			Component c = root.AddComponent(type);
			if (c is ISceneController)
				AddCamera((ISceneController)c, type.GetNestedType("ANCHOR_LAYER"));
			if (c is MapController)
				AddMapCameras((MapController)c);
			root.SetActive(true);
		}
	}

	// The town's cameras under the map's root: the one that follows the hero, and the one its touches are cast from.
	static void AddMapCameras(MapController map)
	{
		map.heroCamera = new GameObject("heroCamera").AddComponent<Camera>();
		map.heroCamera.gameObject.AddComponent<SmoothFollow>();
		map.heroCamera.transform.parent = map.transform;
		map.uiCamera = new GameObject("uiCamera").AddComponent<Camera>();
		map.uiCamera.transform.parent = map.transform;
	}

	// The scene's UI camera under the controller's root and its anchors under the camera, one per anchor layer.
	static void AddCamera(ISceneController controller, Type anchorLayers)
	{
		GameObject cam = new GameObject("Camera");
		cam.transform.parent = controller.transform;
		CameraAnchorInfo info = new CameraAnchorInfo();
		info.camera = cam.AddComponent<UICamera>();
		cam.AddComponent<Camera>();
		info.allAnchors = new UIAnchor[Enum.GetValues(anchorLayers).Length];
		for (int i = 0; i < info.allAnchors.Length; i++)
		{
			GameObject anchor = new GameObject("Anchor" + i);
			anchor.transform.parent = cam.transform;
			info.allAnchors[i] = anchor.AddComponent<UIAnchor>();
			info.allAnchors[i].uiCamera = cam.camera;
		}
		controller.AllCameras.Add(info);
	}
}

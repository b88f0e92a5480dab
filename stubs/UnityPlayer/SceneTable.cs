// Stand-in for the Unity player's scenes: scenes are engine content, so each one is its list of root components.
// A root is a GameObject named after its component class, found by name in the game's assembly; a class that
// is not in the build yet is skipped with a log line.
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
			new GameObject(name).AddComponent(type);
		}
	}
}

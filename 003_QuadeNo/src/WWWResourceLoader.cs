using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Login step: brings the asset packs listed in the U3dPack table up to date. A pack whose stored
/// version is older than the table's, or whose file is missing, is downloaded from the chosen
/// server's asset bundle address into the data folder. Then the login scene goes on; a failed
/// download sends the player back to the server choice.
/// </summary>
public class WWWResourceLoader : MonoBehaviour
{
	// PlayerPrefs key of a pack's downloaded version, followed by the pack name
	private const string PACK_VERSION_KEY = "u3dPackVersion.";

	private static WWWResourceLoader instance = null;

	public static WWWResourceLoader Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("WWWResourceLoader");
				instance = go.AddComponent<WWWResourceLoader>();
				DontDestroyOnLoad(go);
			}
			return instance;
		}
	}

	private WWW nowWWW = null;

	public void StartCheckU3dPack()
	{
		StartCoroutine(CheckU3dPack());
	}

	public void StopLoadResource()
	{
		StopAllCoroutines();
		if (nowWWW != null)
		{
			nowWWW.Dispose();
			nowWWW = null;
		}
	}

	IEnumerator CheckU3dPack()
	{
		U3dPackConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_U3dPack) as U3dPackConfig;
		Dictionary<string, U3dPack> packs = config.GetAllU3dPack();
		List<U3dPack> toLoad = new List<U3dPack>();
		if (packs != null)
		{
			foreach (U3dPack pack in packs.Values)
			{
				if (PlayerPrefs.GetInt(PACK_VERSION_KEY + pack.packName) < pack.version || !File.Exists(LocalPath(pack)))
				{
					toLoad.Add(pack);
				}
			}
		}

		string root = StoredData.Instance().GetValueByKey(Consts.Store_AssetBundleUrl);
		for (int i = 0; i < toLoad.Count; ++i)
		{
			U3dPack pack = toLoad[i];
			nowWWW = new WWW(root + PackPath(pack));
			yield return nowWWW;
			if (nowWWW.error != null)
			{
				Debug.LogError("Load u3d pack " + pack.packName + " failed: " + nowWWW.error);
				nowWWW = null;
				LoginSceneController.Instance.DealWithNowStateOnReset();
				yield break;
			}

			string local = LocalPath(pack);
			Directory.CreateDirectory(Path.GetDirectoryName(local));
			File.WriteAllBytes(local, nowWWW.bytes);
			PlayerPrefs.SetInt(PACK_VERSION_KEY + pack.packName, pack.version);
			nowWWW = null;
			LoginSceneController.Instance.ChangeProgress((float)(i + 1) / toLoad.Count);
		}

		LoginSceneController.Instance.SwitchState();
	}

	string PackPath(U3dPack pack)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return pack.androidPackFilePath;
		}
		return pack.iosPackFilePath;
	}

	string LocalPath(U3dPack pack)
	{
		return Utility.GetDataPath() + PackPath(pack);
	}
}

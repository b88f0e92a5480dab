using System.Collections;
using UnityEngine;

/// <summary>
/// First step of the login scene: reads the address of the server-list service from the setting
/// "ServerUrl" in Resources (once a run), then lets the login scene go on. ServerManager appends the query to
/// ServerUrl, so the setting ends in '?' or '&'.
/// </summary>
public class ServerUrlChecker : MonoBehaviour
{
	private const string SETTING_NAME = "ServerUrl";

	private static ServerUrlChecker instance = null;

	public static ServerUrlChecker Instance
	{
		get
		{
			return instance;
		}
	}

	public string ServerUrl
	{
		get;
		set;
	}

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public void StartCheckUrl()
	{
		StartCoroutine(CheckUrl());
	}

	// Runs from the next frame on, after the login scene has put up its block for this step.
	IEnumerator CheckUrl()
	{
		yield return null;

		// The checker lives across scene loads: a later login keeps the address found before.
		if (string.IsNullOrEmpty(ServerUrl))
		{
			TextAsset setting = Resources.Load(SETTING_NAME) as TextAsset;
			if (setting == null || string.IsNullOrEmpty(setting.text.Trim()))
			{
				Debug.LogError("Server url setting not found: " + SETTING_NAME);
				yield break;
			}
			ServerUrl = setting.text.Trim();
		}
		Debug.Log("Server url: " + ServerUrl);

		if (LoginSceneController.Instance != null)
		{
			LoginSceneController.Instance.SwitchState();
		}
	}
}

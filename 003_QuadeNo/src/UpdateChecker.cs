using System.Collections;
using UnityEngine;

/// <summary>
/// Login step: asks the server-list service for the client version now released. When this
/// client is another version, a dialog sends the player to the download address and the login
/// stops here; otherwise the login scene goes on. An unreachable service does not stop the login:
/// the server list that follows has its own retry.
/// </summary>
public class UpdateChecker : MonoBehaviour
{
	private static UpdateChecker instance = null;

	public static UpdateChecker Instance
	{
		get
		{
			return instance;
		}
	}

	private string updateUrl = string.Empty;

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

	public void StartCheckUpdate()
	{
		StartCoroutine(CheckUpdate());
	}

	IEnumerator CheckUpdate()
	{
		string url = ServerUrlChecker.Instance.ServerUrl + "api=clientVersion&clientType=" + (int)Consts.CLIENTTYPE;
		WWW www = new WWW(url);
		yield return www;

		if (www.error == null)
		{
			IDictionary ret = MiniJSON.jsonDecode(www.text.Trim()) as IDictionary;
			if (ret != null && (string)ret["ErrCode"] == "0" && ret["version"].ToString() != NowVersion())
			{
				Debug.LogWarning("Client version " + NowVersion() + " is not " + ret["version"]);
				updateUrl = ret["url"].ToString();
				NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.update.title"), LanguageManager.Instance.GetTextById("static.update.content"), NativeInterface.DIALOG_TYPE_OK, gameObject.name, "OpenUpdateUrl", string.Empty, string.Empty);
				yield break;
			}
		}
		else
		{
			Debug.LogWarning("Check update failed: " + www.error);
		}

		if (LoginSceneController.Instance != null)
		{
			LoginSceneController.Instance.SwitchState();
		}
	}

	string NowVersion()
	{
		if (Application.isEditor)
		{
			return Consts.CURRENT_VERSION;
		}
		return NativeInterface.GetNowVersion_Wrapper();
	}

	// Called back by name from the update dialog.
	void OpenUpdateUrl()
	{
		NativeInterface.OpenURL_Wrapper(updateUrl);
	}
}

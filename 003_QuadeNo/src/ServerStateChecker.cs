using System.Collections;
using UnityEngine;

/// <summary>
/// Login step after a server is chosen: asks the server-list service whether that server is open.
/// An open server lets the login scene go on; a server under maintenance shows its notice and
/// puts the login back to its first step. An unreachable service does not stop the login:
/// connecting to the server tells the rest.
/// </summary>
public class ServerStateChecker : MonoBehaviour
{
	private static ServerStateChecker instance = null;

	public static ServerStateChecker Instance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public void StartCheckServerState()
	{
		StartCoroutine(CheckServerState());
	}

	IEnumerator CheckServerState()
	{
		string url = ServerUrlChecker.Instance.ServerUrl + "api=serverState&serverID=" + StoredData.Instance().NowServerId;
		WWW www = new WWW(url);
		yield return www;

		if (www.error == null)
		{
			IDictionary ret = MiniJSON.jsonDecode(www.text.Trim()) as IDictionary;
			if (ret != null && (string)ret["ErrCode"] == "0" && int.Parse(ret["state"].ToString()) != 0)
			{
				Debug.LogWarning("Server " + StoredData.Instance().NowServerId + " is closed.");
				ISceneController.Instance.ShowErrorGO(ret["notice"].ToString(), string.Empty);
				LoginSceneController.Instance.ResetStateToInitState();
				LoginSceneController.Instance.DealWithNowStateOnReset();
				yield break;
			}
		}
		else
		{
			Debug.LogWarning("Check server state failed: " + www.error);
		}

		if (LoginSceneController.Instance != null)
		{
			LoginSceneController.Instance.SwitchState();
		}
	}
}

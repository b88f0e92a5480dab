/*
 * Fetches the list of game servers over HTTP, stores it as DistrictSetting entries and selects the
 * one to connect to. GetServerList builds the request URL, blocks the UI and starts a coroutine. A
 * good reply is parsed into serverList and its raw text cached in a file; a failed request or
 * parse falls back on that file, and without the file a retry dialog appears. LoadServerByConfig
 * rebuilds serverList, unblocks the UI and tells the login scene to move on. ConnectOneServer sets
 * nowIndex, which the ServerIP, ServerPort and ClientConfigUrl getters read, copies that entry's
 * URLs into StoredData and updates the server ids saved in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

/// <summary>
/// One server entry. index is its position in serverList at load time, the same position
/// ConnectOneServer takes.
/// </summary>
public class DistrictSetting
{
	public int index;
    public string serverName;
    public string clientConfigUrl;
    public string webAuthenUrl;		// 平台登录地址
    public string uploadImageUrl;	// 玩家照片地址
    public string createOrderUrl;   // 创建订单地址
    public string payOrderUrl;		// 支付地址
    public string feedbackUrl;		// 反馈地址
    public string assetBundleUrl;   // assetBundle下载地址
    public string voiceUrl;         // 语音地址
    public ServerType serverType;
    public bool recommended;		// 是否显示新区标志
    public uint serverID;			// 区ID
    public string serverIP;			// 要连接的服务器IP
    public int serverPort;			// 要连接的服务器端口
}

/// <summary>
/// Lazily created singleton. Instance() builds a persistent object on first use, Awake also
/// registers instance, and OnDestroy clears it so the next call builds a new one.
/// </summary>
public class ServerManager : MonoBehaviour
{
	private bool gotServerList = false;
	private int getServerListTimes = 0;
    private WWW wwwReq;
    /// <summary>
    /// Holds DistrictSetting objects. The public setter can swap in a whole list, and the nowIndex
    /// getters read whatever list is current.
    /// </summary>
    private System.Collections.ArrayList serverList = new System.Collections.ArrayList();
    public System.Collections.ArrayList ServerList
    {
        get { return serverList; }
        set { serverList = value; }
    }

	private static ServerManager instance = null;

	public static ServerManager Instance()
	{
		if (null == instance)
        {
            GameObject managerObj = new GameObject("ServerManager");
            instance = managerObj.AddComponent<ServerManager>();
            // Keeps the manager alive across scene loads.
            DontDestroyOnLoad(managerObj);
        }
		return instance;
	}

	public static void Dereference()
	{
		instance = null;
	}

    void Awake()
    {
		instance = this;
    }

	void OnDestroy()
	{
		Dereference();
	}

    /// <summary>
    /// Position in serverList chosen by ConnectOneServer. The getters below return an empty string,
    /// 0 or null when it is at or past the end of the list, for example while the list is still
    /// empty.
    /// </summary>
    int nowIndex = 0;
	public string ServerIP
	{
		get 
        {
            if (this.serverList.Count <= nowIndex)
            {
                return string.Empty;
            }
            return (this.serverList[nowIndex] as DistrictSetting).serverIP; 
        }
	}
	
	public int ServerPort
	{
		get
		{
            if (this.serverList.Count <= nowIndex)
			{
				return 0;
			}
            return (this.serverList[nowIndex] as DistrictSetting).serverPort; 
        }
    }
	
	public string ClientConfigUrl
	{
		get
		{
            if (this.serverList.Count <= nowIndex)
			{
				return string.Empty;
			}

            return (this.serverList[nowIndex] as DistrictSetting).clientConfigUrl;
        }
    }

    public DistrictSetting NowServerInfo
    {
        get
        {
            if (this.serverList.Count <= nowIndex)
            {
                return null;
            }
            return this.serverList[nowIndex] as DistrictSetting;
        }
    }
	
	/// <summary>
	/// Any request still held is disposed before a new one is made, so a retry from the failure
	/// dialog replaces the earlier request.
	/// </summary>
	public void GetServerList()
	{
		string url = ServerUrlChecker.Instance.ServerUrl + "api=serverList&clientType=" + (int)Consts.CLIENTTYPE + "&clientVersion=" + 14;
		Debug.Log(url);

        if (this.wwwReq != null)
        {
            this.wwwReq.Dispose();
		}
        this.wwwReq = new WWW(url);

		// The cache path is fixed, so each successful load overwrites the previous copy.
		string path = Utility.GetDataPath() + Consts.ConfigPath + Consts.ServerFile;

        StartCoroutine(WaitForRequestServerList(wwwReq, path));
	    
		// The block stays up until LoadServerByConfig has parsed a full list.
		BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("static.loadingServerList"), false);//加载服务器列表...
    }

    /// <summary>
    /// Waits for the reply, then checks it. An HTML page or an ErrCode other than "0" shows the
    /// failure dialog and leaves the cache untouched. A transport error falls back on the cached
    /// file when one exists.
    /// </summary>
    IEnumerator WaitForRequestServerList(WWW www, string file)
    {
        yield return www;

		try
		{
			if (www.error == null)
			{
				// A reply containing <html> is handled as a failure, not parsed as JSON.
				if (www.text.IndexOf("<html>") != -1)
				{
					Debug.LogWarning("Load server list recv html. WWW Text: " + www.text);
					ShowFailure();
					yield break;
				}
				
				var ret = (System.Collections.IDictionary)MiniJSON.jsonDecode(www.text.Trim());
				if ((string)ret["ErrCode"] != "0")
				{
					Debug.LogError("Load server list error occurred." + www.text);
					ShowFailure();
					yield break;
				}
				
				// The file is written only after the list has loaded: an entry that fails to load
				// throws first, so the catch below falls back on the last list saved.
				LoadServerListFromText(www.text);
				WriteIntoFile(www.text, file);
			}
			else
			{
				Debug.LogError("Get server list failed. " + www.error);
				if (!File.Exists(file))
				{
					ShowFailure();
					yield break;	
				}
				LoadServerListFromFile(file);	
			}
		}
		catch (Exception e)
		{
			// Any exception thrown while handling the reply ends here, including one from a
			// missing key in an entry. The cached file is loaded if it exists, otherwise the
			// failure dialog appears.
			Debug.LogError("Load serverlist error: " + e.ToString());
			if (!File.Exists(file))
			{
				ShowFailure();
			}
			else
			{
				LoadServerListFromFile(file);	
			}
		}
    }

    /// <summary>
    /// Shows a native dialog and passes this object's name and GetServerList as the callback
    /// target, which is how confirming leads back to a new request.
    /// </summary>
    void ShowFailure()
    {
        Debug.LogError("Load server list failed!");
        NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.serverListError"), LanguageManager.Instance.GetTextById("static.serverListErrorTip"), 0, this.gameObject.name, "GetServerList", string.Empty, string.Empty);//获取服务器列表失败,确认重试//服务器列表加载失败
    }
    
	

    /// <summary>
    /// FileMode.Create truncates any existing file, so the seek to the end lands at 0 and the file
    /// ends up holding only this text plus a newline.
    /// </summary>
    void WriteIntoFile(string text, string file)
    {
		if (!Directory.Exists(Utility.GetDataPath() + Consts.ConfigPath))
		{
			Directory.CreateDirectory(Utility.GetDataPath() + Consts.ConfigPath);
		}
        FileStream fs = new FileStream(file, FileMode.Create);
        StreamWriter sw = new StreamWriter(fs);
        sw.BaseStream.Seek(0, SeekOrigin.End);
        sw.WriteLine(text);
        sw.Close();
        fs.Close();
    }

    void LoadServerListFromFile(string file)
    {
		LoadServerByConfig(file, QuadeNo.ConfigLoadType.Load_File);
	}

	void LoadServerListFromText(string text)
	{
		LoadServerByConfig(text, QuadeNo.ConfigLoadType.Load_Text);
    }

    /// <summary>
    /// Returns null when the file does not exist; otherwise returns the whole file contents.
    /// </summary>
    string LoadStringFromFile(string fileName)
    {
        FileInfo fi = null;
        StreamReader reader = null;
        string jsonStr = string.Empty;

        fi = new FileInfo(fileName);
        if (fi != null && fi.Exists)
        {
            reader = fi.OpenText();
        }

        if (reader == null)
        {
            return null;
        }

        jsonStr = reader.ReadToEnd();

        return jsonStr;
    }

	/// <summary>
	/// str is a file path for Load_File and the JSON text itself for Load_Text. A decode error is
	/// logged and leaves jsonDict null. That case, like a missing or non-array serverList, shows
	/// the failure dialog and keeps the current list.
	/// </summary>
	public void LoadServerByConfig(string str, QuadeNo.ConfigLoadType loadType)
	{
        System.Collections.IDictionary jsonDict = null;
        try
        {
			if (loadType == QuadeNo.ConfigLoadType.Load_File)
			{
           	    string jsonStr = LoadStringFromFile(str);
            	jsonDict = (System.Collections.IDictionary)MiniJSON.jsonDecode(jsonStr);
			}
			else
			{
				jsonDict = (System.Collections.IDictionary)MiniJSON.jsonDecode(str);
			}
        }
        catch (Exception e)
        {
            Debug.LogError("Json decode error! Exception: " + e.ToString());
        }
        
        System.Collections.ArrayList dataList = null;

		if (jsonDict != null && jsonDict.Contains("serverList"))
		{
			dataList = jsonDict["serverList"] as System.Collections.ArrayList;
		}
		else
		{
			this.ShowFailure();
			return;
		}

		if (dataList == null)
		{
            this.ShowFailure();
            return;
        }

        // Each load replaces the list, as the indexes are positions in it. A missing key throws
        // here and is not caught by this method.
        serverList.Clear();
        for (int i = 0; i < dataList.Count; i++)
        {
            System.Collections.IDictionary oneDistrictSetting = dataList[i] as System.Collections.IDictionary;

            DistrictSetting oneDistrictSettingInfo = new DistrictSetting();
			oneDistrictSettingInfo.index = i;
			oneDistrictSettingInfo.serverName = Utility.GetStringFromUnicode(oneDistrictSetting["name"].ToString());
            oneDistrictSettingInfo.clientConfigUrl = oneDistrictSetting["clientConfigUrl"].ToString();
            oneDistrictSettingInfo.webAuthenUrl = oneDistrictSetting["webAuthenUrl"].ToString();
            oneDistrictSettingInfo.uploadImageUrl = oneDistrictSetting["uploadImageUrl"].ToString();
            oneDistrictSettingInfo.createOrderUrl = oneDistrictSetting["createOrderUrl"].ToString();
            oneDistrictSettingInfo.payOrderUrl = oneDistrictSetting["payOrderUrl"].ToString();
            oneDistrictSettingInfo.feedbackUrl = oneDistrictSetting["feedbackUrl"].ToString();
            oneDistrictSettingInfo.assetBundleUrl = oneDistrictSetting["assetBundleUrl"].ToString();
            // The JSON key is clientVoiceUrl, not voiceUrl.
            oneDistrictSettingInfo.voiceUrl = oneDistrictSetting["clientVoiceUrl"].ToString();
            oneDistrictSettingInfo.serverType = (ServerType)int.Parse(oneDistrictSetting["serverType"].ToString());
            // Any nonzero value counts as recommended; for example, 2 gives true.
            oneDistrictSettingInfo.recommended = int.Parse(oneDistrictSetting["recommended"].ToString()) == 0 ? false : true;
            oneDistrictSettingInfo.serverIP = oneDistrictSetting["serverIP"].ToString();
            oneDistrictSettingInfo.serverPort = int.Parse(oneDistrictSetting["serverPort"].ToString());
            oneDistrictSettingInfo.serverID = uint.Parse(oneDistrictSetting["serverID"].ToString());
            serverList.Add(oneDistrictSettingInfo);
        }

        // Reached only after every entry has parsed. On any failure above, the block stays up.
        BlockManager.Instance().Unblock();
        if (LoginSceneController.Instance != null)
        {
            LoginSceneController.Instance.SwitchState();
        }
    }

	/// <summary>
	/// Linear search that returns the first entry with this id, or null if none matches.
	/// </summary>
	public DistrictSetting GetDistrictSettingById(uint Id)
    {
        foreach (DistrictSetting it in this.serverList)
        {
            if (it.serverID == Id)
            {
                return it;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first entry flagged recommended, else the first entry, else null when the list
    /// is empty.
    /// </summary>
    public DistrictSetting GetRecommendedDistrictSetting()
    {
        foreach (DistrictSetting it in this.serverList)
        {
            if (it.recommended)
            {
                return it;
            }
        }
        if (this.serverList.Count > 0)
        {
            return this.serverList[0] as DistrictSetting;
        }
        return null;
    }

    /// <summary>
    /// These keep their last values across calls. When PlayerPrefs holds no saved id, the previous
    /// value, initially 0, is used for the match.
    /// </summary>
    uint lastLoginID = 0;
	uint frontLastLoginID=0;
	/// <summary>
	/// Parses the saved lastLoginID and returns the matching entry, or
	/// GetRecommendedDistrictSetting's result when nothing matches.
	/// </summary>
	public DistrictSetting GetLastLoginDistrictSetting()
    {
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("lastLoginID")))
        {
            lastLoginID = uint.Parse(PlayerPrefs.GetString("lastLoginID"));
        }

        for (int i = 0; i < serverList.Count; i++)
        {
            if (lastLoginID == ((serverList[i]) as DistrictSetting).serverID)
            {
                return (serverList[i]) as DistrictSetting;
            }
        }
        return GetRecommendedDistrictSetting();
	} 
	
	/// <summary>
	/// Same lookup for the server used before the last one, but returns null instead of a fallback
	/// when nothing matches.
	/// </summary>
	public DistrictSetting GetFrontLastLoginDistrictSetting()
    {
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("frontLoginID")))
		{
			frontLastLoginID=uint.Parse(PlayerPrefs.GetString("frontLoginID"));
		}
		for(int i=0;i<serverList.Count;i++)
		{
			if(frontLastLoginID==((serverList[i]) as DistrictSetting).serverID )
			{
				return (serverList[i]) as DistrictSetting;
			}
		}
		return null;	
	}
	
    /// <summary>
    /// Selects the entry by position, records its id and URLs in StoredData, and points
    /// ConfigInstance at its client config URL.
    /// </summary>
    public void ConnectOneServer(int index)
    { 
        nowIndex = index;
		if (this.serverList.Count <= nowIndex)
        {
            Debug.LogError("Wrong district index: " + nowIndex);
            return;
        }
        DistrictSetting setting = this.serverList[nowIndex] as DistrictSetting;

        StoredData.Instance().NowServerId = setting.serverID;

        StoredData.Instance().StoreKeyValue(Consts.Store_ClientConfigUrl, setting.clientConfigUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_WebAuthenUrl, setting.webAuthenUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_UploadImageUrl, setting.uploadImageUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_CreateOrderUrl, setting.createOrderUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_PayOrderUrl, setting.payOrderUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_FeedbackUrl, setting.feedbackUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_AssetBundleUrl, setting.assetBundleUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_VoiceUrl, setting.voiceUrl);

        ConfigInstance.ClientConfigUrl = setting.clientConfigUrl;

		// Moves the old lastLoginID into frontLoginID only when a different server is chosen. For
		// example, with last 3 and front 1, choosing 5 gives front 3 and last 5, while choosing 3
		// again leaves both unchanged.
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("lastLoginID")) && (setting.serverID != uint.Parse(PlayerPrefs.GetString("lastLoginID"))))
		{
			PlayerPrefs.SetString("frontLoginID", PlayerPrefs.GetString("lastLoginID"));
		}
              
		PlayerPrefs.SetString("lastLoginID", ((uint)(setting.serverID)).ToString());
    }
}

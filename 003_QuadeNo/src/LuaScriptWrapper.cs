/*
 * Fetches, unpacks and runs a Lua formula script, then exposes it for numeric calculations.
 * CheckLuaScriptZip asks the server for a script version and url and compares them with the
 * version in PlayerPrefs. It then loads the unpacked script, copies the zip bundled in resources,
 * or downloads the zip. Both the copy and the download end in OnCopyScriptZipFileEnd, which unzips
 * into the data path, saves the version and calls LoadScript. LoadScript runs formula.lua and
 * keeps a registry reference to its CalcWithFormula function, which the CalcWithFormula overloads
 * call. A failure in the version request or the download shows a dialog whose OK button restarts
 * the check.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using UniLua;

public class LuaScriptWrapper : MonoBehaviour
{
    private static LuaScriptWrapper instance = null;
    /// <summary>
    /// Created lazily, and only while playing; outside play mode this returns null if no instance
    /// exists.
    /// </summary>
    public static LuaScriptWrapper Instance
	{
        get { 
			if ((null == instance) && Application.isPlaying) { 
				GameObject obj = new GameObject("LuaScriptWrapper");  
				instance = obj.AddComponent<LuaScriptWrapper>();
                DontDestroyOnLoad(obj);
            }
            return instance; 
		}
    }
	
	private const string LUA_SCRIPT_ZIP_VERSION = "luaScriptZipVersion";
    private WWW wwwReq = null;
	private string scriptZipUrl = string.Empty;
	/// <summary>
	/// The version written to PlayerPrefs after an unzip succeeds. It is set before a copy or
	/// download starts.
	/// </summary>
	private int shouldStoreVersion = 0;
	private const string SCRIPT_FOLDER_NAME = "script";
    private const string SCRIPT_ZIP_FILE_NAME = "script.";
	private ILuaState Lua;
	/// <summary>
	/// Registry reference to the script's CalcWithFormula function, set by LoadScript and used by
	/// both CalcWithFormula overloads.
	/// </summary>
	private int FormulaRef;
	private string LuaScriptFile = "formula.lua";
	
	public void CheckLuaScriptZip()
	{
		string url = ServerManager.Instance().NowServerInfo.clientConfigUrl;
        // The parameter is appended as is, so clientConfigUrl must already end where a query
        // parameter can follow.
        string req = url + "api=scriptVersion";
        wwwReq = new WWW(req);
			
		StartCoroutine(WaitForRequestLuaScriptVersion(wwwReq));
	}
	
	IEnumerator WaitForRequestLuaScriptVersion(WWW www)
	{
		yield return www;

        // check for errors
		
		if(www == null)
		{
			yield break;
		}
		
        if (www.error == null)
        {
			// A reply containing <html> is treated as a failure page rather than JSON.
			if(www.text.IndexOf("<html>") != -1)
			{
				UnityEngine.Debug.LogWarning("Check Lua script recv html. WWW Text: " + www.text);
				ShowLoadScriptFailure();
				yield break;
			}
			
			try
			{
				// The reply must decode to a JSON object whose ErrCode is the string "0" and which
				// holds version and url. Otherwise, or if anything below throws, the failure
				// dialog is shown.
				System.Collections.IDictionary ret = (System.Collections.IDictionary)MiniJSON.jsonDecode(www.text.Trim());
				if((string)ret["ErrCode"] != "0")
				{
					UnityEngine.Debug.LogError("Check lua version error occurred." + www.text);
					ShowLoadScriptFailure();
					yield break;
				}
				
				if(!ret.Contains("version"))
				{
					UnityEngine.Debug.LogError("lua version not got!" + www.text);
					ShowLoadScriptFailure();
					yield break;
				}
				
				if(!ret.Contains("url"))
				{
					UnityEngine.Debug.LogError("lua url not got!" + www.text);
					ShowLoadScriptFailure();
					yield break;
				}
				
				int netVer = int.Parse(ret["version"].ToString());
				scriptZipUrl = ret["url"].ToString();
				
				// -1 means no version has been stored yet.
				int storeVer = PlayerPrefs.GetInt(LUA_SCRIPT_ZIP_VERSION, -1);
				
				// 25 is the number in the bundled zip's name and is stored after that zip is
				// unpacked. Examples: nothing stored and netVer 30 downloads and will store 30.
				// Stored 30 with netVer 30 loads the unpacked script if its folder exists. Stored
				// 26 with netVer 30 downloads. netVer 20 with stored 25 loads what is there; with
				// stored 10 it copies the bundled zip.
				if (-1 == storeVer)
				{
					if (25 >= netVer)
					{
						shouldStoreVersion = 25;
						ConstructScriptFromLocal();
					}
					else
					{
						shouldStoreVersion = netVer;
						ConstructScriptFromNet(scriptZipUrl);//need download zip from url
					}
				}
				else if(25 == netVer)
				{
					if(storeVer >= 25)
					{
						if(CheckScriptExists())
						{
							LoadScript();
						}
						else
						{
							shouldStoreVersion = netVer;
							ConstructScriptFromLocal();
						}
					}
					else
					{
						shouldStoreVersion = 25;
						ConstructScriptFromLocal();
					}
				}
				else if(25 > netVer)
				{
					if(storeVer >= 25)
					{
						if(CheckScriptExists())
						{
							LoadScript();
						}
						else
						{
							shouldStoreVersion = 25;
							ConstructScriptFromLocal();
						}
					}
					else
					{
						shouldStoreVersion = 25;
						ConstructScriptFromLocal();
					}
				}
				else if(25 < netVer)
				{
					if(storeVer >= netVer)
					{
						if(CheckScriptExists())
						{
							LoadScript();
						}
						else
						{
							shouldStoreVersion = netVer;
							ConstructScriptFromNet(scriptZipUrl);//need download zip from url
						}
					}
					else
					{
						shouldStoreVersion = netVer;
						ConstructScriptFromNet(scriptZipUrl);
					}
				}
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogError("Got www text:" + www.text + ". Exception accurred: " + e);
				ShowLoadScriptFailure();
				yield break;
			}
		}
		else
		{
			if(null != www)
			{
				UnityEngine.Debug.LogWarning("WWW request version failed");
				ShowLoadScriptFailure();
			}	
		}
	}
	
	private bool CheckScriptExists()
	{
		// Only the folder's existence is checked, not the files inside it.
		string scriptPath = Utility.GetDataPath() + LuaFile.LUA_ROOT_FOLDER;
		if(!Directory.Exists(scriptPath))
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Always sets 25 as the version to store, replacing any value the caller set. The copy runs as
	/// a coroutine, and its callback does the unzip.
	/// </summary>
	private void ConstructScriptFromLocal()
	{
		shouldStoreVersion = 25;
		string scriptZipFile = SCRIPT_ZIP_FILE_NAME + 25 + ".zip";
		StartCoroutine(Utility.CopyFileFromResourceToDocument(scriptZipFile, scriptZipFile,
            new Utility.OnCopyFileEndDelegate(OnCopyScriptZipFileEnd)));
	}
	
	/// <summary>
	/// Unzips the 25-named zip, whether it came from resources or from WaitForDownloadScriptZip.
	/// The version is saved only after a successful unzip, so a failed unzip leaves the old stored
	/// version in place for the next check.
	/// </summary>
	private void OnCopyScriptZipFileEnd(bool bSuccess)
	{
		if (bSuccess)
		{
			string dataPath = Utility.GetDataPath();
			string zipFile = Utility.GetDataPath() + SCRIPT_ZIP_FILE_NAME + 25 + ".zip";
			string errMsg = string.Empty;
			bool ret = ZipFileUtils.UnZipFile(zipFile, dataPath, ref errMsg);
			if (!ret)
			{
				UnityEngine.Debug.LogError("UnZip file failed, err: " + errMsg);
				ShowLoadScriptFailure();
			}
            else
			{
				UnityEngine.Debug.Log("UnZip file successfully! dir: " + dataPath);

				// save version
				PlayerPrefs.SetInt(LUA_SCRIPT_ZIP_VERSION, shouldStoreVersion);
				// loadscript
				LoadScript();
			}
		}
		else
		{
			UnityEngine.Debug.LogError("Copy script.zip failed!");
			// If the copy from resources fails, the zip is downloaded from the url the version
			// reply gave instead.
			ConstructScriptFromNet(scriptZipUrl);
		}
	}
	
	private void ConstructScriptFromNet(string url)
	{
		StartCoroutine(WaitForDownloadScriptZip(url));
	}
	
	/// <summary>
	/// The download is saved under the same script.25.zip name, so OnCopyScriptZipFileEnd finds it;
	/// the version saved is the shouldStoreVersion the caller set, such as netVer.
	/// </summary>
	IEnumerator WaitForDownloadScriptZip(string url)
	{
        LoginSceneController.Instance.SetProgressText(LanguageManager.Instance.GetTextById("serverConfig.static.loadingScriptZip"));
		
		wwwReq = new WWW(url);		
        yield return wwwReq;
		
		string scriptZipPath = Utility.GetDataPath() + SCRIPT_ZIP_FILE_NAME + 25 + ".zip";
		
		if (wwwReq.error == null)
		{
			File.WriteAllBytes(scriptZipPath, wwwReq.bytes);
			if(null != wwwReq)
			{
				wwwReq.Dispose();
				wwwReq = null;
			}
			
			OnCopyScriptZipFileEnd(true);
		}
		else
		{
			UnityEngine.Debug.LogWarning("Get file: " + wwwReq.url + ". WWW Error: " + wwwReq.error);
			if(null != wwwReq)
			{
				wwwReq.Dispose();
				wwwReq = null;
			}
			
			ShowLoadScriptFailure();
		}
	}
	
	 /// <summary>
	 /// Each call creates a new Lua state. formula.lua must return a table with a CalcWithFormula
	 /// function; StoreMethod pins that function in the registry and the table is then popped. The
	 /// early returns show the failure dialog and stop. An exception, including a missing function,
	 /// is only logged, and SwitchState still runs.
	 /// </summary>
	 private void LoadScript() 
	 {
		try 
		{
			Lua = LuaAPI.NewState();
			Lua.L_OpenLibs();
			
			ThreadStatus status = Lua.L_DoFile(LuaScriptFile);
			if(((int)ThreadStatus.LUA_OK) != ((int)status))
			{
				UnityEngine.Debug.LogError("Do file failed, status: " + status);
				ShowLoadScriptFailure();
				return;
			}
			
            if (!Lua.IsTable(-1)) 
			{
                UnityEngine.Debug.LogError("framework main's return value is not a table");
                ShowLoadScriptFailure();
                return;
            }
			
            FormulaRef = StoreMethod("CalcWithFormula");
			
            Lua.Pop(1);
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("Exception occurred: " + e);
		}
		
        LoginSceneController.Instance.SwitchState();
	}
	
	#region Calculate With Lua
	/// <summary>
	/// Returns an empty dictionary when no script is loaded, the call fails or the result is not a
	/// table. Stack trace from an empty stack: the function goes to 1 and errfunc is 1; inserting
	/// Traceback puts it at 1 and moves the function to 2; name at 3 and table at 4 are the two
	/// arguments. After PCall the result is at 2, and removing the handler leaves it at 1.
	/// </summary>
	public Dictionary<string, float> CalcWithFormula(string funcName, Dictionary<string, float> p)
	{
		Dictionary<string, float> result = new Dictionary<string, float>();

		try
		{
			if(Lua == null)
			{
				return result;
			}
			
	        int oldTop = Lua.GetTop();
			Lua.RawGetI(LuaDefs.LUA_REGISTRYINDEX, FormulaRef);
			
			// push error handler
	        int errfunc = Lua.GetTop();
	        Lua.PushCSharpFunction(Traceback);
	        Lua.Insert(errfunc);
			
	        // push function name
	        Lua.PushString(funcName);
			
			Lua.NewTable();
			foreach(KeyValuePair<string, float> val in p)
			{
				Lua.PushNumber(val.Value);
				Lua.SetField(-2, val.Key);
			}
	
	        ThreadStatus status = Lua.PCall(2, 1, errfunc);
			
			// print error if call failed
			if (status != ThreadStatus.LUA_OK) 
			{
				UnityEngine.Debug.LogError("Call function failed: "+status);
				Lua.SetTop(oldTop);
				return result;
			}
			
			Lua.Remove(errfunc);
			
			if (!Lua.IsTable(-1))
			{
				UnityEngine.Debug.LogError("framework main's return value is not a table");
				Lua.SetTop(oldTop);
				return result;
			}

		    int tIndex = Lua.GetTop();
		    Lua.PushNil();
		    // Next needs the previous key on top: each pass pops the value and the key together
		    // after reading them, and the loop ends when the table has no entries left.
		    while (Lua.Next(tIndex))
		    {
				float val = (float)Lua.ToNumber(-1);
		        string key = Lua.L_ToString(-2);
				result[key] = val;
		        Lua.Pop(2);
		    }
	
			Lua.Pop(1);
			Lua.SetTop(oldTop);
		}
		catch(Exception e)
		{
	       	UnityEngine.Debug.LogError("Exception occurred: "+e);
			return result;
		}
		
		return result;
	}
	
	/// <summary>
	/// Uses the same stack steps as the float overload. The int cast truncates each result toward
	/// zero, so 3.7 becomes 3.
	/// </summary>
	public Dictionary<string, int> CalcWithFormula(string funcName, Dictionary<string, int> p)
	{
		Dictionary<string, int> result = new Dictionary<string, int>();
		
		try
		{
			if(Lua == null)
			{
				return result;
			}
			
	        int oldTop = Lua.GetTop();
			Lua.RawGetI(LuaDefs.LUA_REGISTRYINDEX, FormulaRef);
			
			// push error handler
	        int errfunc = Lua.GetTop();
	        Lua.PushCSharpFunction(Traceback);
	        Lua.Insert(errfunc);
			
	        // push function name
	        Lua.PushString(funcName);
			
			Lua.NewTable();
			foreach(KeyValuePair<string, int> val in p)
			{
				Lua.PushNumber(val.Value);
				Lua.SetField(-2, val.Key);
			}
	
	        ThreadStatus status = Lua.PCall(2, 1, errfunc);
			
			// print error if call failed
			if (status != ThreadStatus.LUA_OK) 
			{
				UnityEngine.Debug.LogError("Call function failed: "+status);
				Lua.SetTop(oldTop);
				return result;
			}
			
			Lua.Remove(errfunc);
			
			if (!Lua.IsTable(-1))
			{
				UnityEngine.Debug.LogError("framework main's return value is not a table");
				Lua.SetTop(oldTop);
				return result;
			}
			
			int tIndex = Lua.GetTop();
			Lua.PushNil();
			while (Lua.Next(tIndex))
			{
				int val = (int)Lua.ToNumber(-1);
				string key = Lua.L_ToString(-2);
				result[key] = val;
				Lua.Pop(2);
			}
	
			Lua.Pop(1);
			Lua.SetTop(oldTop);
		}
		catch(Exception e)
		{
	       	UnityEngine.Debug.LogError("Exception occurred: "+e);
			return result;
		}
		
		return result;
	}

    /// <summary>
    /// A missing key or a value of zero or below gives 0; other values are truncated, so 12.9
    /// becomes 12. Through decimal, a value beyond uint's range throws OverflowException instead of
    /// wrapping.
    /// </summary>
    public uint CalcUIntValWithFormula(string funcName, Dictionary<string, float> p, string resultStr)
    {
        Dictionary<string, float> retDic = Instance.CalcWithFormula(funcName, p);

        uint retVal = 0;
        if (retDic.ContainsKey(resultStr) && retDic[resultStr] > 0)
        {
            retVal = (uint)(decimal)retDic[resultStr];
        }

        return retVal;
    }

    /// <summary>
    /// A missing key or a negative result gives 0; the decimal cast leaves an int value unchanged.
    /// </summary>
    public uint CalcUIntValWithFormula(string funcName, Dictionary<string, int> p, string resultStr)
    {
        Dictionary<string, int> retDic = Instance.CalcWithFormula(funcName, p);

        int val = 0;
        if (retDic.ContainsKey(resultStr))
        {
            val = (int)(decimal)retDic[resultStr];
        }

        if(val < 0)
        {
            val = 0;
        }

        uint retVal = (uint)val;
        return retVal;
    }

    public int CalcIntValWithFormula(string funcName, Dictionary<string, int> p, string resultStr)
    {
        Dictionary<string, int> retDic = Instance.CalcWithFormula(funcName, p);

        int retVal = 0;
        if (retDic.ContainsKey(resultStr))
        {
            retVal = (int)(decimal)retDic[resultStr];
        }
        return retVal;
    }
	
	/// <summary>
	/// Expects the script's table on top of the stack. L_Ref pops the function and returns its
	/// registry key, leaving the table for LoadScript to pop. A non-function throws, and LoadScript
	/// catches the exception.
	/// </summary>
	private int StoreMethod(string name) 
	{
        Lua.GetField(-1, name);

        if (!Lua.IsFunction(-1))
            throw new Exception(string.Format("method {0} not found!", name));
		
        return Lua.L_Ref(LuaDefs.LUA_REGISTRYINDEX);
    }
	#endregion
	
	#region Loader
	/// <summary>
	/// Calls a registry function with numArgs arguments already pushed, inserting Traceback below
	/// the function as CalcWithFormula does, and logs the error message on failure.
	/// </summary>
	private void CallMethod(int funcRef, int numArgs, int numResults) 
	{
        Lua.RawGetI(LuaDefs.LUA_REGISTRYINDEX, funcRef);
        int errfunc = Lua.GetTop();
        Lua.PushCSharpFunction(Traceback);
        Lua.Insert(errfunc);

        ThreadStatus status = Lua.PCall(numArgs, numResults, errfunc);

        if (status != ThreadStatus.LUA_OK) 
        {
            UnityEngine.Debug.LogError( Lua.ToString(-1) );
        }

        Lua.Remove(errfunc);
	}

    /// <summary>
    /// Error handler for PCall. A string error becomes message plus traceback. A non-string error
    /// uses its __tostring metamethod if present, otherwise a fixed text. Returning 1 makes the top
    /// value the error PCall reports.
    /// </summary>
    private static int Traceback(ILuaState lua) 
	{
        string msg = lua.ToString(1);
        if (msg != null)
            lua.L_Traceback(lua, msg, 1);
        else if (!lua.IsNoneOrNil(1) && !lua.L_CallMeta(1, "__tostring"))
            lua.PushString("(no error message)");
        return 1;
    }
    #endregion
	
	/// <summary>
	/// The dialog's answer comes back by GameObject name to OnSelectLoadScriptDialogBtn.
	/// </summary>
	private void ShowLoadScriptFailure()
	{
		NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("loadScript.errorTitle"),
			LanguageManager.Instance.GetTextById("loadScript.errorTip"), 1,
	        gameObject.name, "OnSelectLoadScriptDialogBtn", 
	        NativeInterface.BTN_OK, NativeInterface.BTN_CANCEL);
	}

    /// <summary>
    /// OK restarts from the version request; any other button resets the login scene state.
    /// </summary>
    private void OnSelectLoadScriptDialogBtn(string btn)
    {
        if (btn == NativeInterface.BTN_OK)
        {
            CheckLuaScriptZip();
        }
        else
        {
			if(null != LoginSceneController.Instance)
			{
            	LoginSceneController.Instance.ResetState();
			}
        }
    }
}

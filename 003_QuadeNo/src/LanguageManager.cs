/*
 * Loads localized string tables from Resources and serves text for the current language. The
 * language index is an XML asset whose child elements each name a language, its tab-separated text
 * file and a device language. Each table is read into a dictionary of string id to text. Awake
 * picks the current language from Consts.Language and loads everything. Extra lines can be merged
 * into the current table at runtime. Resource loading can prefer a language-suffixed asset.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Mono.Xml;

/// <summary>
/// One language entry from the XML index, together with its loaded id-to-text table.
/// </summary>
public class LanguageSetting {
	public string lang;
	public string file;
	public string deviceLang;
	public Dictionary<string, string> stringIds = new Dictionary<string, string>();
}

public class LanguageManager : MonoBehaviour {
    private static LanguageManager instance = null;

	public Dictionary<string, LanguageSetting> langs = new Dictionary<string, LanguageSetting>();	// key为配置文件中language中声明的Name

	/// <summary>
	/// Placeholder until Awake replaces it with Consts.Language.
	/// </summary>
	private string currentLang = "ch";
	public string CurrentLan { 
		get {
			return currentLang;
		}
	}

	/// <summary>
	/// Falls back to "ch_lang" when the current language was not loaded from the index.
	/// </summary>
	public string CurrentLangFileName {
		get {
			if (!langs.ContainsKey(CurrentLan)) {
				return "ch_lang";
			}
			return langs[CurrentLan].file;
		}
	}

    public static LanguageManager Instance {
        get {
			if (null == instance) {
				GameObject go = new GameObject("LanguageManager");
				instance = go.AddComponent<LanguageManager>();
				DontDestroyOnLoad(go);
			}
            return instance;
        }
    }

	/// <summary>
	/// Unity calls Awake during AddComponent on an active object, so the tables are loaded before
	/// Instance first returns.
	/// </summary>
	public void Awake() {
		string languageFileName = "language";
		currentLang = Consts.Language;
		LoadLanguage(languageFileName);
	}

	/// <summary>
	/// Each child of the root element becomes one language. A repeated name attribute overwrites
	/// the earlier entry, and its table is loaded again.
	/// </summary>
	public void LoadLanguage(string file) {

		TextAsset asset = (TextAsset)Resources.Load(file);
		SecurityParser parser = new SecurityParser();
		parser.LoadXml(asset.text);
		SecurityElement contentEle = parser.ToXml();
		for (int i = 0; i < contentEle.Children.Count; i++) {
			SecurityElement element = contentEle.Children[i] as SecurityElement;
			LanguageSetting setting = new LanguageSetting();
			setting.lang = element.Attribute("name").Trim();
			setting.file = element.Attribute("file").Trim();
			setting.deviceLang = element.Attribute("deviceLang").Trim();
			setting.stringIds = LoadTxt(setting.file);
			langs[setting.lang] = setting;
		}
	}

	/// <summary>
	/// Only the first two tab-separated fields are used, both trimmed, and extra fields are
	/// ignored. A line without a tab, including an empty line, is logged with its 1-based line
	/// number. A repeated id keeps the last value.
	/// </summary>
	public Dictionary<string, string> LoadTxt(string file) {
		Dictionary<string, string> languages = new Dictionary<string, string>();
		TextAsset asset = (TextAsset)Resources.Load(file);
		MemoryStream stream = new MemoryStream(asset.bytes);
		StreamReader sr = new StreamReader(stream);
		string str = null;
		int lineNum = 1;
		while ((str = sr.ReadLine()) != null) {
			string[] pieces = str.Split('\t');
			if (pieces.Length >= 2) {
				string stringId = pieces[0].Trim();
				string content = pieces[1].Trim();
				languages[stringId] = content;
			} else {
				Debug.LogError("Language file: " + file + " has some error at line: <" + lineNum + ">: " + str);
			}
			lineNum++;
		}
		return languages;
	}

    public void AddTextToCurrent(string text) {
        string[] seperator = new string[1];
        // Chooses the line break by checking "\r\n" first. Testing '\r' alone first would leave
        // stray '\n' characters in the pieces.
        if (-1 != text.IndexOf("\r\n")) {
            seperator[0] = "\r\n";
        } else if (-1 != text.IndexOf('\r')) {
            seperator[0] = "\r";
        } else {
            seperator[0] = "\n";
        }
        if (!langs.ContainsKey(CurrentLan)) {
            Debug.LogError("Now lang key is not found: " + CurrentLan);
            return;
        }
        Dictionary<string, string> currentLangText = langs[CurrentLan].stringIds;
        string[] lines = text.Split(seperator, System.StringSplitOptions.RemoveEmptyEntries);
        string str = string.Empty;
        int lineNum = 1;
        // Starts at index 1, so the first non-empty line is never parsed. The reported line
        // numbers count from the second line. Parsed entries overwrite ids in the current language
        // only.
        for (int i = 1; i < lines.Length; i++) {
            str = lines[i];
            string[] pieces = str.Split('\t');
            if (pieces.Length >= 2) {
                string stringId = pieces[0].Trim();
                string content = pieces[1].Trim();
                currentLangText[stringId] = content;
            } else {
                Debug.LogError("Language net file has some error at line: <" + lineNum + ">: " + str);
            }
            lineNum++;
        }
    }

	/// <summary>
	/// A missing language or missing id both yield an empty string, not the id itself.
	/// </summary>
	private string GetTextWithLang(string key, string stringId) {
		if (!langs.ContainsKey(key)) {
			Debug.LogWarning("Current language not found: " + key);
			return string.Empty;
		}
		Dictionary<string, string> languages = langs[key].stringIds;
		if (!languages.ContainsKey(stringId)) {
			return string.Empty;
		}
		return languages[stringId];
	}

	public string GetTextById(string stringId) {
		return GetTextWithLang(CurrentLan, stringId);
	}

	/// <summary>
	/// A call with no extra arguments passes an empty array, not null, so string.Format still runs.
	/// It throws FormatException when the text references more arguments than were given. For
	/// example "{0} wins" with "Red" gives "Red wins".
	/// </summary>
	public string GetTextByIdWithArgs(string stringId, params object[] args) {
		string oriString = GetTextById(stringId);
		if (null == args) {
			return oriString;
		}
		return string.Format(oriString, args);
	}

	public void SetSpriteText(UILabel spriteText, string content) {
		if (null == spriteText) {
			Debug.LogError("Input spriteText is null");
			return;
		}
		spriteText.text = content;
	}

	public void SetSpriteTextWithStringId(UILabel spriteText, string stringId, params object[] args) {
		if (null == spriteText) {
			Debug.LogError("Input spriteText is null");
			return;
		}
		string oriString = GetTextById(stringId);
		if (null == args) {
			spriteText.text = oriString;
		} else {
			spriteText.text = string.Format(oriString, args);
		}
	}

    /// <summary>
    /// Tries the language-suffixed asset first. For example "Button" with current language "en"
    /// loads "Button_en", and falls back to "Button" if that asset is absent.
    /// </summary>
    public UnityEngine.Object ResourceLoad(string resourceName) {
        string tmpName = string.Empty;
        tmpName = resourceName + "_" + CurrentLan;
        Object obj = Resources.Load(tmpName);
        if (null == obj) {
            obj = Resources.Load(resourceName);
        }
        return obj;
    }
}

/*
 * Resolves an image name to a local file through a cached SQLite "image" table, loads that file
 * into shared dynamic atlases, and reports the atlas and sprite name through a
 * TextureLoadedDelegate. When the table has no local name, or the file is missing, the image is
 * downloaded in a coroutine. It is stored under a random file name, and the name mapping is
 * recorded in memory and in the database. Exceptions thrown by the callback are caught and logged,
 * so a faulty caller cannot stop the loader. The singleton persists across scene loads.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections;
using System.Collections.Generic;

public class ImageManager : MonoBehaviour {
    private const int IMAGE_SIZE = 128;
    private const int ATLAS_DYN_TEX_SIZE = 512;
    private const string IMAGE_FOLDER = "Images/";
    private const string DYN_ATLAS_NAME = "Image";

    /// <summary>
    /// Maps a remote image name to its local file name. It is filled by successful database lookups
    /// and by finished downloads, and consulted before the database is queried.
    /// </summary>
    private Dictionary<string, string> loadedImageName = new Dictionary<string, string>();

    /// <summary>
    /// Atlases in creation order, named "Image0", "Image1" and so on as they are added.
    /// </summary>
    private List<UIAtlasDyn> atlases = new List<UIAtlasDyn>();
    private static ImageManager instance = null;
    public static ImageManager Instance {
        get {
            if (null == instance) {
                GameObject go = new GameObject("ImageManager");
                instance = go.AddComponent<ImageManager>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }
    void Awake() {
    }

    private UIAtlasDyn GetSpriteFromAtlases(string name) {
        UIAtlasDyn atlas = null;
        for (int i=0; i<atlases.Count; i++) {
            atlas = atlases[i];
            if (atlas.GetSprite(name) != null) {
                return atlas;
            }
        }
        return null;
    }

    /// <summary>
    /// Same first-fit scheme as the icon atlases. A newly created atlas stays in the list even if
    /// the add then fails.
    /// </summary>
    private UIAtlasDyn AddTextureToAtlas(string name, Texture2D tex) {
        UIAtlasDyn atlas = null;
        for (int i=0; i<atlases.Count; i++) {
            atlas = atlases[i];
            if (atlas.AddSprite(name, tex)) {
                return atlas;
            }
        }
        atlas = UIAtlasDynManager.Instance.CreateDynamicAtlas(DYN_ATLAS_NAME + atlases.Count, UIAtlasDyn.EDynAtlasType.SpecifiedSize, TextureFormat.ARGB32,
            IMAGE_SIZE, IMAGE_SIZE, ATLAS_DYN_TEX_SIZE, true);
        atlases.Add(atlas);
        if (atlas.AddSprite(name, tex)) {
            return atlas;
        }
        return null;
    }

    /// <summary>
    /// A false return from GetNameFromDB (empty name, null reader or read exception) ends the call
    /// without invoking the callback. A true return with an empty local name means no row exists,
    /// so the image is fetched from the server.
    /// </summary>
    public void GetTexture(string iconName, TextureLoadedDelegate del, object obj) {
        string localImageName = string.Empty;
        if (GetNameFromDB(iconName, ref localImageName)) {
            if (string.IsNullOrEmpty(localImageName)) {
                GetTexureByUrl(iconName, del, obj);
                return;
            }
            // 1 try get sprite from atlas
            UIAtlasDyn atlas = GetSpriteFromAtlases(localImageName);
            if (atlas != null) {
                try {
                    del(atlas, localImageName, obj);
                } catch (System.Exception e) {
                    Debug.LogError("GetTexture exception: " + e);
                }
                return;
            }
            // 2 load from local or server
            string path = Utility.GetDataPath() + IMAGE_FOLDER + localImageName;
            // The 128x128 size is only the initial allocation. Texture2D.LoadImage resizes the
            // texture to the decoded image's dimensions.
            Texture2D texture = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
            FileInfo fileInfo = null;
            FileStream stream = null;
            fileInfo = new FileInfo(path);
            if ((null != fileInfo) && (fileInfo.Exists)) {
                stream = fileInfo.OpenRead();
            } else {
                // A stale database entry whose file is gone triggers a download. The download
                // assigns a new random name and overwrites the mapping.
                Debug.LogWarning("File not got: " + path);
                GetTexureByUrl(iconName, del, obj);
                return;
            }
            int length = (int)fileInfo.Length;
            byte[] grabData = new byte[length];
            stream.Read(grabData, 0, length);
            stream.Close();
            // 3 add texture to atlase
            if (!texture.LoadImage(grabData)) {
                Debug.LogWarning("Load image failed: " + path);
                return;
            }
            atlas = AddTextureToAtlas(localImageName, texture);
            if (atlas == null) {
                Debug.LogWarning("Add sprite failed");
                return;
            }
            // 4 return to caller
            try {
                del(atlas, localImageName, obj);
            } catch (System.Exception e) {
                Debug.LogError("GetTexture exception: " + e);
            }
        }
    }

    /// <summary>
    /// The given path serves both as the file to read and as the sprite name in the atlas. There is
    /// no database or download fallback: a missing file or a failed decode just logs and returns
    /// without a callback.
    /// </summary>
    public void GetTextureFromLocalPath(string path, TextureLoadedDelegate del, object obj) {
        string imageName = path;
        // 1 try get sprite from atlas
        UIAtlasDyn atlas = GetSpriteFromAtlases(imageName);
        string path2 = imageName;
        Texture2D texture = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
        FileInfo fileInfo = null;
        FileStream stream = null;
        fileInfo = new FileInfo(path2);
        if ((null != fileInfo) && (fileInfo.Exists)) {
            stream = fileInfo.OpenRead();
        } else {
            Debug.LogWarning("File not got: " + path2);
            return;
        }
        int length = (int)fileInfo.Length;
        byte[] grabData = new byte[length];
        stream.Read(grabData, 0, length);
        stream.Close();
        // 3 add texture to atlase
        if (!texture.LoadImage(grabData)) {
            Debug.LogWarning("Load image failed: " + path2);
            return;
        }
        atlas = AddTextureToAtlas(imageName, texture);
        if (atlas == null) {
            Debug.LogWarning("Add sprite failed");
            return;
        }
        // 4 return to caller
        try {
            del(atlas, imageName, obj);
        } catch (System.Exception e) {
            Debug.LogError("GetTexture exception: " + e);
        }
    }

    /// <summary>
    /// Returns false for an empty name, a null reader or a read exception. Returns true with path
    /// unchanged when no row matches. Returns true with path set and cached when a row is found.
    /// Single quotes are doubled for the SQL literal, so "it's" becomes 'it''s'.
    /// </summary>
    private bool GetNameFromDB(string url, ref string path) {
        if (string.IsNullOrEmpty(url)) {
            return false;
        }
        if (!loadedImageName.ContainsKey(url)) {
            Mono.Data.Sqlite.SqliteDataReader reader =  ImageData.Instance.DB.Command(
                string.Format("SELECT localName FROM {0} WHERE `{1}` = '{2}'", "image", "url", url.Replace("'", "''")));
            if (reader == null) {
                return false;
            }
            if (!reader.HasRows) {
                return true;
            }
            try {
                if (reader.Read()) {
                    path = reader.GetString(reader.GetOrdinal("localName"));
                    // Only found rows are cached, so a name with no row queries the database again
                    // on every request.
                    loadedImageName[url] = path;
                }
                reader.Close();
            } catch (Exception e) {
                Debug.LogError("Search from image table Exception: " + e.ToString());
                return false;
            }
        } else {
            path = loadedImageName[url];
        }
        return true;
    }

    /// <summary>
    /// Each value is quoted and has its quotes doubled. SQLite's REPLACE deletes any row
    /// conflicting on a unique key before inserting.
    /// </summary>
    private void SaveImageName(string url, string name) {
        string[] pieces = new string[2] {url, name};
        for (int i = 0; i < pieces.Length; i++) {
            pieces[i] = "'" + pieces[i].Replace("'", "''") + "'";
        }
        Mono.Data.Sqlite.SqliteDataReader reader = ImageData.Instance.DB.Command(string.Format(
            "REPLACE INTO `{0}` (url, localName) VALUES ({1}, {2})",
            "image", pieces[0], pieces[1]));
        if (reader == null) {
            Debug.LogError("Insert into image table failed!");
            return;
        }
        reader.Close();
    }

    private void GetTexureByUrl(string iconName, TextureLoadedDelegate del, object obj) {
        string uploadImageUrl = StoredData.Instance().GetValueByKey(Consts.Store_UploadImageUrl);
        // The query string is appended directly to the stored base address, so that base must
        // already end where a parameter can follow.
        string url = uploadImageUrl + string.Format("api=download_icon&filename={0}", iconName);
        WWW www = new WWW(url);
        StartCoroutine(WaitForRequest(www, iconName, del, obj));
    }

    IEnumerator WaitForRequest(WWW www, string iconName, TextureLoadedDelegate del, object obj)
    {
        // Suspends the coroutine until the WWW request completes or fails.
        yield return www;
        if (www.error == null)
        {
            // Builds a random base name plus the remote name's extension. For example "a/b.png"
            // with random "x7k" gives "x7k.png". SaveImage appends the extension itself, so it
            // receives only the base, and the file on disk matches localImageName.
            string generatedImageName = Utility.CreateRandomString();
            string extension = Path.GetExtension(iconName);
            string localImageName = generatedImageName + extension;
            SaveImage(iconName, generatedImageName, www.bytes);
            // add to image atlas
            Texture2D texture = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
            www.LoadImageIntoTexture(texture);
            UIAtlasDyn atlas = AddTextureToAtlas(localImageName, texture);
            if (atlas == null) {
                Debug.LogWarning("Add sprite failed");
                yield break;
            }
            // return image atlas to caller
            try {
                del(atlas, localImageName, obj);
            } catch (Exception e) {
                Debug.LogError("GetTexture exception: " + e);
                yield break;
            }
            loadedImageName[iconName] = localImageName;
            SaveImageName(iconName, localImageName);
        } else {
            Debug.LogWarning("Icon name: " + iconName +". WWW Error: " + www.error);
        }
    }

    /// <summary>
    /// Creates the image folder on first use. File.Create overwrites any file already at that path.
    /// </summary>
    public static void SaveImage(string iconName, string localImageName, byte[] bytes) {
        string path = Utility.GetDataPath() + IMAGE_FOLDER;
        if (!Directory.Exists(path)) {
            Directory.CreateDirectory(path);
        }
        string extension = Path.GetExtension(iconName);
        string localPath = path + localImageName + extension;
        FileStream fileStream = File.Create(localPath);
        fileStream.Write(bytes, 0, bytes.Length);
        fileStream.Close();

    }

}

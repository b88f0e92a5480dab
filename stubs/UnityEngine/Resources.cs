// Stand-in for Unity's engine: Resources.Load from the files under 003_QuadeNo/Resources, and TextAsset.
// The folder is $QUADENO_RESOURCES, else the first 003_QuadeNo/Resources found above the current or program folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static readonly string[] TextKinds = { ".txt", ".xml", ".json", ".csv", ".bytes", ".lua", ".html", ".htm", ".yaml" };
		static readonly string[] ImageKinds = { ".png", ".jpg", ".jpeg" };

		internal static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("QUADENO_RESOURCES");
				if (!string.IsNullOrEmpty(dir))
					return dir;
				return FindAbove(Directory.GetCurrentDirectory()) ?? FindAbove(AppContext.BaseDirectory);
			}
		}

		static string FindAbove(string start)
		{
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
			{
				string candidate = Path.Combine(d.FullName, "003_QuadeNo", "Resources");
				if (Directory.Exists(candidate))
					return candidate;
			}
			return null;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		// A file of that path (any extension) when there is one; else a blank placeholder of the asked kind.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.Name + ":" + path;
			Object asset;
			if (loaded.TryGetValue(key, out asset) && asset)
				return asset;
			string file = FindFile(path);
			asset = file != null ? FromFile(file, path, systemTypeInstance) : Placeholder(path, systemTypeInstance);
			if (asset != null && !systemTypeInstance.IsInstanceOfType(asset))
				asset = null;
			if (asset != null)
				loaded[key] = asset;
			return asset;
		}

		static string FindFile(string path)
		{
			string folder = Folder;
			if (folder == null)
				return null;
			string full = Path.Combine(folder, path.Replace('/', Path.DirectorySeparatorChar));
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir))
				return null;
			string[] matches = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
			Array.Sort(matches, StringComparer.Ordinal);
			foreach (string m in matches)
				if (Path.GetFileNameWithoutExtension(m) == Path.GetFileName(full) && !m.EndsWith(".meta"))
					return m;
			return null;
		}

		static Object FromFile(string file, string path, Type type)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			string name = Path.GetFileName(path);
			if (Array.IndexOf(ImageKinds, ext) >= 0 && !typeof(TextAsset).IsAssignableFrom(type))
			{
				Texture2D tex = new Texture2D(2, 2);
				tex.LoadImage(File.ReadAllBytes(file));
				tex.name = name;
				return tex;
			}
			if (Array.IndexOf(TextKinds, ext) >= 0 || typeof(TextAsset).IsAssignableFrom(type))
			{
				TextAsset text = new TextAsset(File.ReadAllBytes(file));
				text.name = name;
				return text;
			}
			return Placeholder(path, type);
		}

		// Engine content (prefabs, art, sound) is not here: a blank one named after the path stands for it.
		static Object Placeholder(string path, Type type)
		{
			string name = Path.GetFileName(path);
			Object o;
			// Unity returns null for a path with no asset; here only the kinds not listed below
			// give null.
			if (type == typeof(Object) || type == typeof(GameObject))
				o = new GameObject(name, true);
			else if (typeof(Texture2D).IsAssignableFrom(type) || type == typeof(Texture))
				o = new Texture2D(2, 2);
			else if (type == typeof(AudioClip))
				o = new AudioClip();
			else if (type == typeof(Material))
				o = new Material();
			else
				return null;
			o.name = name;
			return o;
		}

		// Forgets every loaded asset; the next Load reads the file again.
		public static AsyncOperation UnloadUnusedAssets()
		{
			// The operation handed back is already done, whereas Unity's unload runs
			// asynchronously and drops only assets nothing references.
			loaded.Clear();
			AsyncOperation op = new AsyncOperation();
			op.isDone = true;
			return op;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(loaded))
				if (ReferenceEquals(kv.Value, assetToUnload))
					loaded.Remove(kv.Key);
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;

		internal TextAsset(byte[] data)
		{
			this.data = data;
		}

		public byte[] bytes
		{
			get { return data; }
		}

		public string text
		{
			get
			{
				int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(data, skip, data.Length - skip);
			}
		}
	}
}

/*
 * Provides the shared base for table configs and the background import that fills their SQLite
 * tables. CreateDBTableWithTextAsync wraps a config and its text in a LoadConfigThread and starts
 * it on a new thread. That thread calls CreateDBTableWithText on ServerData.Instance.DB and
 * records the outcome in static flags. The import treats the first line as a tab-separated header
 * whose names are Base64-encoded into column names. It then recreates the table in one
 * transaction, inserting each later line and updating nowPercent. StopLoadingThread sets a flag
 * that the insert loop checks, which cancels and rolls back the import.
 */
using System.Collections.Generic;

namespace QuadeNo
{
	public class   LoadConfigThread
	{
		public LoadConfigThread(QuadeNoConfigBase config, string text)
		{
			m_Config = config;
			m_Text = text;
		}
		/// <summary>
		/// These flags are static, so they describe the last import across all configs; hasLoaded
		/// becomes true on success, on failure and on an exception.
		/// </summary>
		public static bool hasLoaded = false;
		public static bool hasLoadedSuccess = false;
		/// <summary>
		/// Static, so each new LoadConfigThread replaces it; NowPercent and
		/// StopNowConfigLoadingThread then act on the most recently constructed config.
		/// </summary>
		static QuadeNoConfigBase m_Config = null;
		string m_Text = string.Empty;
		
		public static float NowPercent
		{
			get
			{
				if(null == m_Config)
				{
					return 0;
				}
				return m_Config.NowPercent;
			}
		}
		
		public static void StopNowConfigLoadingThread()
		{
			if(null != m_Config)
			{
				m_Config.StopLoadingThread();
			}
		}
		public void run()
		{
			if(null != m_Config)
			{
				try
				{
					if(m_Config.CreateDBTableWithText(ServerData.Instance.DB, m_Text))
					{
						hasLoadedSuccess = true;
					}
					else
					{
						hasLoadedSuccess = false;
					}
					hasLoaded = true;
				}
				catch(System.Exception e)
				{
					// An exception, including the cancellation raised by StopLoadingThread, still
					// sets hasLoaded, with hasLoadedSuccess false.
					hasLoadedSuccess = false;
					hasLoaded = true;
					UnityEngine.Debug.LogError("Craete table exception: " + e.ToString());
				}
			}
		}
	}
	
	public abstract class QuadeNoConfigBase
	{
		public QuadeNoConfigBase(string name)
		{
			this.configName = name;
		}
		protected string configName = string.Empty;
		public string ConfigName{get{return this.configName;}}

		/// <summary>
		/// Plain header name whose column becomes the primary key at import.
		/// </summary>
		protected string tableIndex = string.Empty;

		public abstract bool LoadConfigFromText(string text);


		protected Dictionary<string, int> columnNameToIndexDict;
		protected float nowPercent = 0;
		private System.Threading.Thread thrd;
		/// <summary>
		/// Volatile, so the loader thread sees a stop request set from another thread.
		/// </summary>
		private volatile bool stopRequested = false;

		public float NowPercent{get{return nowPercent;}}

		public bool CreateDBTableWithTextAsync(string text)
		{
			LoadConfigThread t = new LoadConfigThread(this, text);
			// Reset before the thread starts, so an earlier stop request does not cancel this
			// import.
			stopRequested = false;
			thrd = new System.Threading.Thread(t.run);
			if(null == thrd)
			{
				return false;
			}
			thrd.Start ();
			return true;
		}

		public void StopLoadingThread()
		{
			if(null != thrd)
			{
				// Has effect only when this object has started a loader thread.
				stopRequested = true;
			}
		}
		public virtual bool CreateDBTableWithText(DbAccess db, string text)
		{
			if(db == null)
			{
				UnityEngine.Debug.LogError("DBAccess is null!");
				return false;
			}
			if(string.IsNullOrEmpty(this.configName))
			{
				UnityEngine.Debug.LogError("Config name is vacant!");
				return false;
			}

			string[] splitStr = new string[1];
			// The first line-break style found sets the separator: \r\n if present anywhere,
			// otherwise a lone \r, otherwise \n. Empty lines are dropped by the split.
			if(text.IndexOf("\r\n") != -1)
			{
				splitStr[0] = "\r\n";
			}
			else if(text.IndexOf("\r") != -1)
			{
				splitStr[0] = "\r";
			}
			else
			{
				splitStr[0] = "\n";
			}
			string[] lines = text.Split(splitStr, System.StringSplitOptions.RemoveEmptyEntries);

			string strHeader = lines.Length > 0 ? lines[0] : null;
			if(null == strHeader)
			{
				UnityEngine.Debug.LogError("Header not found! Loading: ");
				return false;
			}
			string[] headers = GetHeaderArray(strHeader);
			string[] columnTypes = new string[headers.Length];
			for(int i = 0; i < headers.Length; i++)
			{
				// Each header is replaced in place by its Base64 form, and the primary key is
				// chosen by comparing it with the Base64 form of tableIndex.
				headers[i] = Utility.Base64Encode(headers[i]);
				if(string.Compare(headers[i], Utility.Base64Encode(this.tableIndex))==0)
				{
					columnTypes[i] = "CHAR PRIMARY KEY";
				}
				else
				{
					columnTypes[i] = "CHAR";
				}
			}
			this.nowPercent = 0;
			// The drop, the create and every insert run in one transaction, so a cancel or an
			// exception rolls back to the previous table.
			db.Command("BEGIN");
			try
			{
			db.DropTable(this.configName);
			db.CreateTable(this.configName, headers, columnTypes);

			// Starts at 1 to skip the header line.
			for(int i = 1; i < lines.Length; i++)
			{
				if(stopRequested)
				{
					throw new System.OperationCanceledException("Config import stopped: " + this.configName);
				}
				lines[i] = lines[i].Trim();
				if(string.IsNullOrEmpty(lines[i]))
				{
					continue;
				}
				string[] sl = lines[i].Split(new char[]{'\t'});
				// Short rows are padded with empty strings and long rows are cut to the header
				// count; for example, 3 cells against 5 headers gives those 3 cells plus 2 empty
				// ones.
				if(sl.Length != headers.Length)
				{
					UnityEngine.Debug.LogWarning("Column count not equal to header. Config: " + this.configName);
					string[] newsl = new string[headers.Length];
					for(int j = 0; j < headers.Length; j++)
					{
						if(j >= sl.Length)
						{
							newsl[j] = string.Empty;
						}
						else
						{
							newsl[j] = sl[j];
						}
					}
					sl = newsl;
				}
				for(int j = 0; j < sl.Length; j++)
				{
					// Each cell is wrapped in single quotes with any inner quote doubled, as SQL
					// string literals require.
					sl[j] = "'"+sl[j].Replace("'", "''")+"'";
				}
				Mono.Data.Sqlite.SqliteDataReader r = db.InsertInto(this.configName, sl);
				if(null == r)
				{
					UnityEngine.Debug.LogError("Insert error!");
					// A failed insert is logged and skipped, and progress is not updated for that
					// line.
					continue;
				}
				r.Close();
				r.Dispose();
				// Progress is the line index over the total line count, header included, so it
				// stays below 1: with 10 lines, the last row gives 9/10 = 0.9.
				this.nowPercent = ((float)i)/((float)lines.Length);
			}
			db.Command("COMMIT");
			}
			catch
			{
				db.Command("ROLLBACK");
				// Rethrown after the rollback, so the caller's catch still sees the failure.
				throw;
			}
			return true;
		}
	
		protected string[] GetHeaderArray(string strHeader)
		{
			byte[] rawBytes = Utility.StringToBytes(strHeader);
			
			// If the header's bytes begin with the UTF-8 byte order mark EF BB BF, those three
			// bytes are dropped so the first column name matches.
			if (rawBytes.Length >= 3 && rawBytes[0] == 0xEF && rawBytes[1] == 0xBB && rawBytes[2] == 0xBF)
			{
				byte[] newBytes = new byte[rawBytes.Length - 3];
				for (int i=0; i<rawBytes.Length - 3; ++i)
				{
					newBytes[i] = rawBytes[i+3];
				}
				strHeader = Utility.BytesToString(newBytes);
			}
			
			string[] headers = strHeader.Split(new char[]{'\t'});
			return headers;
		}
		
		/// <summary>
		/// Empty by default; subclasses override it to fill columnNameToIndexDict from a reader.
		/// </summary>
		protected virtual void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader){}

	}
}

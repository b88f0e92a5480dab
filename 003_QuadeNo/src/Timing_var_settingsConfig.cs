/*
 * Loads timed recovery settings, each an id, an hour, a minute and a recovery value, from config
 * text or lazily from the SQLite table, and indexes them twice: per id as a list sorted by time of
 * day, and per hour-and-minute stamp. The two lookups turn a server timestamp into hour and minute
 * and, for one id, pick the latest setting at or before it or the first one after it, wrapping
 * around the day. The database is read only while time2var is still null.
 */
using System;
using System.Collections.Generic;

public class Timing_var_settingsConfig : QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Null until a load runs; after the text load, stamps with equal hour and minute share one
	/// list through ECHourAndMinute.
	/// </summary>
	Dictionary<HourAndMinute, List<TimingVarSettingsBase>> time2var;
	Dictionary<uint, List<TimingVarSettingsBase>> allItems = new Dictionary<uint, List<TimingVarSettingsBase>>();

	public Timing_var_settingsConfig(string name)
		: base(name)
	{
	}

	public override bool LoadConfigFromText(string text)
	{
		var eq = new ECHourAndMinute();
		// time2var becomes non-null here, before the text is parsed, and GetDataFromDB reads the
		// database only while it is null, so calling this method rules out that later read.
		time2var = new Dictionary<HourAndMinute, List<TimingVarSettingsBase>> (eq);
		
		var config = new QuadeNo.FxConfig();		
		if (!config.LoadConfigFromText(text))
		{
			return false;
		}

		allItems.Clear();
		time2var.Clear();
		
		for (int i = 0; i < config.GetCount(); i++)
		{
			TimingVarSettingsBase item = new TimingVarSettingsBase();

			item.Id = uint.Parse(config.GetString(i, "属性ID"));
			item.timeStamp.hour = uint.Parse(config.GetString(i, "时"));
			item.timeStamp.minute = uint.Parse(config.GetString(i, "分"));
			item.recoverVal = uint.Parse(config.GetString(i, "回复值"));

			if(!allItems.ContainsKey(item.Id))
			{
				allItems [item.Id] = new List<TimingVarSettingsBase> ();
			}
			allItems [item.Id].Add (item);

			if (!time2var.ContainsKey (item.timeStamp)) {
				time2var[item.timeStamp] = new List<TimingVarSettingsBase>();
			}
			time2var[item.timeStamp].Add(item);

		}

		foreach (uint key in allItems.Keys) {
			List<TimingVarSettingsBase> settings = allItems [key];
			// Both lookups scan these lists by position, so they depend on this ascending
			// hour-then-minute order.
			settings.Sort (SortByTime);
		}

		return true;
	}

	/// <summary>
	/// Compares by hour, then minute, through unsigned subtraction cast to int: hour 8 against 10
	/// gives 4294967294, which becomes -2, so 8 sorts first.
	/// </summary>
	int SortByTime(TimingVarSettingsBase a, TimingVarSettingsBase b)
	{
		if (a.timeStamp.hour != b.timeStamp.hour)
		{
			return (int)(a.timeStamp.hour - b.timeStamp.hour);
		}

		return (int)(a.timeStamp.minute - b.timeStamp.minute);
	}

	public TimingVarSettingsBase GetLastTimingVarSettingValByIdAndTimeStamp(uint id, uint timeStamp)
	{
		GetDataFromDB ();

		if (!allItems.ContainsKey (id)) {
			return null;
		}

		//timeStamp是 LocalServerTime格式， 需转换
		DateTime tmpDt = LocalServerTimeManager.ConvertIntDateTime (timeStamp);
		uint curHour = (uint)tmpDt.Hour;
		uint curMin = (uint)tmpDt.Minute;

		// Walks back from the latest setting to the first one at or before the current time; with
		// settings at 06:00, 12:00 and 18:00, 13:30 returns 12:00.
		for(int k = allItems[id].Count-1; k >= 0; k--)
		{
			if(allItems[id][k].timeStamp.hour < curHour || 
			  (allItems[id][k].timeStamp.hour == curHour && allItems[id][k].timeStamp.minute <= curMin))
			{
				return allItems[id][k];
			}
		}
		// Every setting is later in the day, so the latest one, left over from the previous day,
		// applies: at 05:00 this returns 18:00.
		return allItems[id][allItems[id].Count-1];
	}

	public TimingVarSettingsBase GetNextTimingVarSettingByIdAndTimeStamp(uint id, uint timeStamp)
	{
		GetDataFromDB ();

		if (!allItems.ContainsKey (id)) {
			return null;
		}
		
		//timeStamp是 LocalServerTime格式， 需转换
		DateTime tmpDt = LocalServerTimeManager.ConvertIntDateTime (timeStamp);
		uint curHour = (uint)tmpDt.Hour;
		uint curMin = (uint)tmpDt.Minute;
		
		// Finds the first setting strictly later than now: at 13:30, and also at exactly 12:00, it
		// returns 18:00.
		for(int k = 0; k < allItems[id].Count; k++)
		{
			if(allItems[id][k].timeStamp.hour > curHour || 
			  (allItems[id][k].timeStamp.hour == curHour && allItems[id][k].timeStamp.minute > curMin))
			{
				return allItems[id][k];
			}
		}
		// Nothing comes later today, so it wraps to the day's first setting: at 18:00 or after,
		// this returns 06:00.
		return allItems[id][0];
	}

	public Dictionary<HourAndMinute, List<TimingVarSettingsBase>> GetAllTimingVarSetting()
	{
		GetDataFromDB ();
		// Hands out the live dictionary; it is null when the database gave no reader or no rows,
		// and each call then queries again.
		return time2var;
	}

	void GetDataFromDB()
	{
		if (time2var != null) {
			return;
		}

		Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0}", configName));
		if (reader == null)
		{
			UnityEngine.Debug.LogError (configName + " not found!");
			return;
		}
		if(reader.HasRows == false)
		{
			return;
		}
		
		try
		{
			// Built with HourAndMinute's own equality, not ECHourAndMinute as in the text load.
			time2var = new Dictionary<HourAndMinute, List<TimingVarSettingsBase>> ();

			while(reader.Read())
			{
				// Runs on every row but fills the column map only once.
				InitColumnNameToIndexDict(reader);

				TimingVarSettingsBase item = new TimingVarSettingsBase();
				
				item.Id = uint.Parse(reader.GetString(columnNameToIndexDict["属性ID"]));
				item.timeStamp.hour = uint.Parse(reader.GetString(columnNameToIndexDict["时"]));
				item.timeStamp.minute = uint.Parse(reader.GetString(columnNameToIndexDict["分"]));
				item.recoverVal = uint.Parse(reader.GetString(columnNameToIndexDict["回复值"]));				
				if(!allItems.ContainsKey(item.Id))
				{
					allItems [item.Id] = new List<TimingVarSettingsBase> ();
				}
				allItems [item.Id].Add (item);
				
				if (!time2var.ContainsKey (item.timeStamp)) {
					time2var[item.timeStamp] = new List<TimingVarSettingsBase>();
				}
				time2var[item.timeStamp].Add(item);
			}
			reader.Close();


			foreach (uint key in allItems.Keys) {
				List<TimingVarSettingsBase> settings = allItems [key];
				settings.Sort (SortByTime);
			}
		}
		catch(Exception ex)
		{
			UnityEngine.Debug.LogError (configName + " not found! Exception: " + ex.ToString ());
		}
	}

	override protected void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		if(columnNameToIndexDict == null)
		{		
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("属性ID", reader.GetOrdinal(Utility.Base64Encode("属性ID")));
			columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
			columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
			columnNameToIndexDict.Add("回复值", reader.GetOrdinal(Utility.Base64Encode("回复值")));
		}
	}

	/// <summary>
	/// Stamps are equal when hour and minute both match; the hash XORs them, so 12:30 hashes to 18,
	/// and swapped pairs such as 1:2 and 2:1 collide but still compare unequal.
	/// </summary>
	public class ECHourAndMinute : EqualityComparer<HourAndMinute>
	{
		override public bool Equals(HourAndMinute x, HourAndMinute y) {
			return (x.hour == y.hour && x.minute == y.minute);
		}

		override public int GetHashCode(HourAndMinute hm)
		{
			int hash = 0;
			hash = (int)hm.hour ^ (int)hm.minute;
			return hash;
		}
	}
}

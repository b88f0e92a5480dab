/*
 * Keeps one lazily created list of adventure entries, which the constructor seeds with six fixed
 * entries. Teach-type entries can then be appended, and later removed by their Idx. ClearInstance
 * drops the shared object, so the next Instance access builds a new one holding only the six
 * seeds.
 */
using System.Collections.Generic;

using data;

public class AdventureDataManager
{
	private List<IAdventureDataBase> adventureDatas = new List<IAdventureDataBase>();
	
	private static AdventureDataManager instance = null;
	
	public bool hasOpenMysteriousStorePanel = false;
	
	/// <summary>
	/// AddNewAdventure sets this to the most recent Teach entry. DelAdventure never clears it, so
	/// it can still point at a removed entry.
	/// </summary>
	private IAdventureDataBase lastAdvice = null;
	
    public static AdventureDataManager Instance
	{
		get { 
			if(instance==null)
				instance = new AdventureDataManager(); 
			return instance; 
		}
	}
	
	public AdventureDataManager ()
	{
		AddOraginalAdventure();
	}
	
	public static void ClearInstance()
	{
		instance = null;
	}
	
	public void AddOraginalAdventure()
	{
		BaiJiaYanDataBase bj = new BaiJiaYanDataBase();
		AddNewAdventure(bj);
		
		WuLinAnecdotesDataBase wula = new WuLinAnecdotesDataBase();
		AddNewAdventure(wula);
		
		WorldBossDataBase wb = new WorldBossDataBase();
		AddNewAdventure(wb);
		
		WrestSlotData wsd = new WrestSlotData();
		wsd.wrestSlotType = 1;
		AddNewAdventure(wsd);
		
		BloodFightDataBase bfd = new BloodFightDataBase();
		AddNewAdventure(bfd);
		
		MysteriousStoreDataBase msd = new MysteriousStoreDataBase();
		AddNewAdventure(msd);
	}
	
	public void AddNewAdventure(IAdventureDataBase adb)
	{
		adventureDatas.Add(adb);
		if(adb.type ==EAdventureType.Teach)
		{
			lastAdvice = adb;
		}
	}
	
	public ExpertAdviceData GetLastAdviceData()
	{
		return lastAdvice as ExpertAdviceData;
	}
	
	/// <summary>
	/// Removes only the first Teach entry whose Idx matches. Entries of other types are never
	/// checked, and an id with no match leaves the list as it was.
	/// </summary>
	public void DelAdventure(uint id)
	{
		for(int i=0;i<adventureDatas.Count;i++)
		{
			if(adventureDatas[i].type == EAdventureType.Teach)
			{
				ExpertAdviceData data = adventureDatas[i] as ExpertAdviceData;
				if(data.Idx == id)
				{
					adventureDatas.RemoveAt(i);
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the live list itself, so any change a caller makes also changes what the manager
	/// holds.
	/// </summary>
	public List<IAdventureDataBase> GetAllAdventureData()
	{
		return adventureDatas;
	}
	
	/// <summary>
	/// Counts each entry whose IsOpen returns true. The base class returns false, so only
	/// subclasses that override it can add to the count.
	/// </summary>
	public uint GetNowOpenAdventureCount()
	{
		uint rs = 0;
		for(int i=0;i<adventureDatas.Count;i++)
		{
			if(adventureDatas[i].IsOpen())
			{
				rs++;
			}
		}
		return rs;
	}
	
}

/*
 * Base adventure entry with a type, a sprite name and an open level. By default it reports enabled
 * but not open.
 */
using UnityEngine;

using data;

public class IAdventureDataBase
{
	public EAdventureType type;
	
	public string spriteName;
	
	// 开启等级
	public uint openLevel;
	
	public IAdventureDataBase ()
	{
	}
	
	public virtual bool Enable()
	{
		return true;
	}
	public virtual bool IsOpen()
	{
		return false;
	}	
	public virtual void UpSpriteName()
	{
	}
}

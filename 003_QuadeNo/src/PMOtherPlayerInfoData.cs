/*
 * Each holder pairs a delegate with an object payload. The RoleId2 classes keep a list of these
 * pairs and a sendTime that starts at 0, so requests waiting on the same lookup can be queued
 * together.
 */
using System.Collections.Generic;
using UnityEngine;

using data;
using ProtoBuf;

public class SavedPlayerBaseInfoDelegateAndData
{
	public GetPlayerBaseInfoDelegate del;
	public object data;
}

public class SavedPlayerAllInfoDelegateAndData
{
	public GetPlayerAllInfoDelegate del;
	public object data;
}

public class RoleId2BaseDelegates
{
	public uint sendTime = 0;
	/// <summary>
	/// A new list is created for each instance, so holders never share their pending entries.
	/// </summary>
	public List<SavedPlayerBaseInfoDelegateAndData> delAndSaveData = new List<SavedPlayerBaseInfoDelegateAndData>();
}

public class RoleId2AllDelegates
{
	public uint sendTime = 0;
	public List<SavedPlayerAllInfoDelegateAndData> delAndSaveData = new List<SavedPlayerAllInfoDelegateAndData>();
}

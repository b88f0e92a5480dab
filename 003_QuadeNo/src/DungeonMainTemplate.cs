/*
 * Plain data holder for one dungeonMainId entry: its name and sprite fields, button index, open,
 * min and max levels, and normal and hard gift lists as PBUIntPair values.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

public class DungeonMainTemplate
{
    public uint id;
    public string dungeonNameStringId;
    public uint fightBGID;
    public string bgSpriteName;
    public uint btnIndex;
    public uint openLevel;
    public uint minLevel;
    public uint maxLevel;
    public string nameAtlasPath;
    public string nameSpriteName;
    public List<PBUIntPair> normalGifts = new List<PBUIntPair>();
    public List<PBUIntPair> hardGifts = new List<PBUIntPair>();
}

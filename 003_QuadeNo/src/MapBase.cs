/*
 * Plain data holder for one map: its ID and type, its area on the main screen and its quest order,
 * its art, weather and music resources, its fight background and position, its level limits, and
 * the star count needed in each difficulty mode, paired with a loot table ID.
 */
using System.Collections;
using UnityEngine;
using LitJson;
using Mono.Data.Sqlite;
using data;
using QuadeNo;

/// <summary>
/// 地图基础信息
/// </summary>
public class MapBase
{
    public uint id;
    public uint MapType;
    public uint area;  //主界面上的区域ID
    public uint QuestSequence; //关卡顺序ID
    public string mapName;
    public Vector2 mapPosition;
    public Vector2 heroPosition;
    public string AtlasPath;
    public string spriteName;

    public string mapAtlasPath; //区域图集
    public string mapSpriteName; //区域图片名称
    public Vector2 m_Transfer;   //地图转换点
    public Vector2 lvLimit;  //关卡限制(最大与最小)

    public ArrayList m_Adornments; //地图装饰物属性

    public string mapNick;
    public uint m_TargetMapID;//进入副本所需的地下城id
    public string m_WeatherSource;//天气特效加载路径
    public uint m_Probability;        //几率          

    public string m_Music;//副本的战斗音乐
    
    public Vector2 fightPosition;
    public string fightBGAtlasRes;
    public string fightBGSpriteName;

    public Vector2 starRewardPositon;  //星级奖励宝箱的位置

    public uint normalStarNum;  //普通模式过关所需的星星总数
    /// <summary>
    /// Loot table ID used with LootConfig.GetLootById, which returns null for 0.
    /// </summary>
    public uint normalStarLoot;  //掉落表ID

    public uint essenceStarNum;  //精英模式过关所需的星星总数
    public uint essenceStarLoot;  //掉落表ID

    public uint heroStarNum;  //英雄模式过关所需的星星总数
    public uint heroStarLoot;  //掉落表ID

    //地图物件和背景环境资源路径
    public string mapPrefabResourceName;
    public string mapFarBGResourceName;
}

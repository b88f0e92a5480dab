using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One town NPC: where it stands, how it looks and sounds, what it opens and when it unlocks.
/// </summary>
public class NPCTemplate
{
    public uint id;
    public uint npcType;
    public string showName;
    public string showResourceName;
    public uint npcImage;           // fight anima id
    public string iconSpriteName;
    public Vector2 mapPos;
    public bool flip;
    public uint openPanelId;
    public uint unlockLevel;
    public uint unlockDungeonId;
    public string tipText;
    public List<string> soundResourceNameList = new List<string>();
}

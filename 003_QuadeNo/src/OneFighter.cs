using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// One side's formation as it stands on the field in a fight sequence: its leader and its
/// warriors by formation slot (0-8).
/// </summary>
public class OneFighter : MonoBehaviour
{
	public bool isLeft;
	public PBFightFormation formation;
	public PBHero leaderHero;
	public string fighterNick = string.Empty;
	public uint fighterLevel;
	public uint fighterVipLevel;
	public Dictionary<uint, OneCharactor> fightCharactors = new Dictionary<uint, OneCharactor>();
	// Warriors that have reached their place in the entry animation.
	public int birthCharsNum = 0;

	/// <summary>
	/// Puts the formation on go: one warrior a fighter, keyed by its slot. The leader's name,
	/// level and VIP level are those of the fighter that is the formation's hero.
	/// </summary>
	public static OneFighter AttachToGO(GameObject go, PBFightFormation formation, bool isLeft)
	{
		OneFighter oneFighter = go.AddComponent<OneFighter>();
		oneFighter.isLeft = isLeft;
		oneFighter.formation = formation;
		oneFighter.leaderHero = formation.master;

		for (int i = 0; i < formation.fighters.Count; ++i)
		{
			PBFighter fighter = formation.fighters[i];
			if (i == 0 || fighter.template_id == formation.hero)
			{
				oneFighter.fighterNick = fighter.nick;
				oneFighter.fighterLevel = fighter.level;
				oneFighter.fighterVipLevel = fighter.vip_level;
			}
			oneFighter.fightCharactors[fighter.pos] = OneCharactor.Create(fighter, oneFighter);
		}
		return oneFighter;
	}

	public List<uint> GetWarriorIds()
	{
		List<uint> ids = new List<uint>();
		foreach (OneCharactor oc in fightCharactors.Values)
			ids.Add(oc.templateId);
		return ids;
	}

	public bool CheckFightWarrior(uint warriorId)
	{
		foreach (OneCharactor oc in fightCharactors.Values)
		{
			if (oc.templateId == warriorId)
				return true;
		}
		return false;
	}

	public uint GetWarriorIdByPos(uint pos)
	{
		OneCharactor oc;
		if (fightCharactors.TryGetValue(pos, out oc))
			return oc.templateId;
		return 0;
	}
}

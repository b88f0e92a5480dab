using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// One side of a fight: its formations (one a sequence), the one fighting now and the labels
/// that show its leader.
/// </summary>
public class OneCampContent
{
	public List<PBFightFormation> formations = new List<PBFightFormation>();
	public List<OneCampHero> campHeros = new List<OneCampHero>();
	public int nowCampHeroIdx = 0;

	public UILabel nowCampHeroNameLabel;
	public UILabel nowCampHeroLevelLabel;
	public Transform nowCampHeroVipLevelTrans;
}

using UnityEngine;

/// <summary>
/// One hero shown in a camp's line-up during a fight.
/// </summary>
public class OneCampHero
{
	public GameObject rootObj;
}

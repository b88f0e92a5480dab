/*
 * Marks a drop target with the formation slot index it represents.
 */
using UnityEngine;

public class CompanionFormationEmptyPos : MonoBehaviour
{
	private uint _pos = 0;
	public uint pos
	{
		get {
			return _pos;
		}
		set {
			_pos = value;
		}
	}
}

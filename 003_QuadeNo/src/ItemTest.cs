/*
 * Serializable pairing of an item type with an array of GameObjects.
 */
using UnityEngine;
using data;

[System.Serializable]
public class ItemTest
{
	public EItemType mapType;
	public GameObject[] hideGOs;
}

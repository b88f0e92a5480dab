/*
 * Serializable data pairs: a map type with GameObjects, and a new-info type with a Transform.
 */
using UnityEngine;

[System.Serializable]
public class MapHideGOs
{
	public EMapType mapType;
	public GameObject[] hideGOs;
}

[System.Serializable]
public class NewInfoTrans
{
	public MainMenu.EN_ShowNewInfo type;
	public Transform trans;
}

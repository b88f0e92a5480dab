using UnityEngine;

/// <summary>
/// An empty behaviour with no effect.
/// </summary>
public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Loads the login scene when the component starts and logs that it did.
 */
using UnityEngine;

public class Entrance : MonoBehaviour 
{
	void Start () 
    {
        Application.LoadLevel(Consts.SCENE_LOGIN);
        Debug.Log("Load Login Scene");

	}


}

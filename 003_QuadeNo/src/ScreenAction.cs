using UnityEngine;

/// <summary>
/// Listens input event and dynamically creates other decoration effect prefab.
/// For example: click effect, hover effect.
/// Use any gameobject as its parent node. (Only inherites TransForm) 
/// Be careful of the real usage of the outside input event.
/// For example, just dynamicall add the object only when press down.
/// What about the "raising up" or "draging" event, can it make use of "press down" event 
/// is actually a keypoint of this class.
/// 
/// *** Please do not use is script in villagescene.unity *** 
/// HOW TO USE:
/// 1 just attach the ScreenAction.cs to an UIPanel
/// 2 @clickEffect  Set the effect prefab into it.  
/// 3 call @HasTouches  in the parent node to dynamically create , return the object reference.  
/// 
/// </summary>
public class ScreenAction : MonoBehaviour
{
    #region member vars
    public GameObject clickEffect;	// set the effect prefab in the prefab pool
    private float size = 1.0f;

    #endregion


    #region functions
    // Use this for initialization
    void Start()
    {
    }

    void Awake()
    {
        
    }
    
    /// <summary>
    /// Private and not called in this file; it can only be reached by name, for example through
    /// SendMessage.
    /// </summary>
    private void HasTouches(Vector2 posOfScrean)
    {
        // The camera is taken from the grandparent, so this object must sit two levels under a
        // camera object.
        Vector3 posInWorld = transform.parent.parent.camera.ScreenToWorldPoint(new Vector3(posOfScrean.x, posOfScrean.y, 0));

        GameObject effect = (GameObject)Object.Instantiate(clickEffect, Vector3.zero, Quaternion.identity);
        effect.transform.parent = this.transform;

        effect.transform.position = posInWorld;
        // Depth is zeroed in local space after the world placement so the effect lies flat on this
        // panel.
        effect.transform.localPosition = new Vector3(effect.transform.localPosition.x, effect.transform.localPosition.y, 0);
        effect.transform.localEulerAngles = new Vector3(0, 0, 0);
        effect.transform.localScale = Vector3.one;
    }
    #endregion
}

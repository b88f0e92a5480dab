using UnityEngine;

/// <summary>
/// Put on an effect or animation object that shows for a while: after hideTime seconds the object
/// is hidden and destroyed, and the delegate set by the screen that showed it is called, so the
/// screen goes on when the effect is over.
/// </summary>
public class HideDestroyGameObject : MonoBehaviour
{
    public delegate void OnGameObjectHide();

    // Seconds the object shows (set in the prefab, the length of its animation).
    public float hideTime = 1f;

    private OnGameObjectHide hideDelegate;

    public void SetHideDelegate(OnGameObjectHide del)
    {
        hideDelegate = del;
    }

    void Start()
    {
        Invoke("HideGameObject", hideTime);
    }

    void HideGameObject()
    {
        gameObject.SetActive(false);
        Destroy(gameObject);
        if (hideDelegate != null)
        {
            hideDelegate();
        }
    }
}

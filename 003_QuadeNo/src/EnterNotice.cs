/*
 * Holds a static reference to the live component, cleared on destroy, and GetNotice forwards to
 * LoginSceneController.SwitchState when that controller exists.
 */
using UnityEngine;

public class EnterNotice : MonoBehaviour
{
    static EnterNotice instance;
    public static EnterNotice Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }
    public void GetNotice()
    {
        if (LoginSceneController.Instance != null)
        {
            LoginSceneController.Instance.SwitchState();
        }
    }
}

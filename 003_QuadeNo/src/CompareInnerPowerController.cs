using UnityEngine;
using protocol;

/// <summary>
/// The contest of inner power within a fight: while it runs the player taps to push the own side;
/// when the time is up the taps go to the server, which answers who won (the fight shows it).
/// </summary>
public class CompareInnerPowerController : MonoBehaviour
{
    private static CompareInnerPowerController instance;
    public static CompareInnerPowerController Instance
    {
        get
        {
            return instance;
        }
    }

    // Seconds the player may tap (set in the prefab).
    public float interveneTime = 3f;

    private SpriteLink spriteLink;
    private uint taps = 0;
    private bool sent = false;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("pushBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickPush";
    }

    void Start()
    {
        Invoke("SendIntervene", interveneTime);
    }

    void OnDestroy()
    {
        instance = null;
    }

    private void OnClickPush(GameObject go)
    {
        if (sent)
        {
            return;
        }
        taps++;
        spriteLink.GetSpriteText("num").text = string.Empty + taps;
    }

    private void SendIntervene()
    {
        sent = true;
        spriteLink.GetButton("pushBtn").isEnabled = false;
        CGFightInterveneReq req = new CGFightInterveneReq();
        req.des_value = taps;
        GSNetManager.Instance.SendData("protocol.CGFightInterveneReq", req, false);
    }

    /// <summary>
    /// The server has the taps; the contest is over.
    /// </summary>
    public void OnRecvInterveneAck()
    {
        gameObject.SetActive(false);
    }
}

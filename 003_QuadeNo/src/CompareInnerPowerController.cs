using UnityEngine;
using data;

/// <summary>
/// The contest of inner power that ends a fight no side won in its rounds: the screen shows both
/// sides' hp and inner power for a while, then the fight goes on to its end, where the result is
/// sent to the server (FightController.OnClickEndFight) and the server's word is shown.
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

    // Seconds the contest shows (set in the prefab).
    public float interveneTime = 2f;

    private SpriteLink spriteLink;
    private System.Action onOver;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Shows the contest; over is called when its time is up.
    /// </summary>
    public void Init(PBCompareInnerPower contest, System.Action over)
    {
        onOver = over;
        spriteLink.GetSpriteText("blood1").text = string.Empty + contest.blood1;
        spriteLink.GetSpriteText("innerPower1").text = string.Empty + contest.inner_power1;
        spriteLink.GetSpriteText("blood2").text = string.Empty + contest.blood2;
        spriteLink.GetSpriteText("innerPower2").text = string.Empty + contest.inner_power2;
        Invoke("Over", interveneTime);
    }

    private void Over()
    {
        if (onOver != null)
        {
            onOver();
        }
    }

    /// <summary>
    /// The server has decided the contest; the screen goes.
    /// </summary>
    public void OnRecvInterveneAck()
    {
        gameObject.SetActive(false);
    }
}

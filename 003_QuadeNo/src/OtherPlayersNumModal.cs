using UnityEngine;

/// <summary>
/// The settings' dialog (GM_010SheZhi_Res) that chooses how many other players the town shows:
/// a slider from none up to the game's limit (constant 32) with the count beside it. OK saves the
/// count and the town shows that many at once.
/// </summary>
public class OtherPlayersNumModal : MonoBehaviour
{
    private SpriteLink spriteLink;
    private UISlider slider;
    private int maxNum;

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        maxNum = (int)ConfigInstance.Instance().GetConstantFloatValue(32);
        slider = spriteLink.GetSlider("slider");
        slider.sliderValue = (float)SystemConfigSave.Instance().OtherPlayersNum / maxNum;
        EventDelegate.Add(slider.onChange, OnSliderChange);
        OnSliderChange(null);

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOk";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    private int ChosenNum()
    {
        return Mathf.RoundToInt(slider.sliderValue * maxNum);
    }

    private void OnSliderChange(object value)
    {
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("num"), ChosenNum().ToString());
    }

    private void OnClickOk(GameObject go)
    {
        SystemConfigSave.Instance().OtherPlayersNum = ChosenNum();
        MapController.Instance.RefreshPlayersWhenChangeSetting();
        OnClickClose(go);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}

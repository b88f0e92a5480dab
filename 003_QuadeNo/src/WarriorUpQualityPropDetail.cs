/*
 * Shows a before/after comparison once a warrior quality upgrade succeeds: the old and new icons
 * with their quality frames, the price and five stats. The caller passes the old template id,
 * price and stat values captured before the upgrade, and the new values are read from the hero's
 * current warrior. Row i of the "props" transforms shows stat idx2Props[i], and row 5 shows the
 * price.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class WarriorUpQualityPropDetail : MonoBehaviour {
    private SpriteLink spritelink;
    /// <summary>
    /// Maps a row to a stat. The order must match the order the caller captured values in, which
    /// WarriorUpQualitypanel's list uses.
    /// </summary>
    private Dictionary<int, EWarriorIntProps> idx2Props = new Dictionary<int,EWarriorIntProps>();

    // Use this for initialization
    void Awake() {
        spritelink = gameObject.GetComponent<SpriteLink>();
        idx2Props[0] = EWarriorIntProps.WARRIOR_INTPROP_HP;
        idx2Props[1] = EWarriorIntProps.WARRIOR_INTPROP_ATTACK;
        idx2Props[2] = EWarriorIntProps.Defence;
        idx2Props[3] = EWarriorIntProps.MagicAttack;
        idx2Props[4] = EWarriorIntProps.MagicDefence;
    }

    public void Init(uint lastTemplateId, uint lastPrice, List<uint> lastPropValues) {
        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("static.upgradequalitysuccess"));
        WrapWarrior nowWrapWarrior = HeroData.Instance.GetHeroWarrior();
        ItemBase lastItem = ConfigInstance.Instance().GetItem(lastTemplateId);
        IconDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("lasticon"), lastItem.m_AtlasPath, lastItem.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spritelink.GetPackedSprite("lastbg"), lastItem.Quality);

        ItemBase newItem = ConfigInstance.Instance().GetItem(nowWrapWarrior.warrior.templateId);
        IconDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("aftericon"), newItem.m_AtlasPath, newItem.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spritelink.GetPackedSprite("afterbg"), newItem.Quality);
        

        Transform[] propTrans = spritelink.GetTransformArr("props");

        // The price row is fixed at index 5, so "props" needs at least six transforms.
        Transform tmpTrans = propTrans[5];
        UILabel propLabel = tmpTrans.FindChild("Label01").GetComponent<UILabel>();
        UILabel labelLast = tmpTrans.FindChild("Label02").GetComponent<UILabel>();
        UILabel labelNew = tmpTrans.FindChild("Label03").GetComponent<UILabel>();

        LanguageManager.Instance.SetSpriteTextWithStringId(propLabel, "warriorDetail.price");
        labelLast.text = "" + lastPrice;
        labelNew.text = "" + nowWrapWarrior.GetPrice();
        // Stops at the first key past the rows or the captured values. Example: with four values,
        // rows 0 to 3 are filled.
        foreach (int key in idx2Props.Keys) {
            if (key >= propTrans.Length) {
                break;
            }
            EWarriorIntProps eProp = idx2Props[key];
            if (key >= lastPropValues.Count) {
                break;
            }
            tmpTrans = propTrans[key];
            propLabel = tmpTrans.FindChild("Label01").GetComponent<UILabel>();
            labelLast = tmpTrans.FindChild("Label02").GetComponent<UILabel>();
            labelNew = tmpTrans.FindChild("Label03").GetComponent<UILabel>();
            // The stat enum's name is used as the label's string id.
            LanguageManager.Instance.SetSpriteTextWithStringId(propLabel, eProp.ToString());
            labelLast.text = "" + lastPropValues[key];
            labelNew.text = "" + nowWrapWarrior.warrior.GetIntProp(eProp);
        }
    }

    void Start() {
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";
    }

    void OnClickClose() {
        // Closes the GS_UI_MODULE_2 layer, which is where WarriorUpQualitypanel shows this view.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    // Update is called once per frame
    void Update() {

    }
}

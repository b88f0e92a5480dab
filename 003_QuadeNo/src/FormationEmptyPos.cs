/*
 * Marks an empty slot on the formation screen. Assigning pos also attaches the click handler, so
 * the slot responds only after pos is set. A click checks that the formation is below the fighter
 * limit for the hero's level. It then opens the bag in warrior-install mode, aimed at this slot's
 * position.
 */
using data;
using UnityEngine;

/// <summary>
/// 上阵界面 空白站位
/// </summary>
public class FormationEmptyPos : MonoBehaviour
{
    uint _pos;

    public uint pos
    {
        get
        {
            return _pos;
        }
        set
        {
            _pos = value;

            UIButtonMessage gbm = UIButtonMessage.AttachUIButtonMessageForGO(gameObject);
            gbm.functionName = "OnClickEmptyPos";
            gbm.target = gameObject;
        }
    }

    protected void Awake()
    {
    }

    void OnClickEmptyPos(GameObject go)
    {
        // When the config has no entry for the hero's level, the click is ignored.
        LevelTemplate levelTmp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
        if (levelTmp == null) { return; }
        uint maxFighter = levelTmp.maxFighter;

        if (HeroData.Instance.GetFormation().fightWarriors.Count >= maxFighter)
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("formation.reachMax"), string.Empty);
            return;
        }

        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.WarriorInstall);
        WarriorAssembleData wad = new WarriorAssembleData();
        wad.isElement = false;
        wad.pos = pos;
        bsc.SetInitValue(wad);
    }
}

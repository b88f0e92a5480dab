/*
 * Builds the end-of-fight result panel and handles its buttons. OnClickEndFight resets the battle
 * view, may report an inner-power intervention result, and calls CallEndPanel once while isPlaying
 * is set. CallEndPanel destroys both sides' fighters, instantiates the evaluation prefab, works
 * out a star rating and reward values, and fills the panel section that matches the fight type and
 * win or loss. On a loss it wires up to two strengthen shortcuts to OnClickGoToStrengthen.
 * fightLink is repointed to the new panel, and the replay, close and hold-to-record voice handlers
 * below all work through it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using protocol;
using data;

#region mono 战斗类
/*
 * 
 * 战斗模块
 *
 */
public partial class FightController : MonoBehaviour
{
    #region 战斗结束相关
    //战斗结束
    void CallEndPanel()
    {
        // nowEndEvaluateGO is only set below, so a second call while the panel exists does nothing
        // and the fighters are not torn down twice.
        if (nowEndEvaluateGO != null) return;

        // Each side's character objects are destroyed, the dictionary is emptied, and then the
        // fighter component itself is destroyed. Unity defers Destroy to the end of the frame, so
        // rightNowFighter's fighterNick and leaderHero are still readable in the branches below.
        foreach (OneCharactor oc in leftNowFighter.fightCharactors.Values)
        {
            if (oc != null && oc.gameObject != null)
                Destroy(oc.gameObject);
        }
        leftNowFighter.fightCharactors.Clear();
        Destroy(leftNowFighter);

        foreach (OneCharactor oc in rightNowFighter.fightCharactors.Values)
        {
            if (oc != null && oc.gameObject != null)
                Destroy(oc.gameObject);
        }
        rightNowFighter.fightCharactors.Clear();
        Destroy(rightNowFighter);

        // The in-fight bottom bar is hidden by scaling it to zero rather than deactivating it.
        Transform bottomUI = spriteLink.GetTransform("bottomUI");
        bottomUI.localScale = Vector3.zero;

        // The panel is shown on anchor layer 15, the same layer OnClickGoToStrengthen clears.
        // fightLink is switched from the battle UI to this panel, and every later GetTransform,
        // GetButton and GetSpriteText call here and in StopRecord resolves against the panel.
        nowEndEvaluateGO = ((GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightValuate)));
        GameSceneController.Instance.ShowGO(0, 15, nowEndEvaluateGO);
        fightLink = nowEndEvaluateGO.GetComponent<SpriteLink>();
        // bg is placed at x = 1200 and every result section is switched off; each branch below
        // turns on only the sections it fills.
        fightLink.GetTransform("bg").localPosition = new Vector3(1200f, 0f, 0f);
        fightLink.GetTransform("bloodWin").gameObject.SetActive(false);
        fightLink.GetTransform("boss").gameObject.SetActive(false);
        fightLink.GetTransform("win").gameObject.SetActive(false);
        fightLink.GetTransform("lose").gameObject.SetActive(false);
        fightLink.GetTransform("joustWin").gameObject.SetActive(false);
        fightLink.GetTransform("reward").gameObject.SetActive(false);

        // The star rating comes from one of two paths. For a locally simulated Common fight it is
        // the dungeon's configured fightStar. Otherwise an inner-power comparison gives 1, and a
        // plain fight scores by round count: 2 or 3 rounds give 3 stars, 4 or 5 rounds give 2, and
        // 6 or more leave 0.
        int rounds = nowSequence.rounds.Count;
        uint evaluate = 0;
        if (perfectlyFightAsLocalProcedure)
        {
            //组队副本显示三星
            if (_fightType == FightType.Common)
            {
                // For Common fights startFightData is an object array whose first element is the
                // boxed uint war point id. A dungeon missing from config leaves evaluate at 0.
                object[] commonArr = (object[])startFightData;
                uint warPointId = (uint)commonArr[0];
                DungeonBase db = ConfigInstance.Instance().GetDungeon(warPointId);
                if (db != null)
                    evaluate = db.fightStar;
            }
        }
        else
        {
            if (nowSequence.compare_inner_power != null)
                evaluate = 1;
            else
            {
                if (rounds <= 3)
                    evaluate = 3;
                else if (rounds <= 5)
                    evaluate = 2;
            }
        }

        uint goldVal = 0;
        uint expVal = 0;

        // Each award is read in list order and later matches overwrite earlier ones, so values are
        // not summed. Gold keeps the last positive JINBI value, and experience keeps the last
        // reputation-donation value even if that value is 0.
        if (m_lootReward != null)
        {
            for (int i = 0; i < m_lootReward.param_awards.Count; i++)
            {
                if (m_lootReward.param_awards[i].param_award_type == (uint)EParamAwardType.JINBI)
                {
                    if (m_lootReward.param_awards[i].value > 0)
                        goldVal = m_lootReward.param_awards[i].value;
                }
                if (m_lootReward.param_awards[i].param_award_type == (uint)EParamAwardType.PARAM_AWARD_REPUTATION_DONAGE)
                {
                    expVal = m_lootReward.param_awards[i].value;
                }
            }
        }

        // World boss results are handled before the win check, so they show the boss section
        // whether or not the fight was won. The later else branch is therefore reached only by
        // other fight types that lost.
        if (_fightType == FightType.WorldBoss)
        {
            fightLink.GetTransform("boss").gameObject.SetActive(true);
            fightLink.GetTransform("reward").gameObject.SetActive(true);
            // primiFightData holds the server acknowledgement for this fight type. The tip names
            // the boss's leader warrior item and is left unset when either the monster or the item
            // is missing from config.
            GCWorldBossAttackAck worldBossRb = (GCWorldBossAttackAck)primiFightData;
            SpriteLink bossLink = fightLink.GetTransform("boss").GetComponent<SpriteLink>();
            bossLink.GetSpriteText("hurt").text = "" + worldBossRb.this_hurt;
            MonsterBase mb = ConfigInstance.Instance().GetMonsterById(worldBossRb.boss_id);
            if (mb != null)
            {
                ItemBase ib = ConfigInstance.Instance().GetItem(mb.leaderInfo.warriorItemId);
                if (ib != null)
                    LanguageManager.Instance.SetSpriteTextWithStringId(bossLink.GetSpriteText("tip"), "static.worldBoss.report.tip", ib.m_ItemName);
            }
        }
        else if (isWin)
        {
            if (_fightType == FightType.BloodFight)
            {
                // Blood fight wins show both the base stars and the stars after the multiplier.
                // For example, evaluate 2 with factor 3 keeps Sprite01 and Sprite02 of nowStar,
                // shows the rate text "X3=", and keeps Sprite01 to Sprite06 of lastStar, hiding
                // Sprite07 to Sprite09.
                GCBloodFightChooseMonsterAck bfBloodFightAck = (GCBloodFightChooseMonsterAck)primiFightData;
                fightLink.GetTransform("bloodWin").gameObject.SetActive(true);
                SpriteLink bloodWinLink = fightLink.GetTransform("bloodWin").GetComponent<SpriteLink>();
                Transform nowStars = bloodWinLink.GetTransform("nowStar");
                for (int i = (int)evaluate + 1; i <= 3; i++)
                {
                    nowStars.FindChild("Sprite0" + i).gameObject.SetActive(false);
                }
                bloodWinLink.GetSpriteText("rate").text = "X" + bfBloodFightAck.factor + "=";
                Transform lastStars = bloodWinLink.GetTransform("lastStar");
                for (int i = (int)(evaluate * bfBloodFightAck.factor) + 1; i <= 9; i++)
                {
                    lastStars.FindChild("Sprite0" + i).gameObject.SetActive(false);
                }
                //开始计算礼包或Buff显示
                uint levelId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer((ERoleIntVars)ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
                uint BuffId = 0;
                if (levelId != 0)
                {
                    BuffId = ConfigInstance.Instance().GetBlootFightBaseById(levelId).point;
                }
                // The next gift box and buff ids are looked up from the current blood fight level
                // id. Each id is printed as a number, and its section is hidden when the id is 0.
                uint newBoxId = ConfigInstance.Instance().GetNextBoxWithId(levelId);
                uint newBuffId = ConfigInstance.Instance().GetNextBuffWithId(levelId);
                bloodWinLink.GetTransform("award").gameObject.SetActive(true);
                bloodWinLink.GetTransform("buff").gameObject.SetActive(true);
                bloodWinLink.GetSpriteText("award").text = "" + newBoxId;
                if (newBoxId == 0)
                    bloodWinLink.GetTransform("award").gameObject.SetActive(false);
                bloodWinLink.GetSpriteText("buff").text = "" + newBuffId;
                if (newBuffId == 0)
                    bloodWinLink.GetTransform("buff").gameObject.SetActive(false);

                // Stars are hidden from evaluate + 1 upward. For example, evaluate 1 hides Xin02
                // and Xin03, evaluate 0 hides all three, and evaluate 3 or more hides none.
                Transform winStars = bloodWinLink.GetTransform("stars");
                for (int i = (int)evaluate + 1; i <= 3; i++)
                {
                    winStars.FindChild("Xin0" + i).gameObject.SetActive(false);
                }
            }
            else if (_fightType == FightType.JoustFight)
            {
                Transform joustWin = fightLink.GetTransform("joustWin");
                joustWin.gameObject.SetActive(true);
                fightLink.GetTransform("reward").gameObject.SetActive(true);
                SpriteLink joustWinLink = joustWin.GetComponent<SpriteLink>();
                Transform winStars = joustWinLink.GetTransform("stars");
                for (int i = (int)evaluate + 1; i <= 3; i++)
                {
                    winStars.FindChild("Xin0" + i).gameObject.SetActive(false);
                }
                // When allOutInJoust is set, the "normal" text is hidden. The opponent's nickname
                // is shown in both cases.
                if (allOutInJoust)
                {
                    joustWinLink.GetSpriteText("normal").gameObject.SetActive(false);
                }
                //展示比武胜利动画
                LanguageManager.Instance.SetSpriteText(joustWinLink.GetSpriteText("roleName"), rightNowFighter.fighterNick);
            }
            else
            {
                fightLink.GetTransform("win").gameObject.SetActive(true);
                fightLink.GetTransform("reward").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("valuate"), "static.fightevaluate", null);
                //评价
                Transform winStars = fightLink.GetTransform("stars");
                for (int i = (int)evaluate + 1; i <= 3; i++)
                {
                    winStars.FindChild("Xin0" + i).gameObject.SetActive(false);
                }
                //奖励预留 至目前为止任何都不显示
                Transform[] rewardCards = fightLink.GetTransformArr("rewards");
                for (int i = 0; i < rewardCards.Length; i++)
                {
                    rewardCards[i].localScale = Vector3.zero;
                }
                Transform[] warriorItemTs = fightLink.GetTransformArr("warriors");
                for (int i = 0; i < warriorItemTs.Length; i++)
                {
                    warriorItemTs[i].localScale = Vector3.zero;
                }
            }
        }
        else
        {
            fightLink.GetTransform("lose").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("valuate"), "static.comeon", null);
            //先处理胜利的东西 再进行加强按钮的显示处理
            uint herolv = 0;
            // If no level template exists for the hero's level, the method returns here, before
            // the reward text, the slide-in tween and the bottom buttons further down are set up.
            LevelTemplate lt = ((LevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)).GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
            if (lt == null)
                return;
            // maxFighter is the formation size allowed at this level. For example, maxFighter 5
            // with 4 fight warriors offers the install-card shortcut.
            herolv = lt.maxFighter;
            Formation currentFormation = HeroData.Instance.GetFormation();
            UIButtonMessage btnMes = null;

            int canStrengthenNum = 0;
            // strengthenTypes keeps the order in which shortcuts are found, for the reminder text.
            // btnGoes keeps the same order, for laying out the buttons. canStrengthenNum counts
            // both.
            List<strengthenType> strengthenTypes = new List<strengthenType>();
            List<GameObject> btnGoes = new List<GameObject>();
            if (currentFormation.fightWarriors.Count < herolv)
            {
                btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("installcard").gameObject);
                btnMes.target = this.gameObject;
                btnMes.functionName = "OnClickGoToStrengthen";
                btnMes.data = strengthenType.InstallCard;
                strengthenTypes.Add(strengthenType.InstallCard);
                canStrengthenNum++;
                btnGoes.Add(btnMes.gameObject);
            }
            else
            {
                fightLink.GetButton("installcard").gameObject.SetActive(false);
            }
            bool isFind = false;
            // Warriors are scanned until one has an empty slot, among the types from ET_WEAPON up
            // to but not including ET_SHOES, for which the bag holds a usable equip. The inner
            // break ends the type loop, and isFind makes the next outer pass break.
            foreach (uint id in currentFormation.fightWarriors.Values)
            {
                WrapWarrior wh = HeroData.Instance.GetWarriorById(id);
                if (!isFind)
                {
                    for (int i = (int)EEquipType.ET_WEAPON; i < (int)EEquipType.ET_SHOES; i++)
                    {
                        if (!wh.warrior.equipSlots.ContainsKey((EEquipType)i) && HeroData.Instance.IsHasEquipToUse((EEquipType)i))
                        {
                            btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("installequip").gameObject);
                            btnMes.target = this.gameObject;
                            btnMes.functionName = "OnClickGoToStrengthen";
                            btnMes.data = strengthenType.InstallEquip;
                            canStrengthenNum++;
                            btnGoes.Add(btnMes.gameObject);
                            isFind = true;
                            strengthenTypes.Add(strengthenType.InstallEquip);
                            break;
                        }
                    }
                }
                else
                    break;
            }
            if (!isFind)
            {
                fightLink.GetButton("installequip").gameObject.SetActive(false);
            }

            // The card and equip checks run without a limit, but every later check runs only while
            // fewer than two shortcuts were found. Since each check adds at most one, at most two
            // buttons are ever shown, and any check that is skipped or finds nothing hides its
            // button.
            isFind = false;
            if (canStrengthenNum < 2)
            {
                foreach (uint id in currentFormation.fightWarriors.Values)
                {
                    if (HeroData.Instance.IsHasSkillToUse(id))
                    {
                        btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("installskill").gameObject);
                        btnMes.target = this.gameObject;
                        btnMes.functionName = "OnClickGoToStrengthen";
                        btnMes.data = strengthenType.InstallSkill;
                        canStrengthenNum++;
                        btnGoes.Add(btnMes.gameObject);
                        strengthenTypes.Add(strengthenType.InstallSkill);
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    fightLink.GetButton("installskill").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("installskill").gameObject.SetActive(false);
            }

            isFind = false;
            if (canStrengthenNum < 2)
            {
                uint heroLevel = HeroData.Instance.HeroLevel;

                // A warrior qualifies when any item in its equip slots has a level below the hero
                // level. The search stops at the first match.
                foreach (uint id in currentFormation.fightWarriors.Values)
                {
                    if (!isFind)
                    {
                        WrapWarrior wh = HeroData.Instance.GetWarriorById(id);
                        foreach (WrapPBUniqueId wid in wh.warrior.equipSlots.Values)
                        {
                            WrapEquip we = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(wid);
                            if (we.equip.level < heroLevel)
                            {
                                btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("equipstrengthen").gameObject);
                                btnMes.target = this.gameObject;
                                btnMes.functionName = "OnClickGoToStrengthen";
                                btnMes.data = strengthenType.equipStrengthen;
                                canStrengthenNum++;
                                btnGoes.Add(btnMes.gameObject);
                                isFind = true;
                                strengthenTypes.Add(strengthenType.equipStrengthen);
                                break;
                            }
                        }
                    }
                    else
                        break;
                }
                if (!isFind)
                {
                    fightLink.GetButton("equipstrengthen").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("equipstrengthen").gameObject.SetActive(false);
            }

            isFind = false;
            if (canStrengthenNum < 2)
            {
                foreach (uint id in currentFormation.fightWarriors.Values)
                {
                    if (isFind)
                        break;
                    WrapWarrior wh = HeroData.Instance.GetWarriorById(id);
                    foreach (WrapPBUniqueId wid in wh.warrior.skillSlots.Values)
                    {
                        WrapSkill ws = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(wid);
                        // A skill counts as upgradable while its level is below the maximum level
                        // that LuaCalcValue gives for its template id.
                        if (ws.skill.level < LuaCalcValue.GetItemMaxLevel(ws.skill.template_id))
                        {
                            btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("skillupgrade").gameObject);
                            btnMes.target = this.gameObject;
                            btnMes.functionName = "OnClickGoToStrengthen";
                            btnMes.data = strengthenType.SkillUpgrade;
                            canStrengthenNum++;
                            btnGoes.Add(btnMes.gameObject);
                            isFind = true;
                            strengthenTypes.Add(strengthenType.SkillUpgrade);
                            break;
                        }
                    }
                }

                if (!isFind)
                {
                    fightLink.GetButton("skillupgrade").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("skillupgrade").gameObject.SetActive(false);
            }

            isFind = false;
            // The develop and acupoint shortcuts also need the hero level to reach the unlock
            // level configured for that feature in BtnLevCtr. The develop check looks for any
            // fight warrior with positive EWarriorBloodconPoints.
            BtnLevCtrBase blcb = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.EFunDevelopBone);
            if (canStrengthenNum < 2 && HeroData.Instance.HeroLevel >= blcb.m_Lev)
            {
                foreach (uint id in currentFormation.fightWarriors.Values)
                {
                    WrapWarrior wh = HeroData.Instance.GetWarriorById(id);
                    if (wh.warrior.GetIntProp((EWarriorIntProps)EWarriorIntProps.EWarriorBloodconPoints) > 0)
                    {
                        btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("develop").gameObject);
                        btnMes.target = this.gameObject;
                        btnMes.functionName = "OnClickGoToStrengthen";
                        btnMes.data = strengthenType.Develop;
                        canStrengthenNum++;
                        btnGoes.Add(btnMes.gameObject);
                        isFind = true;
                        strengthenTypes.Add(strengthenType.Develop);
                        break;
                    }
                }
                if (!isFind)
                {
                    fightLink.GetButton("develop").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("develop").gameObject.SetActive(false);
            }

            isFind = false;
            blcb = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.EFunWarriorAcupoint);
            if (canStrengthenNum < 2 && HeroData.Instance.HeroLevel >= blcb.m_Lev)
            {
                // An acupoint qualifies while its level is below the configured acupoint level
                // cap. As in the other checks, the first match ends the search.
                uint acupointMaxLevel = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemValueConst.EConstAcupointLevel);
                foreach (uint id in currentFormation.fightWarriors.Values)
                {
                    if (isFind)
                        break;
                    WrapWarrior wh = HeroData.Instance.GetWarriorById(id);
                    foreach (PBAcupoint pa in wh.warrior.acupoints.Values)
                    {
                        if (pa.level < acupointMaxLevel)
                        {
                            btnMes = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("acupointupgrade").gameObject);
                            btnMes.target = this.gameObject;
                            btnMes.functionName = "OnClickGoToStrengthen";
                            btnMes.data = strengthenType.AcupointUpgrade;
                            canStrengthenNum++;
                            btnGoes.Add(btnMes.gameObject);
                            isFind = true;
                            strengthenTypes.Add(strengthenType.AcupointUpgrade);
                            break;
                        }
                    }
                }
                if (!isFind)
                {
                    fightLink.GetButton("acupointupgrade").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("acupointupgrade").gameObject.SetActive(false);
            }

            // The found buttons are re-centred horizontally and keep the first button's y and z.
            // One button moves to x = 0. Two buttons move to x = -85 and x = 85, half of 170 each
            // side. With no buttons, nothing is moved.
            float btnPositionX = 170;
            if (btnGoes.Count == 1)
            {
                Vector3 preRevise = btnGoes[0].transform.localPosition;
                btnGoes[0].transform.localPosition = new Vector3(0, preRevise.y, preRevise.z);
            }
            else if (btnGoes.Count == 2)
            {
                Vector3 preRevise = btnGoes[0].transform.localPosition;
                btnGoes[0].transform.localPosition = new Vector3(-btnPositionX / 2, preRevise.y, preRevise.z);
                btnGoes[1].transform.localPosition = new Vector3(btnPositionX / 2, preRevise.y, preRevise.z);
            }

            SpriteLink loseLink = fightLink.GetTransform("lose").GetComponent<SpriteLink>();
            UILabel reminderLabel = loseLink.GetSpriteText("reminderLabel");
            reminderLabel.text = string.Empty;
            if (_fightType == FightType.BloodFight)
            {
                loseLink.GetTransform("other").gameObject.SetActive(false);
                loseLink.GetTransform("blood").gameObject.SetActive(true);
                // For blood fights the lose view shows the runs left today, computed as the
                // configured daily maximum minus the used count. A pos of 0 shows the "beyond"
                // text with the configured display rank instead of a numbered rank.
                GCBloodFightChooseMonsterAck bfBloodFightAck = (GCBloodFightChooseMonsterAck)primiFightData;
                uint useTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer((ERoleIntVars)ERoleIntVars.RoleIntVars_BloodFight_DestroyMeltons);
                uint maxTime = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemValueConst.EConstPerDayBloodFightMaxTimes);
                if ((maxTime - useTime) >= 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(loseLink.GetSpriteText("times"), "static.bloodFight.lastTime", (maxTime - useTime));
                }
                if (bfBloodFightAck.pos != 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(loseLink.GetSpriteText("rank"), "static.bloodFight.nowRank", bfBloodFightAck.pos);
                }
                else
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(loseLink.GetSpriteText("rank"), "static.bloodFight.beyond", ConfigInstance.Instance().SCGetConstantValueById((uint)SystemValueConst.EConstBloodMonsterDisPlayRank));
                }
            }
            else
            {
                loseLink.GetTransform("other").gameObject.SetActive(false);
                loseLink.GetTransform("blood").gameObject.SetActive(false);
                if (_fightType == FightType.WorldBoss)
                {
                    if (goldVal > 0)
                    {
                        loseLink.GetTransform("other").gameObject.SetActive(true);
                        loseLink.GetSpriteText("coin").text = "" + goldVal;
                    }
                }
                else
                {
                    // Each found shortcut adds one reminder line. The text id is "reminder."
                    // followed by the enum member name, for example "reminder.InstallCard", and
                    // lines are joined with newlines in the order found. The label stays empty
                    // when no shortcut was found.
                    string tip = string.Empty;
                    for (int i = 0; i < strengthenTypes.Count; i++)
                    {
                        if (i > 0)
                            tip += "\n";
                        tip += LanguageManager.Instance.GetTextById("reminder." + strengthenTypes[i]);
                    }
                    if (!string.IsNullOrEmpty(tip))
                        LanguageManager.Instance.SetSpriteText(reminderLabel, tip);
                }
            }
        }

        LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("reward"), "static.dizijingyan", null);
        // expVal is unsigned, so this branch covers only 0, which shows the "static.not" text in
        // place of a number.
        if (expVal <= 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("rewardVal"), "static.not", null);
        }
        else
        {
            fightLink.GetSpriteText("rewardVal").text = "" + expVal;
        }

        // The background slides to the origin over 0.3 s with a bounce. When it finishes, the
        // tween calls OnEndPanelStop on this object and passes expVal as its data.
        TweenPosition tp = fightLink.GetTransform("bg").gameObject.AddComponent<TweenPosition>();
        tp.duration = 0.3f;
        tp.from = nowEndEvaluateGO.transform.localPosition;
        tp.to = Vector3.zero;
        tp.method = UITweener.Method.BounceIn;
        tp.callWhenFinished = "OnEndPanelStop";
        tp.data = expVal;
        tp.eventReceiver = this.gameObject;

        // Both continue and exit close the panel through OnClickClose. Review replays the fight
        // through OnClickReview.
        UIButtonMessage btnM = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("review").gameObject);
        btnM.target = this.gameObject;
        btnM.functionName = "OnClickReview";

        btnM = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("continue").gameObject);
        btnM.target = this.gameObject;
        btnM.functionName = "OnClickClose";

        //增加左下角的按钮;
        UIEventListener my = UIEventListener.Get(fightLink.GetButton("voice").gameObject);
        my.onPress = OnPressVoiceBtn;

        btnM = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("exit").gameObject);
        btnM.target = this.gameObject;
        btnM.functionName = "OnClickClose";
        VIPLevelConfig vlc = (VIPLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel);
        uint needLevel = 0;
        ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.EVIPControlType_InvestigatePlayer, ref needLevel);
        // The voice button is shown only for player-versus-player fight types, and only when the
        // player's VIP level reaches the level configured for InvestigatePlayer. In Rob fights it
        // is hidden when the opponent's leader id matches a robot template, and otherwise keeps
        // its prefab state. All other fight types hide it.
        switch (_fightType)
        {
            case FightType.SwordArena:
            case FightType.JoustFight:
            case FightType.Revenge:
            case FightType.WrestSlot:
            case FightType.CounterAttack:
                if (needLevel <= ConfigInstance.Instance().GetMyVIPLV())
                {
                    fightLink.GetButton("voice").gameObject.SetActive(true);
                }
                else
                {
                    fightLink.GetButton("voice").gameObject.SetActive(false);
                }
                break;
            case FightType.Rob:
                RobotConfig robotConfig = ((RobotConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Robot));
                RobotTemplate rt = robotConfig.GetRobotById(rightNowFighter.leaderHero.id);
                if (rt != null)
                {
                    fightLink.GetButton("voice").gameObject.SetActive(false);
                }
                break;
            default:
                fightLink.GetButton("voice").gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Leaves the fight for the screen that matches the chosen shortcut. Fight state and scene
    /// music are restored, and several anchor layers are cleared, including layer 15 that holds the
    /// result panel, before the new screen opens.
    /// </summary>
    void OnClickGoToStrengthen(GameObject go)
    {
        isFighting = false;
        SoundManager.Instance().PlayGameSceneMusic();
        OnClose();
        GameSceneController.Instance.DestroyAllGO(0, 6);
        GameSceneController.Instance.DestroyAllGO(0, 15);
        GameSceneController.Instance.DestroyAllGO(0, 14);
        GameSceneController.Instance.DestroyAllGO(0, 10);
        GameSceneController.Instance.DestroyAllGO(0, 12);
        GameSceneController.Instance.DestroyAllGO(0, 8);

        // data holds the strengthenType set when CallEndPanel wired this button.
        strengthenType st = (strengthenType)((int)go.GetComponent<UIButtonMessage>().data);
        switch (st)
        {
            case strengthenType.AcupointUpgrade:
                // Acupoint and develop both open the warrior detail panel for the hero's own
                // warrior and differ only in the tab it starts on: 4 for acupoint and 3 for
                // develop. Install equip and install skill open the same prefab without choosing a
                // tab.
                GameObject wdp = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                WarriorDetailPanel wdPanel = wdp.GetComponent<WarriorDetailPanel>();
                wdPanel.WarriorTemplateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
                ITogglePanelBase wdPanel2 = wdPanel.GetComponent<ITogglePanelBase>();
                wdPanel2.StartPanelIndex = 4;//便于直接定位地筋入口
                break;
            case strengthenType.Develop:
                GameObject wdp3 = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                WarriorDetailPanel wdPanel3 = wdp3.GetComponent<WarriorDetailPanel>();
                wdPanel3.WarriorTemplateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
                ITogglePanelBase wdPanel4 = wdPanel3.GetComponent<ITogglePanelBase>();
                wdPanel4.StartPanelIndex = 3;
                break;
            case strengthenType.equipStrengthen:
                BagManager.Instance.CreateNewBagShowController(BagUIType.EquipCheck);
                break;
            case strengthenType.SkillUpgrade:
                BagManager.Instance.CreateNewBagShowController(BagUIType.SkillCheck);
                break;
            case strengthenType.InstallCard:
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_009ZhenFa);
                break;
            case strengthenType.InstallEquip:
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                break;
            case strengthenType.InstallSkill:
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                break;
        }
    }

    /// <summary>
    /// Removes the result panel and replays the fight. Setting reviewNow before the reload is what
    /// keeps OnClickEndFight from sending the intervention request again when the replay ends.
    /// </summary>
    void OnClickReview()
    {
        if (nowEndEvaluateGO != null)
            Destroy(nowEndEvaluateGO);

        reviewNow = true;
        ReleaseResource(false);
        AfterResourcesLoaded();
    }

    #region 录制语音相关 已确认丢失功能 为解决新手引导问题必须 发生在实际玩家相遇的战斗结束后
    /// <summary>
    /// Holding the button starts recording. Releasing it stops recording half a second later
    /// through a coroutine.
    /// </summary>
    protected void OnPressVoiceBtn(GameObject go, bool isPressed)
    {
        Debug.LogError("Press VoiceBtn,the state is :" + isPressed + "the obj is :" + go);
        if (isPressed)
        {
            StartRecord();
        }
        else
        {
            StartCoroutine(WaitAndStopRecord(0.5f));
        }
    }

    IEnumerator WaitAndStopRecord(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        StopRecord();
    }

    void StartRecord()
    {
        // isRecording makes repeated presses start only one recording and lets StopRecord act only
        // once per recording.
        if (isRecording == false)
        {
            isRecording = true;
            GameSceneController.Instance.ShowAnim(Consts.GamePrefabPath + Consts.GM_054Record_Ani);

            // The recording goes into an "AV" folder under the data path, named after the role id,
            // and the folder is created on first use. The native recorder is called only on iPhone
            // and Android players, so on other platforms only the animation is shown.
            string dicPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
            if (!System.IO.Directory.Exists(dicPath))
            {
                System.IO.Directory.CreateDirectory(dicPath);
            }
            string audioFileName = Consts.AU_TemporaryFile;
            Debug.Log("the audioFileName is " + audioFileName);

            string audioPath = dicPath + "/" + audioFileName;
            // 固定的 只能在真机上录制 模拟器会报错
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                NativeInterface.AVAudioRecorderIphone_Wrapper(dicPath, audioFileName);
            }
        }
    }

    void StopRecord()
    {
        if (isRecording == true)
        {
            // Closes the recording animation on the animation layer, stops the native recorder,
            // and sends the clip to the opponent's leader id. The voice button is then disabled,
            // so each result panel sends at most one message.
            isRecording = false;
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);

            NativeInterface.AVAudioRecorderStop_Wrapper((int)rightNowFighter.leaderHero.id);//停止录音 发送接受者ID
            NativeInterface.AVAudioRecorderSend_Wrapper((int)rightNowFighter.leaderHero.id, 2);//将录制的语音发送给后台// right 接受的数值是发送着决定的
            //按钮置灰
            fightLink.GetButton("voice").isEnabled = false;
        }
    }
    #endregion 录制语音相关 已确认丢失功能 为解决新手引导问题必须 发生在实际玩家相遇的战斗结束后

    //在战斗结束情况（比较复杂） 1) 评价界面点击关闭 2) 评价界面结束之后动画没结束之前点击关闭按钮
    void OnClickClose()
    {
        // The result panel is removed before OnClose when it exists, so closing also works if the
        // panel was never created.
        if (nowEndEvaluateGO != null)
            Destroy(nowEndEvaluateGO);

        OnClose();
    }

    //在战斗结束瞬间 回顾界面下不会被外部调用
    void OnClickEndFight()
    {
        // The first tutorial fight skips the result panel and closes straight away.
        if (_fightType == FightType.FirstFight)//新手第一次战斗特殊处理
        {
            OnClose();
            return;
        }

        // Restores the battle camera and layout and destroys any leftover skill-screen, scene and
        // inner-power effect objects, before the result panel is built on top.
        ControlSceneBg(false, 1, false);
        spriteLink.GetTransform("top").gameObject.SetActive(true);
        spriteLink.GetTransform("bottomUI").localScale = Vector3.zero;
        fightRoot.localPosition = Vector3.zero;
        fightRoot.localScale = Vector3.one;
        sceneBG.localScale = Vector3.one;

        if (csSNGO != null)
        {
            Destroy(csSNGO);
        }
        if (nowSkillScreenGO != null)
        {
            Destroy(nowSkillScreenGO);
        }
        if (csSceneGO != null)
        {
            Destroy(csSceneGO);
        }
        if (nowCompareInnerPowerGO != null)
        {
            Destroy(nowCompareInnerPowerGO);
        }
        // When the sequence has an inner-power comparison with a positive intervene value and this
        // is not a replay, the server is told whether camp 1 won: 1 for a win, 0 otherwise.
        if (nowSequence.compare_inner_power != null && nowSequence.compare_inner_power.intervene > 0 && reviewNow == false)//内功比试发送场景数值给后台
        {
            CGFightInterveneReq crb = new CGFightInterveneReq();
            crb.des_value = 0;
            crb.camp1_win = isWin == true ? (uint)1 : 0;
            GSNetManager.Instance.SendData("protocol.CGFightInterveneReq", crb, false);
        }

        // isPlaying is cleared before CallEndPanel runs, so the panel is built only once per
        // playback. Music is turned off first.
        if (isPlaying == true)
        {
            isPlaying = false;
            SoundManager.Instance().TurnOffMusic();
            CallEndPanel();
        }
    }
    #endregion 战斗结束相关
}
#endregion mono 战斗类

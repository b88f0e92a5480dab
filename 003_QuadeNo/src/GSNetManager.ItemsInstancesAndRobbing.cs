/*
 * Handles server messages for the player's bags, form books, words, template items, warriors,
 * equipment, skills, gems, dungeons, inn summons, the login raffle and robbing. Every handler
 * casts the untyped message object to its protocol type and then does one of two things.
 * Notifications write into the shared HeroData singleton, which later UI reads. Acknowledgements
 * check the error code first, show it through ErrorCodeController and return early, and otherwise
 * refresh whichever screens are open. Each UI call is guarded by a null check on that panel's
 * static Instance, so a message that arrives while a screen is closed only changes data.
 */
using System.Net.Sockets;
using protocol;
using data;
using UnityEngine;

public partial class GSNetManager : INetManager
{
    /// <summary>
    /// Returns the static m_instance field as it is. That field starts as null, so callers get null
    /// until it has been assigned.
    /// </summary>
    static public GSNetManager Instance
    {
        get { return m_instance; }
    }
    private static GSNetManager m_instance = null;

    /// <summary>
    /// 获得法书
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCBagsAddFormBookNtf(object obj)
    {
        // Wraps the incoming form_book together with HeroData and adds it to the form-book bag. If
        // a HelpManager exists, it then fires a first-got-item trigger keyed by the book's
        // template id. The count is fixed at 1 because each notification carries a single
        // form_book.
        GCBagsAddFormBookNtf msg = (GCBagsAddFormBookNtf)obj;
        WrapFormBook wraper = new WrapFormBook(HeroData.Instance);
        wraper.formBook = msg.form_book;
        HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).Add(wraper);

        if (HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
            cond.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            // The template id goes through int into EItemIdForHelp. An id with no matching enum
            // member still yields an enum value, and that value is passed on unchanged.
            cond.condValue = (EItemIdForHelp)(int)wraper.formBook.template_id;
            cond.condValue_2 = 1;
            HelpManager.Instance().OnModuleTrigger(cond);
        }
    }

    /// <summary>
    /// 删除法书
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCBagsDelFormBookNtf(object obj)
    {
        GCBagsDelFormBookNtf msg = (GCBagsDelFormBookNtf)obj;
        // Removal is by unique id and is left entirely to the bag's DelateFormBook. This handler
        // does no lookup of its own.
        HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).DelateFormBook(msg.id);
    }

    /// <summary>
    /// 更新法书
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCUpdateFormBookNtf(object obj)
    {
        GCUpdateFormBookNtf msg = (GCUpdateFormBookNtf)obj;
        Bag bag = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks);
        // The lookup key wraps form_book.id in WrapPBUniqueId. A match in formBooks therefore
        // depends on that wrapper's equality, not on object identity.
        WrapPBUniqueId key = new WrapPBUniqueId(msg.form_book.id);

        // Only books already present in the bag are replaced. An update for an id the bag does not
        // hold is dropped, so update messages never create new books.
        if (bag.formBooks.ContainsKey(key))
        {
            WrapFormBook wraper = new WrapFormBook(HeroData.Instance);
            wraper.formBook = msg.form_book;
            // A fresh wrapper holding the new data is passed to bag.Add under the same id as the
            // existing entry. The old wrapper is not modified in place.
            bag.Add(wraper);
        }
    }

    void _ProccessGCInstallFormBookAck(object obj)
    {
        // A nonzero err_code shows the error and skips all refreshes. On success, the form-book
        // subpanel is notified first and the formation's form-book info second, and a panel that
        // is not open is skipped.
        GCInstallFormBookAck ack = (GCInstallFormBookAck)obj;

        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (FormSubFormBook.Instance != null)
        {
            FormSubFormBook.Instance.OnChangeFromSuccess();
        }

        if (FormSubFormation.Instance != null)
        {
            FormSubFormation.Instance.RefreshFormBookInfo();
        }
    }

    void _ProccessGCUpgradeFormBookAck(object obj)
    {
        // Same error gate as the install ack. On success it refreshes up to three screens in this
        // order: formation info, the form-book level-up view, then the upgrade controller.
        GCUpgradeFormBookAck ack = (GCUpgradeFormBookAck)obj;

        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // 刷新自己页面.
        if (FormSubFormation.Instance != null)
        {
            FormSubFormation.Instance.RefreshFormBookInfo();
        }

        if (FormSubFormBook.Instance != null)
        {
            FormSubFormBook.Instance.OnFormLevelUp();
        }

        if (FormUpgradeController.Instance != null)
        {
            FormUpgradeController.Instance.OnRecvGCUpgradeFormBookAck();
        }
    }

    /// <summary>
    /// 收到物品改变通知
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCBagsAddWordsNtf(object obj)
    {
        // Mirrors the form-book add for the words bag. There is no help-module trigger here.
        GCBagsAddWordsNtf msg = (GCBagsAddWordsNtf)obj;
        WrapWords wraper = new WrapWords(HeroData.Instance);
        wraper.words = msg.words;
        HeroData.Instance.GetBagByType(EBagType.BagType_Words).Add(wraper);
    }

    void _ProccessGCBagsDelWordsNtf(object obj)
    {
        GCBagsDelWordsNtf msg = (GCBagsDelWordsNtf)obj;
        // Deletes by unique id through the bag's DelateWord method.
        HeroData.Instance.GetBagByType(EBagType.BagType_Words).DelateWord(msg.id);
    }

    void _ProccessGCUpdateWordsNtf(object obj)
    {
        GCUpdateWordsNtf msg = (GCUpdateWordsNtf)obj;

        Bag bag = HeroData.Instance.GetBagByType(EBagType.BagType_Words);

        WrapPBUniqueId key = new WrapPBUniqueId(msg.words.id);

        // Same rule as form-book updates: the words entry is replaced only if its id is already a
        // key in bag.words. Otherwise the message is ignored.
        if (bag.words.ContainsKey(key))
        {
            WrapWords wraper = new WrapWords(HeroData.Instance);
            wraper.words = msg.words;

            bag.Add(wraper);
        }
    }

    /// <summary>
    /// 添加普通道具
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCBagsAddTemplateItemNtf(object obj)
    {
        GCBagsAddTemplateItemNtf msg = (GCBagsAddTemplateItemNtf)obj;

        // Looks up the item config for the template id. The "new item" bookkeeping below runs only
        // when that config exists.
        ItemBase itemBase = ConfigInstance.Instance().GetItem(msg.template_id);
        if (itemBase != null)
        {
            // The config is cast to BagTypeConfig to find which bag type the item's ItemType
            // belongs to. The template can be null, and then the new-info step is skipped.
            BagTypeConfig config = (BagTypeConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType);
            BagTypeTemplate template = config.GetBagTypeTemplate(itemBase.ItemType);
            // New-info is recorded only when no bag view of that UI type is currently open. An
            // item that lands in the bag the player is already viewing does not raise the
            // main-menu marker.
            if (template != null && BagManager.Instance.GetBagShowControllerByUIType((BagUIType)template.bagType) == null)
            {
                ExistInfoManager.Instance.CheckTemplate(msg.template_id);
                MainMenu.Instance.RefreshTemplateNewInfo();
            }
        }

        // The count is added to HeroData whether or not a config entry was found. Unknown template
        // ids are still stored.
        HeroData.Instance.AddTemplateItem(msg.template_id, msg.num);

        if (RobInfoListController.Instance != null)     //由于金币会推 所以要重新刷新被抢对象.
        {
            // Runs on every template-item addition, not only after a rob, because any item push
            // may change the rob list.
            RobInfoListController.Instance.OnRobSuccess();
        }

        // Runs after HeroData has been updated, so every panel that refreshes reads the new
        // counts.
        IPanelBase.RefreshAll();

        if (HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
            cond.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            // The trigger carries both the item and the amount. For example, receiving 5 of
            // template 1001 sends condValue 1001 and condValue_2 5.
            cond.condValue = (EItemIdForHelp)(int)msg.template_id;
            cond.condValue_2 = (int)msg.num;
            HelpManager.Instance().OnModuleTrigger(cond);
        }
    }

    /// <summary>
    /// 删除普通道具
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCBagsDelTemplateItemNtf(object obj)
    {
        GCBagsDelTemplateItemNtf msg = (GCBagsDelTemplateItemNtf)obj;
        // Subtracts the count first and refreshes the main-menu new-info and all panels
        // afterwards. The refreshes therefore see the reduced quantity.
        HeroData.Instance.DelTemplateItem(msg.template_id, msg.num);
        MainMenu.Instance.RefreshTemplateNewInfo();

        IPanelBase.RefreshAll();
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCUseItemAck(object obj)
    {
        // On success it refreshes whatever bag view is current, whatever its UI type. Item counts
        // themselves are not changed in this handler.
        GCUseItemAck ack = (GCUseItemAck)obj;

        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
    }

    void _ProccessGCOpenTreasureBoxNtf(object obj)
    {
        GCOpenTreasureBoxNtf msg = (GCOpenTreasureBoxNtf)obj;

        // Passes the rewards straight to the scene controller with an empty string and false as
        // the other two arguments.
        GameSceneController.Instance.ShowRewards(msg.rewards, string.Empty, false);
    }

    /// <summary>
    /// 装备武将返回
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCSetFightWarriorAck(object obj)
    {
        GCSetFightWarriorAck msg = (GCSetFightWarriorAck)obj;

        // This refresh sits before the error check, so the attribute panel is redrawn after both a
        // successful and a rejected change.
        if (FormSubFormation.Instance != null)      // 刷新属性面板
        {
            FormSubFormation.Instance.RefreshSpec();
        }

        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
            // On failure the companion formation is also rebuilt from the stored formation data.
            // This puts the view back to what HeroData holds, not what the player attempted.
            if (CompanionFormationController.Instance != null)
            {
                CompanionFormationController.Instance.SetWithFormationData();
            }
            return;
        }

        // On success the formation is rebuilt the same way, so both outcomes leave the formation
        // view in sync.
        if (CompanionFormationController.Instance != null)
        {
            CompanionFormationController.Instance.SetWithFormationData();
        }

        // The bag list is refreshed only when the current view is the warrior-install screen.
        // Other bag views are left alone.
        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.WarriorInstall)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
    }

    void _ProccessGCSetFiveElementWarriorAck(object obj)
    {
        // Unlike the fight-warrior ack, this one does no attribute-panel or formation refresh.
        // Success only redraws an open warrior-install bag view.
        GCSetFiveElementWarriorAck msg = (GCSetFiveElementWarriorAck)obj;

        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);

            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.WarriorInstall)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
    }

    /// <summary>
    /// 武将上阵
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCAddFightCardWarriorNtf(object obj)
    {
        GCAddFightCardWarriorNtf msg = (GCAddFightCardWarriorNtf)obj;

        // Places the card at msg.pos in HeroData's fight-warrior slots. No UI is refreshed here.
        HeroData.Instance.InstallFightWarriorCard(msg.card, msg.pos);
    }

    /// <summary>
    /// 武将下阵
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCDelFightCardWarriorNtf(object obj)
    {
        GCDelFightCardWarriorNtf msg = (GCDelFightCardWarriorNtf)obj;

        // Removal is keyed by the warrior's template_id, not by its slot position.
        HeroData.Instance.UnInstallFightWarrior(msg.template_id);
    }

    /// <summary>
    /// 武将上阵
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCAddFiveElementWarriorNtf(object obj)
    {
        GCAddFiveElementWarriorNtf msg = (GCAddFiveElementWarriorNtf)obj;

        // Five-element counterpart of the fight-card install. The card goes into the position
        // given by msg.pos.
        HeroData.Instance.InstallElementWarriorCard(msg.card, msg.pos);
    }

    /// <summary>
    /// 武将下阵
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCDelFiveElementWarriorNtf(object obj)
    {
        GCDelFiveElementWarriorNtf msg = (GCDelFiveElementWarriorNtf)obj;

        // Removes the five-element warrior identified by template_id.
        HeroData.Instance.UnInstallElementWarrior(msg.template_id);
    }

    /// <summary>
    /// 换位
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCHeroWarriorPosChangeNtf(object obj)
    {
        GCHeroWarriorPosChangeNtf msg = (GCHeroWarriorPosChangeNtf)obj;

        // Hands the new position data to HeroData, which applies the swap. There is no UI refresh
        // in this handler.
        HeroData.Instance.ChangeHeroWarriorPos(msg.pos);
    }

    /// <summary>
    /// 更新武将
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCUpdateHeroWarriorNtf(object obj)
    {
        GCUpdateHeroWarriorNtf msg = (GCUpdateHeroWarriorNtf)obj;

        // Replaces the hero warrior data before any refresh, so the main menu and the
        // warrior-check view show the updated hero.
        HeroData.Instance.ChangeHeroWarrior(msg.hero);

        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.Refresh();
        }

        // Finds the warrior-check view by UI type, so it is refreshed even when it is not the
        // current bag view.
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) != null)
        {
            BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck).RefreshItemShowInfo();
        }
    }

    /// <summary>
    /// 装备穿戴
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCInstallEquipAck(object obj)
    {
        GCInstallEquipAck mmsg = (GCInstallEquipAck)obj;

        // Equipment install: errors stop here, before any refresh.
        if (mmsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(mmsg.err_code);
            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null)
        {
            // The bag list is refreshed only when the current view is one of the five
            // equipment-install slot views: clothes, weapon, hat, ornament or shoes.
            if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallClothes
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallWeapon
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallHat
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallOragment
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallShoes)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }

        // The warrior detail panel is refreshed after the bag view, whichever bag view was open.
        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
            return;
        }
    }

    /// <summary>
    /// 装备卸载
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCUninstallEquipAck(object obj)
    {
        GCUninstallEquipAck mmsg = (GCUninstallEquipAck)obj;

        // Uninstall follows the same gate and the same refresh order as the install ack above.
        if (mmsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(mmsg.err_code);
            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null)
        {
            if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallClothes
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallWeapon
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallHat
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallOragment
                || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallShoes)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
            return;
        }
    }

    /// <summary>
    /// 技能自动装备
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCInstallSkillAck(object obj)
    {
        GCInstallSkillAck mmsg = (GCInstallSkillAck)obj;

        // Skill install: on success only the SkillInstall bag view is refreshed, plus the warrior
        // detail panel if it is open.
        if (mmsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(mmsg.err_code);
            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.SkillInstall)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
        }
    }

    /// <summary>
    /// 技能卸载
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCUninstallSkillAck(object obj)
    {
        GCUninstallSkillAck mmsg = (GCUninstallSkillAck)obj;

        // Skill uninstall uses the same error gate and refresh targets as skill install.
        if (mmsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(mmsg.err_code);
            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.SkillInstall)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
        }
    }

    /// <summary>
    /// 锻造
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCUpgradeEquipAck(object obj)
    {
        GCUpgradeEquipAck msg = (GCUpgradeEquipAck)obj;

        // Equipment upgrade: a failure shows the error and stops, so none of the animations or
        // refreshes run.
        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
            return;
        }

        if (EquipStrengthen.Instance != null)
        {
            // The strengthen animation starts before the stats are refreshed on the same panel.
            EquipStrengthen.Instance.ShowStrengthenAnim();
            EquipStrengthen.Instance.RefreshSpec();
        }

        // The bag list is refreshed only if the current view is the equipment-check screen.
        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipCheck)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
        }

        // 刷新装备锻造页面
        if (EquipStrengthenPanel.Instance != null)
        {
            EquipStrengthenPanel.Instance.RefreshSpec();
        }

        // The change notice appears only when EquipStrengthen is open and no WarriorDetailPanel is
        // open, so strengthening from the detail panel shows no notice.
        if (EquipStrengthen.Instance != null && WarriorDetailPanel.Instance == null)
        {
            EquipStrengthen.Instance.ShowChangeNotice();
        }
    }

    void _ProccessGCUpgradeSkillAck(object obj)
    {
        GCUpgradeSkillAck msg = (GCUpgradeSkillAck)obj;

        // On failure the skill-upgrade view is also refreshed, so its display reflects the current
        // data after the rejected upgrade.
        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
            if (SkillUpgradeController.Instance != null)
            {
                SkillUpgradeController.Instance.RefreshSpec();
            }
            return;
        }

        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.SkillCheck)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
        }

        // The upgrade controller is notified last, after the bag view and the detail panel have
        // refreshed.
        if (SkillUpgradeController.Instance != null)
        {
            SkillUpgradeController.Instance.OnRecvGCUpgradeSkillAck();
        }
    }

    /// <summary>
    /// 装备融合
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCEquipSwallowAck(object obj)
    {
        GCEquipSwallowAck msg = (GCEquipSwallowAck)obj;
        // Equipment swallow: on success the gained coin amount from the message is passed to the
        // rebuild panel.
        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
            return;
        }

        if (EquipRebuild.Instance != null)
        {
            EquipRebuild.Instance.RefreshProvider(msg.gain_coin);
        }

        // As with upgrading, the bag view refreshes only when it is the equipment-check screen.
        if (BagManager.Instance.CurrentBagShowController != null
            && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipCheck)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
        }
    }

    /// <summary>
    /// 宝石镶嵌
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCGemInlayAck(object obj)
    {
        GCGemInlayAck msg = (GCGemInlayAck)obj;

        // Success is tested with == 0 here and the error is shown in the else branch, so exactly
        // one of the two paths runs.
        if (msg.err_code == 0)
        {
            // The effect path is built by concatenating the audio root, the animation subfolder
            // and the clip name "eGem".
            string strPath = Consts.AudioPath + Consts.Audio_Ani + "eGem";
            SoundManager.Instance().PlayEffect(strPath);

            if (EquipInlay.Instance != null)
            {
                EquipInlay.Instance.RefreshHoles();
            }

            if (BagManager.Instance.CurrentBagShowController != null)
            {
                // Unlike the equipment acks, any current bag view is refreshed here, whatever its
                // UI type.
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }

            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
        }
    }

    /// <summary>
    /// 宝石卸载返回
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCGemUnInlayAck(object obj)
    {
        GCGemUnInlayAck msg = (GCGemUnInlayAck)obj;

        // Gem removal on success refreshes the holes and the current bag view. It plays no sound
        // and does not touch the warrior detail panel.
        if (msg.err_code == 0)
        {
            if (EquipInlay.Instance != null)
            {
                EquipInlay.Instance.RefreshHoles();
            }

            if (BagManager.Instance.CurrentBagShowController != null)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
        }
    }

    /// <summary>
    /// 一键强化
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCFastUpgradeEquipAck(object obj)
    {
        GCFastUpgradeEquipAck msg = (GCFastUpgradeEquipAck)obj;

        // One-click strengthen: errors stop before any refresh.
        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
            return;
        }

        if (EquipStrengthen.Instance != null)
        {
            EquipStrengthen.Instance.ShowStrengthenAnim();
            EquipStrengthen.Instance.RefreshSpec();
        }

        // The equipment-check view is fetched by UI type instead of requiring it to be the current
        // view. This handler shows no change notice.
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck) != null)
        {
            BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck).RefreshItemShowInfo();
        }

        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.RefreshSubPanel();
        }
    }

    /// <summary>
    /// 宝石升级
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCGemInEquipSyntheticAck(object obj)
    {
        GCGemInEquipSyntheticAck msg = (GCGemInEquipSyntheticAck)obj;

        if (msg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
            return;
        }

        if (EquipInlay.Instance != null)
        {
            // The inlay panel receives msg.index to know which gem was upgraded.
            EquipInlay.Instance.OnGemUpgradeSuccess(msg.index);
        }
    }

    /// <summary>
    /// 副本ID同步
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCSyncCurrentInstanceObjectIdNtf(object obj)
    {
        GCSyncCurrentInstanceObjectIdNtf msg = (GCSyncCurrentInstanceObjectIdNtf)obj;

        // instance_type 1, 2 and 3 set CurrentDungeonId, CurrentHardDungeonId and
        // CurrentHeroDungeonId respectively. For example, type 2 with id 40 sets
        // CurrentHardDungeonId to 40. Any other type changes nothing, but the monster list is
        // still refreshed.
        if (msg.instance_type == 1)
        {
            HeroData.Instance.CurrentDungeonId = msg.current_instance_object_id;
        }
        else if (msg.instance_type == 2)
        {
            HeroData.Instance.CurrentHardDungeonId = msg.current_instance_object_id;
        }
        else if (msg.instance_type == 3)
        {
            HeroData.Instance.CurrentHeroDungeonId = msg.current_instance_object_id;
        }

        // 刷新.
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }

    void _ProccessGCSyncInstanceAdventureResetTimestampNtf(object obj)
    {
        GCSyncInstanceAdventureResetTimestampNtf msg = (GCSyncInstanceAdventureResetTimestampNtf)obj;
    }

    /// <summary>
    /// 杀怪次数
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCSyncMonsterKillTimesNtf(object obj)
    {
        GCSyncMonsterKillTimesNtf msg = (GCSyncMonsterKillTimesNtf)obj;

        // Stores the kill count for the monster with msg.id before the dungeon view refreshes its
        // list.
        HeroData.Instance.SetMonsterKillTimes(msg.id, msg.kill_times);
        // 刷新
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }

    void _ProccessGCSyncInstanceDailyResetNtf(object obj)
    {
        GCSyncInstanceDailyResetNtf msg = (GCSyncInstanceDailyResetNtf)obj;

        // Chooses which reset timestamp to store by comparing instance_type with the EInstanceType
        // values cast to int. Unmatched types are ignored, and no UI is refreshed.
        switch (msg.instance_type)
        {
            case (int)EInstanceType.Easy:
                {
                    HeroData.Instance.NormalInstanceResetTimeStamp = msg.next_reset_timestamp;
                }
                break;
            case (int)EInstanceType.Difficult:
                {
                    HeroData.Instance.HardInstanceResetTimeStamp = msg.next_reset_timestamp;
                }
                break;
            case (int)EInstanceType.Hero:
                {
                    HeroData.Instance.heroInstanceResetTimeStamp = msg.next_reset_timestamp;
                }
                break;
            default:
                break;
        }

    }

    void _ProccessGCSyncInstanceStarInfoNtf(object obj)
    {
        GCSyncInstanceStarInfoNtf msg = (GCSyncInstanceStarInfoNtf)obj;

        // Stores the star rating for msg.id, then refreshes the dungeon monster list so it can
        // show the rating.
        HeroData.Instance.SetMonsterStar(msg.id, msg.star);

        // 刷新.
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }

    void _ProccessGCSyncStarMapRewardedNtf(object obj)
    {
        GCSyncStarMapRewardedNtf msg = (GCSyncStarMapRewardedNtf)obj;

        // Adds map_id to HeroData through AddNewBoxDungeonId, the same call the star-gift
        // notification uses with gift_id.
        HeroData.Instance.AddNewBoxDungeonId(msg.map_id);
    }

    void _ProccessGCInstanceAdventureAck(object obj)
    {
        GCInstanceAdventureAck msg = (GCInstanceAdventureAck)obj;

        // Only the error path has an effect. Success needs no client action in this handler.
        if (msg.error_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.error_code);
            return;
        }
    }

    void _ProccessGCInstanceMonsterAck(object obj)
    {
        GCInstanceMonsterAck msg = (GCInstanceMonsterAck)obj;

        // Passes the original obj rather than the cast msg to the fight controller.
        FightController.Instance.InitWithFightData(FightType.Common, obj);
    }

    void _ProccessGCInstanceMonsterMopUpAck(object obj)
    {
        GCInstanceMonsterMopUpAck msg = (GCInstanceMonsterMopUpAck)obj;

        // On success the win flag and rewards go to the mop-up controller, if it is open.
        if (msg.error_code == 0)
        {
            if (SaoDangController.Instance != null)
            {
                SaoDangController.Instance.OnRecvMopResult(msg.win, msg.rewards);
            }
        }
        else
        {
            if (SaoDangController.Instance != null)
            {
                // Any failure first tells the mop-up controller to stop, passing the error code.
                SaoDangController.Instance.MopUpOver(msg.error_code);
            }

            // Only error 901 produces a popup, and it is shown as code 10202 instead of 901. Other
            // failure codes show nothing beyond MopUpOver.
            if (msg.error_code == 901)
            {
                ErrorCodeController.Instance.ShowError(10202);
                return;
            }
        }
    }

    void _ProccessGCClearInstanceAdventureCDAck(object obj)
    {
        GCClearInstanceAdventureCDAck msg = (GCClearInstanceAdventureCDAck)obj;

        if (msg.error_code != 0)
        {
            ErrorCodeController.Instance.ShowError(msg.error_code);
            return;
        }
    }

    /// <summary>
    /// 地图三星奖励返回
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCMapFightStarGiftAck(object obj)
    {
        GCMapFightStarGiftAck msg = (GCMapFightStarGiftAck)obj;

        // Star-gift ack: on success the loot reward goes to the dungeon controller. Otherwise the
        // error code is shown.
        if (msg.err_code == 0)
        {
            if (NewSingleDungeonController.Instance != null)
            {
                NewSingleDungeonController.Instance.OnRecvReward(msg.loot_reward);
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(msg.err_code);
        }
    }

    /// <summary>
    /// 地图三星奖励返回
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCMapFightStarGiftNtf(object obj)
    {
        GCMapFightStarGiftNtf msg = (GCMapFightStarGiftNtf)obj;

        // Records gift_id through the same call used for star-map rewards.
        HeroData.Instance.AddNewBoxDungeonId(msg.gift_id);
    }

    void _ProccessGCAddJoustRoleNtf(object obj)
    {
        GCAddJoustRoleNtf msg = (GCAddJoustRoleNtf)obj;

        // The joust role is passed on only while a fight is running. Otherwise the message is
        // dropped.
        if (FightController.Instance.IsFighting)
        {
            FightController.Instance.MeetJoust(msg);
        }
    }

    /// <summary>
    /// 接受战斗开始
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCRoleJoustAck(object obj)
    {
        GCRoleJoustAck msg = (GCRoleJoustAck)obj;
        if (FightController.Instance != null)
        {
            // Starts a JoustFight with the cast message, and only when a FightController exists.
            FightController.Instance.InitWithFightData(FightType.JoustFight, msg);
        }
    }

    /// <summary>
    /// 反击战斗信息
    /// </summary>
    /// <param name="obj"></param>
    void _ProcessGCRoleCounterAttackAck(object obj)
    {
        GCRoleCounterAttackAck msg = (GCRoleCounterAttackAck)obj;
        if (FightController.Instance != null)
        {
            // Same pattern as the joust ack, but the fight type is CounterAttack.
            FightController.Instance.InitWithFightData(FightType.CounterAttack, msg);
        }
    }

    void _ProccessGCSyncInstanceMonsterAdditionalKillCountNtf(object obj)
    {
        GCSyncInstanceMonsterAdditionalKillCountNtf msg = (GCSyncInstanceMonsterAdditionalKillCountNtf)obj;

        // Stores both the additional kill count and the number of purchases for monster msg.id,
        // then refreshes the dungeon list.
        HeroData.Instance.SetMonsterAddKillTimesInfo(msg.id, msg.addtional_kill_count, msg.buy_times);

        // 刷新
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }

    void _ProccessGCInnSummonTimesInfoChangeNtf(object obj)
    {
        GCInnSummonTimesInfoChangeNtf msg = (GCInnSummonTimesInfoChangeNtf)obj;

        // Replaces the summon counters in HeroData, then redraws the inn panel if it is open.
        HeroData.Instance.SetSummonInfos(msg.infos);

        // 刷新
        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.Refresh();
        }
    }

    void _ProccessGCFreeInnSummonAck(object obj)
    {
        GCFreeInnSummonAck ack = (GCFreeInnSummonAck)obj;
        // A failed free summon is both shown to the player and logged through Debug.LogError.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            Debug.LogError("GCFreeInnSummonAck error: " + ack.err_code);
            return;
        }

        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.OnRecvFreeSummonAck(ack);
        }
    }

    void _ProccessGCPayInnSummonAck(object obj)
    {
        GCPayInnSummonAck ack = (GCPayInnSummonAck)obj;
        // Paid summon: errors are shown but not logged. On success the whole ack goes to the inn
        // panel.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.OnRecvPaySummonAck(ack);
        }
    }

    void _ProccessGCSeriesInnsummonAck(object obj)
    {
        GCSeriesInnsummonAck ack = (GCSeriesInnsummonAck)obj;
        // Series summon: on success only ack.reward is passed to the inn panel, not the whole ack.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.OnRecvSeriesSummon(ack.reward);
        }
    }

    // 每日限时登录抽奖
    void _ProccessGCLoginRaffleInfoAck(object obj)
    {
        GCLoginRaffleInfoAck ack = (GCLoginRaffleInfoAck)obj;
        // Raffle info: errors are shown and logged. On success the whole ack goes to the raffle
        // panel if it is open.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            Debug.LogError("GCLoginRaffleInfoAck error: " + ack.err_code);
            return;
        }

        if (LoginRafflePanel.Instance != null)
        {
            LoginRafflePanel.Instance.OnRecvGCLoginRaffleInfoAck(ack);
        }
    }

    // 结束多次限时登录抽奖
    void _ProccessGCGetLoginRaffleLootAck(object obj)
    {
        GCGetLoginRaffleLootAck ack = (GCGetLoginRaffleLootAck)obj;
        // Same error handling as the raffle info ack. The loot result is forwarded to the raffle
        // panel.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            Debug.LogError("GCGetLoginRaffleLootAck error: " + ack.err_code);
            return;
        }

        if (LoginRafflePanel.Instance != null)
        {
            LoginRafflePanel.Instance.OnRecvGCGetLoginRaffleLootAck(ack);
        }
    }

    /// <summary>
    /// 同步被抢信息
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCRobInfoChangeNtf(object obj)
    {
        GCRobInfoChangeNtf msg = (GCRobInfoChangeNtf)obj;
        // Stores the rob timestamp for the given template id. No UI is refreshed.
        HeroData.Instance.SetRobTimeStamp(msg.template_id, msg.timestamp);
    }

    /// <summary>
    /// 接受被抢列表
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCRobListAck(object obj)
    {
        GCRobListAck msg = (GCRobListAck)obj;
        // Forwards the list of heroes to the rob-people controller only if that screen is open.
        if (RobPeopleController.Instance != null)
        {
            RobPeopleController.Instance.OnRecvRobList(msg.heros);
        }
    }

    /// <summary>
    /// 掠夺成功
    /// </summary>
    /// <param name="obj"></param>
    void _ProccessGCRobAck(object obj)
    {
        GCRobAck msg = (GCRobAck)obj;

        // Closes the rob target list before anything else.
        if (RobPeopleController.Instance != null)
        {
            RobPeopleController.Instance.OnClickClose();
        }

        // Refreshes the rob info list only when msg.rob is true.
        if (msg.rob && RobInfoListController.Instance != null)
        {
            RobInfoListController.Instance.OnRobSuccess();
        }

        // The Rob fight always starts with the original message object, whatever the value of
        // msg.rob.
        FightController.Instance.InitWithFightData(FightType.Rob, obj);
    }
}

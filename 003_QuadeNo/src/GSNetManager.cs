public partial class GSNetManager : INetManager {

    /// <summary>
    /// Unity calls Awake once for each instance of this component as it loads. The method logs and
    /// then claims the single GSNetManager slot. It fills Instance.AllDealers with pairs of a
    /// string key and a PacketDealer built from one of this class's handler methods. Last, it hands
    /// itself to CSocket.Instance as the NetHandler. The whole table is built in this one pass, and
    /// nothing in this method removes or replaces an entry once it has been added.
    /// </summary>
    private void Awake() {
        // This log runs on every Awake, including on a duplicate copy that returns on the next
        // line. Seeing it twice in a session means a second GSNetManager was loaded.
        UnityEngine.Debug.Log("this scene is 04_Game.GSNetManager");
        // If another GSNetManager already holds m_instance, this copy returns before it touches
        // AllDealers or NetHandler. The first instance's table and socket handler stay as they
        // were, and the same keys are never added to the table a second time. The duplicate is not
        // destroyed here; it stays in the scene with no registrations of its own.
        if (m_instance != null) { return; }
        // m_instance is set before any registration. Every Add below reaches the table through
        // Instance rather than through this, so keep this assignment ahead of them.
        m_instance = this;

        // One local is reused for every entry. Each pair below creates a new PacketDealer, so this
        // variable only carries the new dealer to the next Add and holds nothing once Awake ends.
        PacketDealer packetDealer;

        // Every entry follows the same two-step pattern: build a PacketDealer from a handler
        // method, then add it under a string key. To support another message, add both lines
        // together. The key string is the only link between a message name and its handler,
        // because no handler name is derived from it.
        packetDealer = new PacketDealer(_ProccessGCTestMonsterFightAck);
        // Every key here is "protocol." followed by a message name. Because the key is a plain
        // string literal, a typo still compiles, and nothing in this method checks keys against
        // handler names.
        Instance.AllDealers.Add("protocol.GCTestMonsterFightAck", packetDealer);

        // Handler method names mostly use the spelling "_Proccess". Some below use "_Process", and
        // one uses "_Procces". Search for all three spellings when looking for a handler.
        packetDealer = new PacketDealer(_ProccessGCReloginAck);
        Instance.AllDealers.Add("protocol.GCReloginAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetRoleListAck);
        Instance.AllDealers.Add("protocol.GCGetRoleListAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCChangeNameAck);
        Instance.AllDealers.Add("protocol.GCChangeNameAck", packetDealer);

        // This handler and the next one are spelled "_Process", unlike the entries around them.
        // The key strings keep the common "protocol.GC" form either way.
        packetDealer = new PacketDealer(_ProcessGCChangeIconAck);
        Instance.AllDealers.Add("protocol.GCChangeIconAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCChangeIconStatusAck);
        Instance.AllDealers.Add("protocol.GCChangeIconStatusAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCChooseRoleAck);
        Instance.AllDealers.Add("protocol.GCChooseRoleAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCLoadRoleDataAck);
        Instance.AllDealers.Add("protocol.GCLoadRoleDataAck", packetDealer);

        // Entries follow no enforced order in the table. Insertion order only matters if
        // AllDealers is a collection that rejects a repeated key, in which case the second Add of
        // the same key would be the one to fail.
        packetDealer = new PacketDealer(_ProccessGCSyncPropNtf);
        Instance.AllDealers.Add("protocol.GCSyncPropNtf", packetDealer);

        // The Add/Del/Update groups for different kinds of object each register one handler per
        // key. A new group of keys should follow the same two-line form so the table stays one
        // flat map of name to dealer.
        packetDealer = new PacketDealer(_ProccessGCBagsAddEquipNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddEquipNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsDelEquipNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelEquipNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCEquipSlotsAddEquipNtf);
        Instance.AllDealers.Add("protocol.GCEquipSlotsAddEquipNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCEquipSlotsDelEquipNtf);
        Instance.AllDealers.Add("protocol.GCEquipSlotsDelEquipNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpdateEquipNtf);
        Instance.AllDealers.Add("protocol.GCUpdateEquipNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsAddSkillNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddSkillNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsDelSkillNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelSkillNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSkillSlotsAddSkillNtf);
        Instance.AllDealers.Add("protocol.GCSkillSlotsAddSkillNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSkillSlotsDelSkillNtf);
        Instance.AllDealers.Add("protocol.GCSkillSlotsDelSkillNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpdateSkillNtf);
        Instance.AllDealers.Add("protocol.GCUpdateSkillNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsAddCardWarriorNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddCardWarriorNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsDelCardWarriorNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelCardWarriorNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpdateCardWarriorNtf);
        Instance.AllDealers.Add("protocol.GCUpdateCardWarriorNtf", packetDealer);

        // This key carries a longer message name than its neighbours, but it is matched as one
        // opaque string, so its length makes no difference to registration.
        packetDealer = new PacketDealer(_ProccessGCUpdateBaseWarriorIntPropNtf);
        Instance.AllDealers.Add("protocol.GCUpdateBaseWarriorIntPropNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsAddOrgAirNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddOrgAirNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBagsDelOrgAirNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelOrgAirNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCOrgAirSlotsAddOrgAirNtf);
        Instance.AllDealers.Add("protocol.GCOrgAirSlotsAddOrgAirNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCOrgAirSlotsDelOrgAirNtf);
        Instance.AllDealers.Add("protocol.GCOrgAirSlotsDelOrgAirNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpdateOrgAirNtf);
        Instance.AllDealers.Add("protocol.GCUpdateOrgAirNtf", packetDealer);

        // From here through the next few groups the lines have no spaces around "=" and after the
        // comma. This is only layout and has no effect on what is registered.
        packetDealer=new PacketDealer(_ProccessGCBagsAddFormBookNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddFormBookNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCBagsDelFormBookNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelFormBookNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCUpdateFormBookNtf);
        Instance.AllDealers.Add("protocol.GCUpdateFormBookNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCBagsAddWordsNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddWordsNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCBagsDelWordsNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelWordsNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCUpdateWordsNtf);
        Instance.AllDealers.Add("protocol.GCUpdateWordsNtf",packetDealer);

        // Only Add and Del keys are registered for this group, with no Update key like the groups
        // just above. Any further key for it would need its own pair of lines.
        packetDealer=new PacketDealer(_ProccessGCBagsAddTemplateItemNtf);
        Instance.AllDealers.Add("protocol.GCBagsAddTemplateItemNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCBagsDelTemplateItemNtf);
        Instance.AllDealers.Add("protocol.GCBagsDelTemplateItemNtf",packetDealer);

        // Keys ending in Ack and keys ending in Ntf are registered in exactly the same way. The
        // table draws no distinction between them, so any difference in handling lives in the
        // handler methods.
        packetDealer = new PacketDealer(_ProccessGCSyncTimeAck);
        Instance.AllDealers.Add("protocol.GCSyncTimeAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSetFightWarriorAck);
        Instance.AllDealers.Add("protocol.GCSetFightWarriorAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSetFiveElementWarriorAck);
        Instance.AllDealers.Add("protocol.GCSetFiveElementWarriorAck", packetDealer);

        // The Add and Del keys for fight and five-element warriors get separate handlers. Removing
        // one of them here would leave that key with no dealer while its partner still has one.
        packetDealer = new PacketDealer(_ProccessGCAddFightCardWarriorNtf);
        Instance.AllDealers.Add("protocol.GCAddFightCardWarriorNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelFightCardWarriorNtf);
        Instance.AllDealers.Add("protocol.GCDelFightCardWarriorNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCAddFiveElementWarriorNtf);
        Instance.AllDealers.Add("protocol.GCAddFiveElementWarriorNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelFiveElementWarriorNtf);
        Instance.AllDealers.Add("protocol.GCDelFiveElementWarriorNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCHeroWarriorPosChangeNtf);
        Instance.AllDealers.Add("protocol.GCHeroWarriorPosChangeNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpdateHeroWarriorNtf);
        Instance.AllDealers.Add("protocol.GCUpdateHeroWarriorNtf", packetDealer);

        // Install and uninstall keys for skills and equipment are paired but registered
        // independently. Each needs its own line, and the order between them does not matter to
        // the table.
        packetDealer = new PacketDealer(_ProccessGCUninstallSkillAck);
        Instance.AllDealers.Add("protocol.GCUninstallSkillAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCInstallSkillAck);
        Instance.AllDealers.Add("protocol.GCInstallSkillAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCInstallEquipAck);
        Instance.AllDealers.Add("protocol.GCInstallEquipAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUninstallEquipAck);
        Instance.AllDealers.Add("protocol.GCUninstallEquipAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpgradeEquipAck);
        Instance.AllDealers.Add("protocol.GCUpgradeEquipAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCUpgradeSkillAck);
        Instance.AllDealers.Add("protocol.GCUpgradeSkillAck", packetDealer);

        // The instance-related keys from here on are all plain string entries. None of them
        // depends on an earlier Add having happened, so the block can be reordered without
        // changing the table's contents.
        packetDealer = new PacketDealer(_ProccessGCSyncCurrentInstanceObjectIdNtf);
        Instance.AllDealers.Add("protocol.GCSyncCurrentInstanceObjectIdNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSyncInstanceAdventureResetTimestampNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceAdventureResetTimestampNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSyncMonsterKillTimesNtf);
        Instance.AllDealers.Add("protocol.GCSyncMonsterKillTimesNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSyncInstanceDailyResetNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceDailyResetNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSyncInstanceStarInfoNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceStarInfoNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSyncStarMapRewardedNtf);
        Instance.AllDealers.Add("protocol.GCSyncStarMapRewardedNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCInstanceAdventureAck);
        Instance.AllDealers.Add("protocol.GCInstanceAdventureAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCInstanceMonsterAck);
        Instance.AllDealers.Add("protocol.GCInstanceMonsterAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCInstanceMonsterMopUpAck);
        Instance.AllDealers.Add("protocol.GCInstanceMonsterMopUpAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCClearInstanceAdventureCDAck);
        Instance.AllDealers.Add("protocol.GCClearInstanceAdventureCDAck", packetDealer);

        // "protocol.GCMapFightStarGiftAck" is registered here, and
        // "protocol.GCMapFightStarGiftNtf" much further down with its own handler. They are
        // distinct keys, so both entries coexist.
        packetDealer = new PacketDealer(_ProccessGCMapFightStarGiftAck);
        Instance.AllDealers.Add("protocol.GCMapFightStarGiftAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCExpertAdviceGiftNtf);
        Instance.AllDealers.Add("protocol.GCExpertAdviceGiftNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCExpertAdviceGiftAck);
        Instance.AllDealers.Add("protocol.GCExpertAdviceGiftAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCAddJoustRoleNtf);
        Instance.AllDealers.Add("protocol.GCAddJoustRoleNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRoleJoustAck);
        Instance.AllDealers.Add("protocol.GCRoleJoustAck", packetDealer);

        // This handler is spelled "_Process", unlike the "_Proccess" handlers around it. The key
        // keeps the usual "protocol.GC" form.
        packetDealer=new PacketDealer(_ProcessGCRoleCounterAttackAck);
        Instance.AllDealers.Add("protocol.GCRoleCounterAttackAck",packetDealer);

        packetDealer = new PacketDealer(_ProccessGCInnSummonTimesInfoChangeNtf);
        Instance.AllDealers.Add("protocol.GCInnSummonTimesInfoChangeNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCFreeInnSummonAck);
        Instance.AllDealers.Add("protocol.GCFreeInnSummonAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCPayInnSummonAck);
        Instance.AllDealers.Add("protocol.GCPayInnSummonAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCLoginRaffleInfoAck);
        Instance.AllDealers.Add("protocol.GCLoginRaffleInfoAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetLoginRaffleLootAck);
        Instance.AllDealers.Add("protocol.GCGetLoginRaffleLootAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCChangeMapAck);
        Instance.AllDealers.Add("protocol.GCChangeMapAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRobListAck);
        Instance.AllDealers.Add("protocol.GCRobListAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRobAck);
        Instance.AllDealers.Add("protocol.GCRobAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRobInfoChangeNtf);
        Instance.AllDealers.Add("protocol.GCRobInfoChangeNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCFragmentComposeAck);
        Instance.AllDealers.Add("protocol.GCFragmentComposeAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCWorldBossInfosAck);
        Instance.AllDealers.Add("protocol.GCWorldBossInfosAck", packetDealer);

        // The key and its handler both spell "Attak" here. The literal has to stay exactly as
        // written for the entry to keep its current name.
        packetDealer = new PacketDealer(_ProccessGCWorldBossAttakInfosAck);
        Instance.AllDealers.Add("protocol.GCWorldBossAttakInfosAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCWorldBossAttackAck);
        Instance.AllDealers.Add("protocol.GCWorldBossAttackAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCWorldBossAttackWithoutCoolAck);
        Instance.AllDealers.Add("protocol.GCWorldBossAttackWithoutCoolAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCWorldBossReviveAck);
        Instance.AllDealers.Add("protocol.GCWorldBossReviveAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCWorldBossAddAttackAck);
        Instance.AllDealers.Add("protocol.GCWorldBossAddAttackAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetWorldBossRoleInfoAck);
        Instance.AllDealers.Add("protocol.GCGetWorldBossRoleInfoAck", packetDealer);

        // The lines in this block again lack spaces around "=" and after the comma, which is
        // layout only.
        packetDealer=new PacketDealer(_ProccessGCUseScapegoatBabyNtf);
        Instance.AllDealers.Add("protocol.GCUseScapegoatBabyNtf",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCUseScapegoatBabyAck);
        Instance.AllDealers.Add("protocol.GCUseScapegoatBabyAck",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCUnuseScapegoatBabyAck);
        Instance.AllDealers.Add("protocol.GCUnuseScapegoatBabyAck",packetDealer);

        // This key starts with "CG", while the keys around it start with "GC". The handler name
        // carries the same "CG". The literal stays exactly as written; changing only the key or
        // only the handler name would leave the two out of step.
        packetDealer=new PacketDealer(_ProcessCGWorldBossLastHurtNtf);
        Instance.AllDealers.Add("protocol.CGWorldBossLastHurtNtf",packetDealer);

        // The next two handlers are spelled "_Process". Their keys keep the "protocol.GC" form.
        packetDealer=new PacketDealer(_ProcessGCScapegoatBabyStateChgAck);
        Instance.AllDealers.Add("protocol.GCScapegoatBabyStateChgAck",packetDealer);

        packetDealer=new PacketDealer(_ProcessGCWorldBossAttackRolesAck);
        Instance.AllDealers.Add("protocol.GCWorldBossAttackRolesAck",packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetTimingRewardAck);
        Instance.AllDealers.Add("protocol.GCGetTimingRewardAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCTimingRewardChangeNft);
        // This key ends in "Nft" rather than the "Ntf" used elsewhere, and its handler name
        // matches it. Keep the literal as written rather than bringing it in line with the others.
        Instance.AllDealers.Add("protocol.GCTimingRewardChangeNft", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSignInAck);
        Instance.AllDealers.Add("protocol.GCSignInAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCOnlineRewardAck);
        Instance.AllDealers.Add("protocol.GCOnlineRewardAck", packetDealer);


        // The four NPC shop entries use "_Process" handlers and compact layout. Registration is
        // otherwise the same as the rest.
        packetDealer=new PacketDealer(_ProcessGCAppearNpcShopNtf);
        Instance.AllDealers.Add("protocol.GCAppearNpcShopNtf",packetDealer);

        packetDealer=new PacketDealer(_ProcessGCNpcShopInfoAck);
        Instance.AllDealers.Add("protocol.GCNpcShopInfoAck",packetDealer);

        packetDealer=new PacketDealer(_ProcessGCRefreshNpcShopAck);
        Instance.AllDealers.Add("protocol.GCRefreshNpcShopAck",packetDealer);

        packetDealer=new PacketDealer(_ProcessGCBuyNpcShopAck);
        Instance.AllDealers.Add("protocol.GCBuyNpcShopAck",packetDealer);

        // The map coordinate and delete-from-map keys are independent entries. Neither one's
        // presence in the table depends on the other.
        packetDealer = new PacketDealer(_ProccessGCSyncChangeMapCoordinateNtf);
        Instance.AllDealers.Add("protocol.GCSyncChangeMapCoordinateNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSyncDeleteFromMapNtf);
        Instance.AllDealers.Add("protocol.GCSyncDeleteFromMapNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetRoleBaseInfoAck);
        Instance.AllDealers.Add("protocol.GCGetRoleBaseInfoAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetRoleInfoAck);
        Instance.AllDealers.Add("protocol.GCGetRoleInfoAck", packetDealer);

        // Set, change, and delete keys for game settings each map to their own handler. Ack and
        // Ntf variants of the same action are separate keys, and both must be present for both to
        // have dealers.
        packetDealer = new PacketDealer(_ProccessGCSetGameSettingAck);
        Instance.AllDealers.Add("protocol.GCSetGameSettingAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGameSettingChangeNtf);
        Instance.AllDealers.Add("protocol.GCGameSettingChangeNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelGameSettingAck);
        Instance.AllDealers.Add("protocol.GCDelGameSettingAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelGameSettingNtf);
        Instance.AllDealers.Add("protocol.GCDelGameSettingNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCMeridiansChangeNtf);
        Instance.AllDealers.Add("protocol.GCMeridiansChangeNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCChangeAcupointAck);
        Instance.AllDealers.Add("protocol.GCChangeAcupointAck", packetDealer);

        //穴位吞噬
        packetDealer = new PacketDealer(_ProccessGCAcupointEngulfAck);
        // This pair follows the comment above it. The key and the handler share the same name
        // after their prefixes.
        Instance.AllDealers.Add("protocol.GCAcupointEngulfAck", packetDealer);


        //战士吞噬
        packetDealer = new PacketDealer(_ProccessGCWarriorEngulfAck);
        Instance.AllDealers.Add("protocol.GCWarriorEngulfAck", packetDealer);

        // This entry has no leading comment, unlike its neighbours. It is registered exactly like
        // the commented ones.
        packetDealer = new PacketDealer(_ProccessGCGemSyntheticAck);
        Instance.AllDealers.Add("protocol.GCGemSyntheticAck", packetDealer);

        //战士培养
        packetDealer = new PacketDealer(_ProccessGCWarriorDevelopAck);
        Instance.AllDealers.Add("protocol.GCWarriorDevelopAck", packetDealer);

        //战士培养保存
        packetDealer = new PacketDealer(_ProccessGCSaveWarriorDevelopAck);
        Instance.AllDealers.Add("protocol.GCSaveWarriorDevelopAck", packetDealer);

        //战士培养取消
        packetDealer = new PacketDealer(_ProccessGCCancleWarriorDevelopAck);
        Instance.AllDealers.Add("protocol.GCCancleWarriorDevelopAck", packetDealer);

        // This is the Ntf partner of the MapFightStarGift Ack key registered much earlier. Being a
        // different string, it does not clash with that entry.
        packetDealer = new PacketDealer(_ProccessGCMapFightStarGiftNtf);
        Instance.AllDealers.Add("protocol.GCMapFightStarGiftNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCEquipSwallowAck);
        Instance.AllDealers.Add("protocol.GCEquipSwallowAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGemInlayAck);
        Instance.AllDealers.Add("protocol.GCGemInlayAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGemUnInlayAck);
        Instance.AllDealers.Add("protocol.GCGemUnInlayAck", packetDealer);

        //使用道具
        packetDealer = new PacketDealer(_ProccessGCUseItemAck);
        Instance.AllDealers.Add("protocol.GCUseItemAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCOpenTreasureBoxNtf);
        Instance.AllDealers.Add("protocol.GCOpenTreasureBoxNtf", packetDealer);

        //查看信件中的礼物
        packetDealer = new PacketDealer(_ProccessGCPeekMailGiftAck);
        Instance.AllDealers.Add("protocol.GCPeekMailGiftAck", packetDealer);

        //从信件里领取礼物
        packetDealer = new PacketDealer(_ProccessGCGetMailGiftAck);
        Instance.AllDealers.Add("protocol.GCGetMailGiftAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCAddGiftNtf);
        Instance.AllDealers.Add("protocol.GCAddGiftNtf", packetDealer);

        // This compact-layout entry sits among spaced ones; the difference has no effect.
        packetDealer=new PacketDealer(_ProccessGCGemInEquipSyntheticAck);
        Instance.AllDealers.Add("protocol.GCGemInEquipSyntheticAck",packetDealer);

        packetDealer = new PacketDealer(_ProccessGCFastUpgradeEquipAck);
        Instance.AllDealers.Add("protocol.GCFastUpgradeEquipAck", packetDealer);

        // The sword arena keys form one block of independent entries. Each one is looked at on its
        // own, not as part of a group.
        packetDealer = new PacketDealer(_ProccessGCGetSwordArenaChallengeListAck);
        Instance.AllDealers.Add("protocol.GCGetSwordArenaChallengeListAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSwordArenaChallengeAck);
        Instance.AllDealers.Add("protocol.GCSwordArenaChallengeAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSwordExchangeInfosAck);
        Instance.AllDealers.Add("protocol.GCSwordExchangeInfosAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSwordExchangeAck);
        Instance.AllDealers.Add("protocol.GCSwordExchangeAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetSwordArenaIntegralAck);
        Instance.AllDealers.Add("protocol.GCGetSwordArenaIntegralAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSwordRaffleNtf);
        Instance.AllDealers.Add("protocol.GCSwordRaffleNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetSwordArenaRankRewardInfoNtf);
        Instance.AllDealers.Add("protocol.GCGetSwordArenaRankRewardInfoNtf", packetDealer);

        // Receive and send message keys have separate handlers. One is an Ntf and the other an
        // Ack, which the table treats alike.
        packetDealer = new PacketDealer(_ProccessGCRecvMessageNtf);
        Instance.AllDealers.Add("protocol.GCRecvMessageNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSendMessageAck);
        Instance.AllDealers.Add("protocol.GCSendMessageAck", packetDealer);

        // The respect, fan, and enemy keys come in Add, Mod, and Del variants as separate strings.
        // A variant left out of this list has no dealer of its own.
        packetDealer = new PacketDealer(_ProccessGCAddRespectNtf);
        Instance.AllDealers.Add("protocol.GCAddRespectNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelRespectNtf);
        Instance.AllDealers.Add("protocol.GCDelRespectNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCAddFanNtf);
        Instance.AllDealers.Add("protocol.GCAddFanNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelFanNtf);
        Instance.AllDealers.Add("protocol.GCDelFanNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCAddEnemyNtf);
        Instance.AllDealers.Add("protocol.GCAddEnemyNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCModEnemyNtf);
        Instance.AllDealers.Add("protocol.GCModEnemyNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelEnemyNtf);
        Instance.AllDealers.Add("protocol.GCDelEnemyNtf", packetDealer);

        // The enemy-related Ack keys here are distinct from the Ntf keys just above, even where
        // the action words overlap, such as "AddEnemy".
        packetDealer = new PacketDealer(_ProccessGCAddEnemyAck);
        Instance.AllDealers.Add("protocol.GCAddEnemyAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRespectAck);
        Instance.AllDealers.Add("protocol.GCRespectAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDespiseAck);
        Instance.AllDealers.Add("protocol.GCDespiseAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCLockEnemyAck);
        Instance.AllDealers.Add("protocol.GCLockEnemyAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDelEnemyAck);
        Instance.AllDealers.Add("protocol.GCDelEnemyAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSearchFriendAck);
        Instance.AllDealers.Add("protocol.GCSearchFriendAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRevengeAck);
        Instance.AllDealers.Add("protocol.GCRevengeAck", packetDealer);

        // Store, buy, and gift keys are plain entries with no shared state between them at
        // registration time.
        packetDealer = new PacketDealer(_ProccessGCGetStoreConfigAck);
        Instance.AllDealers.Add("protocol.GCGetStoreConfigAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBuyAck);
        Instance.AllDealers.Add("protocol.GCBuyAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetGiftAck);
        Instance.AllDealers.Add("protocol.GCGetGiftAck", packetDealer);

        // The blood fight Ack entries use "_Proccess" handlers, and the Ntf and MopUp entries that
        // follow use "_Process". Search for both spellings when tracing this block.
        packetDealer = new PacketDealer(_ProccessGCBloodFightInfoRefreshAck);
        Instance.AllDealers.Add("protocol.GCBloodFightInfoRefreshAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBloodFightChooseMonsterAck);
        Instance.AllDealers.Add("protocol.GCBloodFightChooseMonsterAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBloodFightChooseBuffAck);
        Instance.AllDealers.Add("protocol.GCBloodFightChooseBuffAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCBloodFightChooseTreasureAck);
        Instance.AllDealers.Add("protocol.GCBloodFightChooseTreasureAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetBloodFightRankAck);
        Instance.AllDealers.Add("protocol.GCGetBloodFightRankAck", packetDealer);

        // From here the blood fight entries use compact layout and "_Process" handler names.
        packetDealer=new PacketDealer(_ProcessGCBloodFightBuffInfosChangeNtf);
        Instance.AllDealers.Add("protocol.GCBloodFightBuffInfosChangeNtf", packetDealer);

        packetDealer=new PacketDealer(_ProcessGCBloodFightForceQuitNtf);
        Instance.AllDealers.Add("protocol.GCBloodFightForceQuitNtf", packetDealer);

        packetDealer=new PacketDealer(_ProcessGCBloodFightTreasureNtf);
        Instance.AllDealers.Add("protocol.GCBloodFightTreasureNtf", packetDealer);

        packetDealer=new PacketDealer(_ProcessGCBloodFightMopUpAck);
        Instance.AllDealers.Add("protocol.GCBloodFightMopUpAck", packetDealer);

        // The daily target reward Ack and the daily target Ntf are separate keys with separate
        // handlers.
        packetDealer = new PacketDealer(_ProccessGCDailyTargetRewardAck);
        Instance.AllDealers.Add("protocol.GCDailyTargetRewardAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCDailyTargetNtf", packetDealer);

        // The key and its handler both spell "Recuit". Keep the literal as is, or the key and the
        // handler name will no longer match.
        packetDealer = new PacketDealer(_ProccessGCSoulRecuitAck);
        Instance.AllDealers.Add("protocol.GCSoulRecuitAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCStarUpgradeAck);
        Instance.AllDealers.Add("protocol.GCStarUpgradeAck", packetDealer);

        // The wrest slot keys cover one Ntf and three Acks. Each is registered independently of
        // the others.
        packetDealer = new PacketDealer(_ProccessGCWrestSlotRewardNtf);
        Instance.AllDealers.Add("protocol.GCWrestSlotRewardNtf", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCLeaveWrestSlotAck);
        Instance.AllDealers.Add("protocol.GCLeaveWrestSlotAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGotoWrestSlotAck);
        Instance.AllDealers.Add("protocol.GCGotoWrestSlotAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCWrestSlotAck);
        Instance.AllDealers.Add("protocol.GCWrestSlotAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCFightInterveneAck);
        Instance.AllDealers.Add("protocol.GCFightInterveneAck", packetDealer);

        // This is a long key in compact layout. It is matched as a whole string, like every other
        // key.
        packetDealer=new PacketDealer(_ProccessGCSyncInstanceMonsterAdditionalKillCountNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceMonsterAdditionalKillCountNtf",packetDealer);

        packetDealer = new PacketDealer(_ProccessGCFastBuyAck);
        Instance.AllDealers.Add("protocol.GCFastBuyAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCRobRaffleNtf);
        Instance.AllDealers.Add("protocol.GCRobRaffleNtf", packetDealer);

        // The three RelyOn entries and the two that follow use compact layout. The last two
        // handlers are spelled "_Process".
        packetDealer=new PacketDealer(_ProccessGCRelyOnSetFormationAck);
        Instance.AllDealers.Add("protocol.GCRelyOnSetFormationAck",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCRelyOnCardListAck);
        Instance.AllDealers.Add("protocol.GCRelyOnCardListAck",packetDealer);

        packetDealer=new PacketDealer(_ProccessGCSetRelyOnCardAck);
        Instance.AllDealers.Add("protocol.GCSetRelyOnCardAck",packetDealer);

        packetDealer=new PacketDealer(_ProcessGCChangeSignatureAck);
        Instance.AllDealers.Add("protocol.GCChangeSignatureAck",packetDealer);

        packetDealer=new PacketDealer(_ProcessGCSysIconShowAck);
        Instance.AllDealers.Add("protocol.GCSysIconShowAck",packetDealer);

        // The gamble raffle keys all use "_Process" handlers. Among them, the World-prefixed key
        // is an Ack and the Personal-prefixed key is an Ntf.
        packetDealer = new PacketDealer(_ProcessGCGambleRaffleAck);
        Instance.AllDealers.Add("protocol.GCGambleRaffleAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCGambleRaffleGoAck);
        Instance.AllDealers.Add("protocol.GCGambleRaffleGoAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCGambleRaffleRefreshAck);
        Instance.AllDealers.Add("protocol.GCGambleRaffleRefreshAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCWorldGambleRaffleInfoAck);
        Instance.AllDealers.Add("protocol.GCWorldGambleRaffleInfoAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCPersonalGambleRaffleInfoNtf);
        Instance.AllDealers.Add("protocol.GCPersonalGambleRaffleInfoNtf", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCSynFakeRandomInfosNtf);
        Instance.AllDealers.Add("protocol.GCSynFakeRandomInfosNtf", packetDealer);

        // Of the recharge-related entries, the first three handlers are spelled "_Process" and the
        // fourth "_Proccess".
        packetDealer = new PacketDealer(_ProcessGCGetRechargeOptionListAck);
        Instance.AllDealers.Add("protocol.GCGetRechargeOptionListAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCGetRechargeBillnoAck);
        Instance.AllDealers.Add("protocol.GCGetRechargeBillnoAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCGetOtherBillStatusAck);
        Instance.AllDealers.Add("protocol.GCGetOtherBillStatusAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCGetRechargeResultAck);
        Instance.AllDealers.Add("protocol.GCGetRechargeResultAck", packetDealer);

        // The activity entries use "_Process" handlers. The sign-in refresh key after them goes
        // back to "_Proccess".
        packetDealer = new PacketDealer(_ProcessGCRunActivityAck);
        Instance.AllDealers.Add("protocol.GCRunActivityAck", packetDealer);

        packetDealer = new PacketDealer(_ProcessGCGetActivityInfoAck);
        Instance.AllDealers.Add("protocol.GCGetActivityInfoAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCSignInRefreshAck);
        Instance.AllDealers.Add("protocol.GCSignInRefreshAck", packetDealer);

        packetDealer = new PacketDealer(_ProccessGCFriendLevelNtf);
        Instance.AllDealers.Add("protocol.GCFriendLevelNtf", packetDealer);

        //技能碎片置换
        packetDealer = new PacketDealer(_ProccessGCExchangeAck);
        // This entry and the ones that follow each have a leading comment. The Add line completes
        // the registration begun on the line above it.
        Instance.AllDealers.Add("protocol.GCExchangeAck", packetDealer);

        //置换品阶提升
        packetDealer = new PacketDealer(_ProccessGCUpQualityAck);
        Instance.AllDealers.Add("protocol.GCUpQualityAck", packetDealer);

        //领取兑换码礼物
        packetDealer = new PacketDealer(_ProccessGCGetCdKeyGiftAck);
        // As with every entry, the key text after "protocol." matches the handler name after its
        // prefix. That correspondence is kept by hand, not enforced.
        Instance.AllDealers.Add("protocol.GCGetCdKeyGiftAck", packetDealer);

        //出售物品
        packetDealer = new PacketDealer(_ProccesGCSelltemAck);
        // This handler is spelled "_Procces", with a single "s" before "GC", and both it and the
        // key spell "Selltem". Search for that exact spelling to find the handler.
        Instance.AllDealers.Add("protocol.GCSelltemAck", packetDealer);

        //安装元丹
        packetDealer = new PacketDealer(_ProccessGCInstallFormBookAck);
        // The install and upgrade entries that follow are registered independently. Either can be
        // removed without affecting the other.
        Instance.AllDealers.Add("protocol.GCInstallFormBookAck", packetDealer);

        //升级元丹
        packetDealer = new PacketDealer(_ProccessGCUpgradeFormBookAck);
        Instance.AllDealers.Add("protocol.GCUpgradeFormBookAck", packetDealer);

        //奴隶数据
        packetDealer = new PacketDealer(_ProccessGCSlaveDataNtf);
        // The slave-related keys that follow are separate entries, each with its own handler and
        // leading comment. No entry here depends on another being present.
        Instance.AllDealers.Add("protocol.GCSlaveDataNtf", packetDealer);

        //奴隶战报
        packetDealer = new PacketDealer(_ProccessGCSlaveMsgNtf);
        Instance.AllDealers.Add("protocol.GCSlaveMsgNtf", packetDealer);

        //有新的奴隶战报
        packetDealer = new PacketDealer(_ProccessGCSlaveNewMsgNtf);
        Instance.AllDealers.Add("protocol.GCSlaveNewMsgNtf", packetDealer);

        //获取可抢奴隶列表
        packetDealer = new PacketDealer(_ProccessGCGetSlaverAck);
        // The key and its handler both read "Slaver" here, while the Ntf keys just above read
        // "Slave". Each literal is matched only as written.
        Instance.AllDealers.Add("protocol.GCGetSlaverAck", packetDealer);

        //刷新奴隶列表
        packetDealer = new PacketDealer(_ProccessGCRefreshSlaverListAck);
        Instance.AllDealers.Add("protocol.GCRefreshSlaverListAck", packetDealer);

        //解救奴隶
        packetDealer = new PacketDealer(_ProccessGCReleaseSlaverAck);
        Instance.AllDealers.Add("protocol.GCReleaseSlaverAck", packetDealer);

        //鞭打奴隶
        packetDealer = new PacketDealer(_ProccessGCFlogAck);
        // As with the rest, this Ack gets a dedicated handler. No dealer is shared between two
        // keys in these registrations.
        Instance.AllDealers.Add("protocol.GCFlogAck", packetDealer);

        //收奴隶
        packetDealer = new PacketDealer(_ProccessGCCollectAck);
        Instance.AllDealers.Add("protocol.GCCollectAck", packetDealer);

        //向Boss报仇
        packetDealer = new PacketDealer(_ProccessGCGainstAck);
        // This key and its handler both read "Gainst", and the literal stays as written.
        Instance.AllDealers.Add("protocol.GCGainstAck", packetDealer);

        //十连抽
        packetDealer = new PacketDealer(_ProccessGCSeriesInnsummonAck);
        // The key spells "Innsummon" with a lower-case "s", unlike the "InnSummon" keys registered
        // earlier. They are different strings and therefore different entries.
        Instance.AllDealers.Add("protocol.GCSeriesInnsummonAck", packetDealer);

        //炼化
        packetDealer = new PacketDealer(_ProccessGCLianHuaAck);
        Instance.AllDealers.Add("protocol.GCLianHuaAck", packetDealer);

        //穴位保存
        packetDealer = new PacketDealer(_ProccessGCAcupointSaveAck);
        // This is the last dealer registration. Any new entry should go above the NetHandler
        // assignment that follows.
        Instance.AllDealers.Add("protocol.GCAcupointSaveAck", packetDealer);

        // This is assigned last, so by the time CSocket.Instance holds this object as its
        // NetHandler, every dealer above is already in AllDealers. Moving it earlier would let the
        // socket reference this handler while the table is still only partly filled. A duplicate
        // instance never reaches this line, so the socket keeps pointing at the first one.
        CSocket.Instance.NetHandler = this;
    }

}

/*
 * Holds every client config table in one lazily created instance: the tables named by ConfigIndex
 * sit in a dictionary, and the rest sit in private fields that only this class's lookups reach.
 * StartLoadConfig runs LoadAllConfig as a coroutine on LoginSceneController. The coroutine loads
 * each table's text asset from Resources/config/ and passes it to CreateDBTableWithTextAsync. It
 * then waits frame by frame on LoadConfigThread's static flags while it moves the progress bar.
 * When the loop ends without a stop, progress is set to 1 and SwitchState moves the login on;
 * CheckLocalDBAndCopy takes that same step once ServerData's database is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;
using data;

/// <summary>
/// Every config table of the client. StartLoadConfig imports each table's text (a file under
/// Resources/config/, named after the table) into the config database; the lookups below then read
/// the rows through the config classes.
/// </summary>
public class ConfigInstance
{
    /// <summary>
    /// Keys of the configs dictionary; the constructor gives a table to each value. Load order
    /// follows configs.Values, and Dictionary does not promise to keep that in enum order.
    /// </summary>
    public enum ConfigIndex
    {
        ConfigIdx_BagType,
        ConfigIdx_Box,
        ConfigIdx_BtnLevCtr,
        ConfigIdx_Client_Constants,
        ConfigIdx_ComposeSkill,
        ConfigIdx_Consumption,
        ConfigIdx_DailyTarget,
        ConfigIdx_Dungeon,
        ConfigIdx_DungeonMain,
        ConfigIdx_DungeonRespect,
        ConfigIdx_Equip,
        ConfigIdx_Exchange,
        ConfigIdx_FastBuy,
        ConfigIdx_FightBG,
        ConfigIdx_FightTalk,
        ConfigIdx_FormBook,
        ConfigIdx_FormBookData,
        ConfigIdx_Gem,
        ConfigIdx_Gift,
        ConfigIdx_Help,
        ConfigIdx_Item,
        ConfigIdx_Karma,
        ConfigIdx_Level,
        ConfigIdx_LevelUpTip,
        ConfigIdx_Monster,
        ConfigIdx_MultiWarriorKarma,
        ConfigIdx_NewPlay,
        ConfigIdx_NPC,
        ConfigIdx_OpenPanel,
        ConfigIdx_Robot,
        ConfigIdx_Skill,
        ConfigIdx_StoryTalk,
        ConfigIdx_TimingVarSettings,
        ConfigIdx_Title,
        ConfigIdx_U3dPack,
        ConfigIdx_VIPControl,
        ConfigIdx_VIPLevel,
        ConfigIdx_Warrior,
        ConfigIdx_WarriorLevel,
        ConfigIdx_WarriorProps,
        ConfigIdx_WarriorUpgradeStar,
        ConfigIdx_WrestSlot,
        ConfigIdx_WrestSlotTime,
    }

    /// <summary>
    /// Folder under Resources that holds one text file a table.
    /// </summary>
    public const string CONFIG_FOLDER = "config/";

    /// <summary>
    /// Created on the first call to Instance(); the private constructor keeps this the only
    /// instance. ChatDataManager, for one, reads the VIP level through it.
    /// </summary>
    private static ConfigInstance instance = null;
    public static ConfigInstance Instance()
    {
        if (null == instance)
        {
            instance = new ConfigInstance();
        }
        return instance;
    }

    /// <summary>
    /// The config server of the chosen district (from the server list).
    /// </summary>
    public static string ClientConfigUrl { get; set; }

    /// <summary>
    /// GetConfigByType reads this with TryGetValue, but the lookups below index it directly, so a
    /// missing key there throws KeyNotFoundException instead of giving null.
    /// </summary>
    private Dictionary<ConfigIndex, QuadeNoConfigBase> configs = new Dictionary<ConfigIndex, QuadeNoConfigBase>();
    // Tables reached only through the lookups of this class.
    private LootConfig lootConfig = new LootConfig("loot");
    private BloodFightConfig bloodFightConfig = new BloodFightConfig("bloodfight");
    private FightAnimaConfig fightAnimaConfig = new FightAnimaConfig("fightanima");
    private FightBuffConfig fightBuffConfig = new FightBuffConfig("fightbuff");
    private WorldBossConfig worldBossConfig = new WorldBossConfig("worldboss");
    private WuLinAnecdotesConfig anecdotesConfig = new WuLinAnecdotesConfig("anecdotes");
    private ConsecrateConfig consecrateConfig = new ConsecrateConfig("consecrate");
    private LocalPushConfig localPushConfig = new LocalPushConfig("localpush");
    /// <summary>
    /// These six tables share FilterConfig and are read only as string lists: the word filters for
    /// chat and nicknames, the loading tips, and the three name parts that GetName joins.
    /// </summary>
    private FilterConfig chatFilterConfig = new FilterConfig("chatfilter");
    private FilterConfig nickNameFilterConfig = new FilterConfig("nicknamefilter");
    private FilterConfig promptConfig = new FilterConfig("prompt");
    private FilterConfig surnameConfig = new FilterConfig("surname");
    private FilterConfig maleNameConfig = new FilterConfig("malename");
    private FilterConfig femaleNameConfig = new FilterConfig("femalename");
    private BagShowControllerConfig bagShowConfig = new BagShowControllerConfig("bagshow");
    private RoleConfig roleConfig = new RoleConfig("role");
    private AcupointConfig acupointConfig = new AcupointConfig("acupoint");
    private SignInRewardConfig signInRewardConfig = new SignInRewardConfig("signinreward");
    // The server's constants and error texts: id -> value, the same shape as the client constants.
    private Client_ConstantsConfig serverConstantsConfig = new Client_ConstantsConfig("serverconstants");
    /// <summary>
    /// Keyed by server error code, with a string id as the value; GetError reads it.
    /// </summary>
    private Client_ConstantsConfig errorConfig = new Client_ConstantsConfig("error");

    /// <summary>
    /// Starts empty, so GetRechargeByID gives null until the server's offers arrive.
    /// SetRechargeSettings needs a non-null list, because GetRechargeByID enumerates it without a
    /// check.
    /// </summary>
    private List<PBRechargeSetting> rechargeSettings = new List<PBRechargeSetting>();
    /// <summary>
    /// Set by StopLoadConfig and cleared by StartLoadConfig. LoadAllConfig checks it while waiting
    /// and after its loop, so a stopped load never reaches progress 1 or SwitchState.
    /// </summary>
    private bool stopLoading = false;

    /// <summary>
    /// Gives every ConfigIndex value its table, so GetConfigByType and the direct lookups below
    /// find an entry for each one.
    /// </summary>
    private ConfigInstance()
    {
        configs[ConfigIndex.ConfigIdx_BagType] = new BagTypeConfig("bagtype");
        configs[ConfigIndex.ConfigIdx_Box] = new BoxConfig("box");
        configs[ConfigIndex.ConfigIdx_BtnLevCtr] = new BtnLevCtrConfig("btnlevctr");
        configs[ConfigIndex.ConfigIdx_Client_Constants] = new Client_ConstantsConfig("clientconstants");
        configs[ConfigIndex.ConfigIdx_ComposeSkill] = new ComposeSkillConfig("composeskill");
        configs[ConfigIndex.ConfigIdx_Consumption] = new ConsumptionConfig("consumption");
        configs[ConfigIndex.ConfigIdx_DailyTarget] = new DailyTargetConfig("dailytarget");
        configs[ConfigIndex.ConfigIdx_Dungeon] = new DungeonConfig("dungeon");
        configs[ConfigIndex.ConfigIdx_DungeonMain] = new DungeonMainConfig("dungeonmain");
        configs[ConfigIndex.ConfigIdx_DungeonRespect] = new DungeonRespectConfig("dungeonrespect");
        configs[ConfigIndex.ConfigIdx_Equip] = new EquipConfig("equip");
        configs[ConfigIndex.ConfigIdx_Exchange] = new ExchangeConfig("exchange");
        configs[ConfigIndex.ConfigIdx_FastBuy] = new FastBuyConfig("fastbuy");
        configs[ConfigIndex.ConfigIdx_FightBG] = new FightBGConfig("fightbg");
        configs[ConfigIndex.ConfigIdx_FightTalk] = new FightTalkConfig("fighttalk");
        configs[ConfigIndex.ConfigIdx_FormBook] = new FormBookConfig("formbook");
        configs[ConfigIndex.ConfigIdx_FormBookData] = new FormBookDataConfig("formbookdata");
        configs[ConfigIndex.ConfigIdx_Gem] = new GemConfig("gem");
        configs[ConfigIndex.ConfigIdx_Gift] = new GiftConfig("gift");
        configs[ConfigIndex.ConfigIdx_Help] = new HelpConfig("help");
        configs[ConfigIndex.ConfigIdx_Item] = new ItemConfig("item");
        configs[ConfigIndex.ConfigIdx_Karma] = new KarmaConfig("karma");
        configs[ConfigIndex.ConfigIdx_Level] = new LevelConfig("level");
        configs[ConfigIndex.ConfigIdx_LevelUpTip] = new LevelUpTipConfig("leveluptip");
        configs[ConfigIndex.ConfigIdx_Monster] = new MonsterConfig("monster");
        configs[ConfigIndex.ConfigIdx_MultiWarriorKarma] = new MultiWarriorKarmaConfig("multiwarriorkarma");
        configs[ConfigIndex.ConfigIdx_NewPlay] = new NewPlayConfig("newplay");
        configs[ConfigIndex.ConfigIdx_NPC] = new NPCConfig("npc");
        configs[ConfigIndex.ConfigIdx_OpenPanel] = new OpenPanelConfig("openpanel");
        configs[ConfigIndex.ConfigIdx_Robot] = new RobotConfig("robot");
        configs[ConfigIndex.ConfigIdx_Skill] = new SkillConfig("skill");
        configs[ConfigIndex.ConfigIdx_StoryTalk] = new StoryTalkConfig("storytalk");
        configs[ConfigIndex.ConfigIdx_TimingVarSettings] = new Timing_var_settingsConfig("timingvarsettings");
        configs[ConfigIndex.ConfigIdx_Title] = new TitleConfig("title");
        configs[ConfigIndex.ConfigIdx_U3dPack] = new U3dPackConfig("u3dpack");
        configs[ConfigIndex.ConfigIdx_VIPControl] = new VIPControlConfig("vipcontrol");
        configs[ConfigIndex.ConfigIdx_VIPLevel] = new VIPLevelConfig("viplevel");
        configs[ConfigIndex.ConfigIdx_Warrior] = new WarriorConfig("warrior");
        configs[ConfigIndex.ConfigIdx_WarriorLevel] = new WarriorLevelConfig("warriorlevel");
        configs[ConfigIndex.ConfigIdx_WarriorProps] = new WarriorPropsConfig("warriorprops");
        configs[ConfigIndex.ConfigIdx_WarriorUpgradeStar] = new WarriorUpgradeStarConfig("warriorupgradestar");
        configs[ConfigIndex.ConfigIdx_WrestSlot] = new WrestSlotConfig("wrestslot");
        configs[ConfigIndex.ConfigIdx_WrestSlotTime] = new WrestSlotTimeConfig("wrestslottime");
    }

    public QuadeNoConfigBase GetConfigByType(ConfigIndex index)
    {
        // TryGetValue leaves null for a key that is not present, and callers cast the result to
        // the concrete table type.
        QuadeNoConfigBase config = null;
        configs.TryGetValue(index, out config);
        return config;
    }

    #region Loading
    /// <summary>
    /// Every table that StartLoadConfig imports.
    /// </summary>
    private List<QuadeNoConfigBase> AllConfigs()
    {
        // Dictionary tables come first, then the field tables. The list is built fresh on each
        // call, and its Count is the divisor of the load progress.
        List<QuadeNoConfigBase> all = new List<QuadeNoConfigBase>(configs.Values);
        all.AddRange(new QuadeNoConfigBase[] { lootConfig, bloodFightConfig, fightAnimaConfig, fightBuffConfig, worldBossConfig,
            anecdotesConfig, consecrateConfig, localPushConfig, chatFilterConfig, nickNameFilterConfig, promptConfig, surnameConfig,
            maleNameConfig, femaleNameConfig, bagShowConfig, roleConfig, acupointConfig, signInRewardConfig, serverConstantsConfig, errorConfig });
        return all;
    }

    /// <summary>
    /// No database ships with the client: the config database is opened in the data folder (SQLite
    /// makes the file the first time) and is filled from the config texts by StartLoadConfig.
    /// </summary>
    public void CheckLocalDBAndCopy()
    {
        // With no database, the method logs and returns without SwitchState, so the login does not
        // move past this step.
        if (null == ServerData.Instance.DB)
        {
            Debug.LogError("Config database not opened!");
            return;
        }
        LoginSceneController.Instance.SwitchState();
    }

    public void StartLoadConfig()
    {
        // Clears an earlier stop, which would otherwise end this run at its first wait.
        stopLoading = false;
        LoginSceneController.Instance.StartCoroutine(LoadAllConfig());
    }

    public void StopLoadConfig()
    {
        stopLoading = true;
        // The flag is set before the loader thread is stopped; the coroutine sees it at its next
        // frame in the wait loop and leaves through yield break.
        LoadConfigThread.StopNowConfigLoadingThread();
    }

    /// <summary>
    /// Imports the tables one after another, each on the loader thread, showing the progress; hands
    /// back to the login steps when all are in.
    /// </summary>
    private IEnumerator LoadAllConfig()
    {
        List<QuadeNoConfigBase> all = AllConfigs();
        for (int i = 0; i < all.Count; i++)
        {
            // The path is the folder plus the table's ConfigName; a table whose name is "loot" is
            // looked up as "config/loot".
            TextAsset text = Resources.Load(CONFIG_FOLDER + all[i].ConfigName, typeof(TextAsset)) as TextAsset;
            // A missing asset is logged and skipped, and the loop goes on, so the login still
            // completes without that table.
            if (null == text)
            {
                Debug.LogError("Config text not found: " + all[i].ConfigName);
                continue;
            }
            // Reset before the start so that the wait loop does not see the previous table's
            // completion.
            LoadConfigThread.hasLoaded = false;
            // If the import does not start, the table is logged and skipped, with no waiting.
            if (!all[i].CreateDBTableWithTextAsync(text.text))
            {
                Debug.LogError("Config not loaded: " + all[i].ConfigName);
                continue;
            }
            // Polls once a frame. A stop seen here ends the coroutine with no further progress or
            // state change.
            while (!LoadConfigThread.hasLoaded)
            {
                if (stopLoading)
                {
                    yield break;
                }
                // Finished tables count as whole units and the current one adds NowPercent, all
                // divided by the table count. With 63 tables, i = 10 and NowPercent 0.5 give 10.5
                // / 63, about 0.17.
                LoginSceneController.Instance.ChangeProgress((i + LoadConfigThread.NowPercent) / all.Count);
                yield return null;
            }
            // A failed import is only logged; the remaining tables still load, and the login still
            // goes on.
            if (!LoadConfigThread.hasLoadedSuccess)
            {
                Debug.LogError("Config not loaded: " + all[i].ConfigName);
            }
        }
        // A stop made during the frame that finished the last table leaves the wait loop through
        // hasLoaded, so it is caught here instead.
        if (stopLoading)
        {
            yield break;
        }
        // Reached even when some tables were skipped or failed, so progress always ends at 1
        // before the login state moves on.
        LoginSceneController.Instance.ChangeProgress(1f);
        LoginSceneController.Instance.SwitchState();
    }
    #endregion

    #region Items, warriors, equipment
    public ItemBase GetItem(uint id)
    {
        // Lookups in this form index configs and cast with as: a missing key throws
        // KeyNotFoundException, and a table of another type casts to null, so the call on it
        // throws.
        return (configs[ConfigIndex.ConfigIdx_Item] as ItemConfig).GetItemById(id);
    }

    /// <summary>
    /// The item of a special item type (e.g. 102, the world speaker); 0 when there is none.
    /// </summary>
    public uint GetSpecialItemID(int itemType)
    {
        // The int is cast to uint, so a negative type wraps; -1 becomes 4294967295.
        return (configs[ConfigIndex.ConfigIdx_Item] as ItemConfig).GetFirstItemIdByType((uint)itemType);
    }

    public WarriorBase GetWarriorById(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Warrior] as WarriorConfig).GetWarriorById(id);
    }

    public WarriorPropsBase GetWarriorPropsById(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_WarriorProps] as WarriorPropsConfig).GetWarriorPropsById(id);
    }

    public MonsterBase GetMonsterById(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Monster] as MonsterConfig).GetMonsterById(id);
    }

    public FightAnimaBase GetFightAnimaById(uint id)
    {
        // This table and the others held in fields are reached only through methods like this one,
        // never through GetConfigByType.
        return fightAnimaConfig.GetFightAnimaById(id);
    }

    public BagTypeTemplate GetBagType(uint itemType)
    {
        return (configs[ConfigIndex.ConfigIdx_BagType] as BagTypeConfig).GetBagTypeTemplate(itemType);
    }

    public Dictionary<uint, BagShowTemplate> GetAllTabInfoWithUIType(uint uiType)
    {
        return bagShowConfig.GetBagTabInfoWithType(uiType);
    }

    public AcupointTemplate GetAcupointByID(uint id)
    {
        return acupointConfig.GetAcupointByID(id);
    }
    #endregion

    #region Costs, loot, constants
    public ConsumptionTemplate GetConsumption(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Consumption] as ConsumptionConfig).GetConsumptionById(id);
    }

    public LootBase GetLoot(uint id)
    {
        return lootConfig.GetLootById(id);
    }

    public float GetConstantFloatValue(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Client_Constants] as Client_ConstantsConfig).GetConstantFloatValueById(id);
    }

    public ArrayList GetConstantArrayById(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Client_Constants] as Client_ConstantsConfig).GetConstantArrayById(id);
    }

    public string GetConstantStringById(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Client_Constants] as Client_ConstantsConfig).GetConstantStringById(id);
    }

    /// <summary>
    /// A whole-number constant of the server's rules; 0 when it is missing.
    /// </summary>
    public uint SCGetConstantValueById(uint id)
    {
        // The float is cast to uint, which drops any fraction; a stored 2.9 comes back as 2.
        return (uint)serverConstantsConfig.GetConstantFloatValueById(id);
    }

    public ArrayList SCGetConstantArrayById(uint id)
    {
        return serverConstantsConfig.GetConstantArrayById(id);
    }

    /// <summary>
    /// The text id shown for a server error code; null when the code has none.
    /// </summary>
    public ErrorBase GetError(uint code)
    {
        // The error table is read as strings through the constants config. An empty or null string
        // id means the code has no text.
        string stringId = errorConfig.GetConstantStringById(code);
        if (string.IsNullOrEmpty(stringId))
        {
            return null;
        }
        // A new ErrorBase is built on each call; nothing is cached.
        ErrorBase error = new ErrorBase();
        error.id = code;
        error.stringId = stringId;
        return error;
    }
    #endregion

    #region Dungeons and activities
    public DungeonBase GetDungeon(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_Dungeon] as DungeonConfig).GetDungeonById(id);
    }

    public BloodFightTemplate GetBlootFightBaseById(uint id)
    {
        return bloodFightConfig.GetBlootFightBaseById(id);
    }

    public uint GetNextBoxWithId(uint id)
    {
        return bloodFightConfig.GetNextBoxWithId(id);
    }

    public uint GetNextBuffWithId(uint id)
    {
        return bloodFightConfig.GetNextBuffWithId(id);
    }

    public FightBuffBase GetFightBuffById(uint id)
    {
        return fightBuffConfig.GetFightBuffById(id);
    }

    public WorldBossTemplate GetWorldBossTime()
    {
        return worldBossConfig.GetWorldBossTime();
    }

    public WorldBossTemplate GetWorldBossTime(bool hasGet)
    {
        // This overload goes to GetNextWrestSlotTime on the world boss table, a different method
        // from the one the parameterless overload calls.
        return worldBossConfig.GetNextWrestSlotTime(hasGet);
    }

    public WorldBossTemplate GetWorldBossTimeById(int id)
    {
        // The int id is cast to uint, so a negative id wraps to a large value.
        return worldBossConfig.GetWorldBossTimeById((uint)id);
    }

    public WrestSlotBase GetWrestSlotInfoByID(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_WrestSlot] as WrestSlotConfig).GetWrestSlotById(id);
    }

    public WuLinAnecdotesTemplate GetOneAnecdoteTemplate()
    {
        return anecdotesConfig.GetOneAnecdoteTemplate();
    }

    public ConsecrateTemplate GetConsecrateTemplateByID(uint id)
    {
        return consecrateConfig.GetConsecrateTemplateByID(id);
    }

    public SignInRewardTemplate GetSignInRewardTemplateByIndex(uint index)
    {
        return signInRewardConfig.GetSignInRewardTemplateByIndex(index);
    }

    public NPCTemplate GetNpcTemplateById(uint id)
    {
        return (configs[ConfigIndex.ConfigIdx_NPC] as NPCConfig).GetNPCById(id);
    }

    public BtnLevCtrBase GetBtnLevCtrById(EFunctionLevelOpenType id)
    {
        return (configs[ConfigIndex.ConfigIdx_BtnLevCtr] as BtnLevCtrConfig).GetBtnLevCtrById(id);
    }

    public List<LocalPushBase> GetAllLocalPush()
    {
        return localPushConfig.GetAllLocalPush();
    }
    #endregion

    #region VIP and recharge
    public uint GetMyVIPLV()
    {
        // ChatDataManager stamps this value on each message it sends.
        return (configs[ConfigIndex.ConfigIdx_VIPLevel] as VIPLevelConfig).GetMyVIPLV();
    }

    public uint GetMaxVIPLevel()
    {
        return (configs[ConfigIndex.ConfigIdx_VIPLevel] as VIPLevelConfig).MaxVIPLevel;
    }

    public VIPLevelTemplate GetVIPTemplateByLevel(uint vipLevel)
    {
        return (configs[ConfigIndex.ConfigIdx_VIPLevel] as VIPLevelConfig).GetVIPLevelTemplateByLevel(vipLevel);
    }

    public bool GetOpenFuncVIPLevel(EVIPControlType func, ref uint vipLevel)
    {
        // The config sets vipLevel through ref; the bool it returns is passed straight back.
        return (configs[ConfigIndex.ConfigIdx_VIPControl] as VIPControlConfig).GetOpenFuncVIPLevel(func, ref vipLevel);
    }

    public List<VIPControlNewFunction> GetVIPNewFunctionByLevel(uint vipLevel)
    {
        return (configs[ConfigIndex.ConfigIdx_VIPControl] as VIPControlConfig).GetVIPNewFunction(vipLevel);
    }

    /// <summary>
    /// Keeps the recharge offers that the server sent.
    /// </summary>
    public void SetRechargeSettings(List<PBRechargeSetting> settings)
    {
        // Keeps the caller's list itself, not a copy, so later changes the caller makes to that
        // list show up in the lookups.
        rechargeSettings = settings;
    }

    public PBRechargeSetting GetRechargeByID(uint id)
    {
        // A linear scan where the first offer with a matching pay_id wins; duplicates after it are
        // never returned.
        foreach (PBRechargeSetting setting in rechargeSettings)
        {
            if (setting.pay_id == id)
            {
                return setting;
            }
        }
        return null;
    }
    #endregion

    #region Roles, names and texts
    public RoleBase GetRole(uint id)
    {
        return roleConfig.GetRoleById(id);
    }

    public uint GetRoleImageId(uint job, uint gender, uint level)
    {
        return roleConfig.GetRoleImageId(job, gender, level);
    }

    public List<string> GetAllFilter()
    {
        return chatFilterConfig.GetAllFilterStrs();
    }

    public List<string> GetAllNickNameFilter()
    {
        return nickNameFilterConfig.GetAllFilterStrs();
    }

    /// <summary>
    /// A random loading tip.
    /// </summary>
    public string GetPromptStr()
    {
        // Gives an empty string when the tip table has no rows.
        return RandomOf(promptConfig.GetAllFilterStrs());
    }

    /// <summary>
    /// A random nickname: a surname and a given name for the gender (1 male, 2 female).
    /// </summary>
    public string GetName(uint gender)
    {
        // Only gender 2 picks female names; any other value, 0 included, picks male names.
        FilterConfig names = gender == 2 ? femaleNameConfig : maleNameConfig;
        // The parts are joined with no separator. An empty list adds an empty string, so a missing
        // surname table leaves only the given name.
        return RandomOf(surnameConfig.GetAllFilterStrs()) + RandomOf(names.GetAllFilterStrs());
    }

    private static string RandomOf(List<string> list)
    {
        // Guards Random.Range, which would otherwise give index 0 of an empty list and throw.
        if (null == list || list.Count == 0)
        {
            return string.Empty;
        }
        // UnityEngine.Random's int overload excludes its upper bound, so the index falls in 0 to
        // Count - 1; with 5 names it is 0 to 4.
        return list[Random.Range(0, list.Count)];
    }
    #endregion
}

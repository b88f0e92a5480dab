/*
 * Shows and hides a waiting overlay while selected network requests are outstanding. BlockNetData
 * takes a sent request's name. If Init mapped that request, its expected reply is recorded and
 * Block raises the overlay; OnNetDataRecv clears recorded replies and calls Unblock once none
 * remain. Update moves the BlockState machine on m_Elapse: a plain panel appears at once, the text
 * after SHOW_BLOCK_DELAY, a reply hides it once MIN_BLOCK_TIME has passed since the block began,
 * and MAX_BLOCK_TIME forces a hide and closes the socket. While ShowLoading's animation exists,
 * Block does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BlockManager : MonoBehaviour
{
    /// <summary>
    /// Set only after Init has added every mapping. Until then Block and Unblock return early, so
    /// an Add that throws in Init leaves blocking disabled.
    /// </summary>
    private bool isInited = false;
    /// <summary>
    /// Seconds since the current block began. Block and TrueUnBlock reset it but Unblock does not,
    /// so the DelayHide check measures from the block's start.
    /// </summary>
    private float m_Elapse = 0.0f;
    private static BlockManager instance = null;
    /// <summary>
    /// Flow is Not to Fake to True to DelayHide to Not. Fake goes straight back to Not when the
    /// reply beats the delay, and True goes back to Not on timeout.
    /// </summary>
    private enum BlockState
    {
        Not_Blocking,   // 未发生相关的阻塞状态
        Fake_Blocking,  // 阻塞画面未出现
        True_Blocking,  // 阻塞画面已出现
        DelayHide_Blocking  // 数据已返回,阻塞画面未消除
    }
    private string blockText = string.Empty;   //阻塞显示的文字
    private string defaultBlockTextStringID = string.Empty;//开发期间使用的阻塞文字,发布后不再使用
    /// <summary>
    /// Holds ten localized texts loaded in Awake; Block picks one at random when given no text.
    /// </summary>
    private List<string> blockTextList = new List<string>();

    private BlockState state = BlockState.Not_Blocking;
    private Hashtable blockNetData = new Hashtable();  //每条发送消息里面被阻塞的消息,Key:发送消息协议   Value:阻塞消息协议
    /// <summary>
    /// Because this is a set, two requests expecting the same reply share one entry.
    /// CGInstanceMonsterReq and CGEnterInstanceReq both expect GCInstanceMonsterAck, so one reply
    /// clears both.
    /// </summary>
    private HashSet<string> unblockMsgs = new HashSet<string>();  //在state=True_Blocking下,若Hashset为空则,将state设置为DelayHide_Blocking状态
    /// <summary>
    /// Non-null while ShowLoading's animation is on screen; Block ignores every call during that
    /// time.
    /// </summary>
    private GameObject loadingAnim = null;

    //常量
    const float SHOW_BLOCK_DELAY = 0.5f;
    /// <summary>
    /// All three limits are seconds, compared with m_Elapse counted from the start of a block.
    /// </summary>
    const float MIN_BLOCK_TIME = 1.0f;
    const float MAX_BLOCK_TIME = 30.0f;
    /// <summary>
    /// 用于产生空对象的实例
    /// </summary>
    /// <returns></returns>
    public static BlockManager Instance()
    {
        // Creates a persistent GameObject on first use. Unity runs Awake during AddComponent, so
        // the message map is built before the instance is returned.
        if (null == instance)
        {
            GameObject obj = new GameObject("BlockManager");
            instance = obj.AddComponent<BlockManager>();
            DontDestroyOnLoad(obj);
        }
        return instance;
    }

    void Awake()
    {
        defaultBlockTextStringID = LanguageManager.Instance.GetTextById("static.block.waiting");
        
        // The format adds a literal 0 before the index, so the keys run from static.block.text00
        // to static.block.text09; for example, i = 3 gives static.block.text03.
        for (int i = 0; i < 10; i++)
        {
            blockTextList.Add(LanguageManager.Instance.GetTextById(string.Format("static.block.text0{0}",i)));
        }

		Init();
    }

    /// <summary>
    /// Maps each blocking request name to the reply name that ends its block. Hashtable.Add throws
    /// on a key already present, so each request may appear only once, though several requests may
    /// share one reply.
    /// </summary>
    void Init()
    {
        //登陆
        blockNetData.Add("protocol.CGLoginReq", "protocol.GCLoginAck");
        blockNetData.Add("protocol.CGCreateRoleReq", "protocol.GCCreateRoleAck");
        blockNetData.Add("protocol.CGChooseRoleReq", "protocol.GCChooseRoleAck");
        blockNetData.Add("protocol.CGLoadRoleDataReq", "protocol.GCLoadRoleDataAck");
        blockNetData.Add("protocol.CGDailyTargetRewardReq", "protocol.GCDailyTargetRewardAck");
        blockNetData.Add("protocol.CGChangeNameReq", "protocol.GCChangeNameAck");
        blockNetData.Add("protocol.CGChangeIconReq", "protocol.GCChangeIconAck");
        
        //主城
        blockNetData.Add("protocol.CGSoulRecuitReq", "protocol.GCSoulRecuitAck");
        blockNetData.Add("protocol.CGStarUpgradeReq", "protocol.GCStarUpgradeAck");

        blockNetData.Add("protocol.CGUpQualityReq", "protocol.GCUpQualityAck");
        blockNetData.Add("protocol.CGAcupointEngulfReq", "protocol.GCAcupointEngulfAck");
        blockNetData.Add("protocol.CGChangeAcupointReq", "protocol.GCChangeAcupointAck");
        blockNetData.Add("protocol.CGGetLoginRaffleLootReq", "protocol.GCGetLoginRaffleLootAck");
        blockNetData.Add("protocol.CGLoginRaffleInfoReq", "protocol.GCLoginRaffleInfoAck");
        blockNetData.Add("protocol.CGRespectReq", "protocol.GCRespectAck");
        blockNetData.Add("protocol.CGDespiseReq", "protocol.GCDespiseAck");
        blockNetData.Add("protocol.CGLockEnemyReq", "protocol.GCLockEnemyAck");
        blockNetData.Add("protocol.CGDelEnemyReq", "protocol.GCDelEnemyAck");
        blockNetData.Add("protocol.CGSearchFriendReq", "protocol.GCSearchFriendAck");
        blockNetData.Add("protocol.CGSendMessageReq", "protocol.GCSendMessageAck");
        blockNetData.Add("protocol.CGGetStoreConfigReq", "protocol.GCGetStoreConfigAck");
        blockNetData.Add("protocol.CGBuyReq", "protocol.GCBuyAck");
        blockNetData.Add("protocol.CGFastBuyReq", "protocol.GCFastBuyAck");
        blockNetData.Add("protocol.CGWarriorDevelopReq", "protocol.GCWarriorDevelopAck");
        blockNetData.Add("protocol.CGSaveWarriorDevelopReq", "protocol.GCSaveWarriorDevelopAck");
        blockNetData.Add("protocol.CGCancleWarriorDevelopReq", "protocol.GCCancleWarriorDevelopAck");
        blockNetData.Add("protocol.CGInstallEquipReq", "protocol.GCInstallEquipAck");
        blockNetData.Add("protocol.CGUninstallEquipReq", "protocol.GCUninstallEquipAck");
        blockNetData.Add("protocol.CGGemInlayReq", "protocol.GCGemInlayAck");
        blockNetData.Add("protocol.CGGemUnInlayReq", "protocol.GCGemUnInlayAck");
        blockNetData.Add("protocol.CGGemInEquipSyntheticReq", "protocol.GCGemInEquipSyntheticAck");
        blockNetData.Add("protocol.CGInstanceMonsterReq", "protocol.GCInstanceMonsterAck");
        blockNetData.Add("protocol.CGEnterInstanceReq", "protocol.GCInstanceMonsterAck");
        blockNetData.Add("protocol.CGAddInstanceMonsterKillCountReq", "protocol.GCAddInstanceMonsterKillCountAck");
        blockNetData.Add("protocol.CGMapFightStarGiftReq", "protocol.GCMapFightStarGiftAck");
        blockNetData.Add("protocol.CGExpertAdviceGiftReq", "protocol.GCExpertAdviceGiftAck");
        blockNetData.Add("protocol.CGSignInReq", "protocol.GCSignInAck");
        blockNetData.Add("protocol.CGRoleJoustReq", "protocol.GCRoleJoustAck");
        blockNetData.Add("protocol.CGRoleCounterAttackReq", "protocol.GCRoleCounterAttackAck");
        blockNetData.Add("protocol.CGSetFightWarriorReq", "protocol.GCSetFightWarriorAck");
        blockNetData.Add("protocol.CGSetFiveElementWarriorReq", "protocol.GCSetFiveElementWarriorAck");
        blockNetData.Add("protocol.CGRelyOnSetFormationReq", "protocol.GCRelyOnSetFormationAck");
        blockNetData.Add("protocol.CGRelyOnCardListReq", "protocol.GCRelyOnCardListAck");
        blockNetData.Add("protocol.CGSetRelyOnCardReq", "protocol.GCSetRelyOnCardAck");
        blockNetData.Add("protocol.CGInstallSkillReq", "protocol.GCInstallSkillAck");         //技能系统
        blockNetData.Add("protocol.CGUninstallSkillReq", "protocol.GCUninstallSkillAck");
        blockNetData.Add("protocol.CGUpgradeEquipReq", "protocol.GCUpgradeEquipAck");   //升级装备
        blockNetData.Add("protocol.CGFastUpgradeEquipReq", "protocol.GCFastUpgradeEquipAck");
        blockNetData.Add("protocol.CGUpgradeSkillReq", "protocol.GCUpgradeSkillAck");
        blockNetData.Add("protocol.CGFreeInnSummonReq", "protocol.GCFreeInnSummonAck");
        blockNetData.Add("protocol.CGPayInnSummonReq", "protocol.GCPayInnSummonAck");
        blockNetData.Add("protocol.CGSeriesInnSummonReq", "protocol.GCSeriesInnsummonAck");
        blockNetData.Add("protocol.CGGetGiftReq", "protocol.GCGetGiftAck");
        blockNetData.Add("protocol.CGGetCdKeyGiftReq", "protocol.GCGetCdKeyGiftAck");
        blockNetData.Add("protocol.CGBloodFightChooseMonsterReq", "protocol.GCBloodFightChooseMonsterAck");
        blockNetData.Add("protocol.CGBloodFightChooseBuffReq", "protocol.GCBloodFightChooseBuffAck");
        blockNetData.Add("protocol.CGBloodFightChooseTreasureReq", "protocol.GCBloodFightChooseTreasureAck");
        blockNetData.Add("protocol.CGGetBloodFightRankReq", "protocol.GCGetBloodFightRankAck");
        blockNetData.Add("protocol.CGRobListReq", "protocol.GCRobListAck");
        blockNetData.Add("protocol.CGRobReq", "protocol.GCRobAck");
        blockNetData.Add("protocol.CGFragmentComposeReq", "protocol.GCFragmentComposeAck");
        blockNetData.Add("protocol.CGEquipSwallowReq", "protocol.GCEquipSwallowAck");
        blockNetData.Add("protocol.CGWarriorEngulfReq", "protocol.GCWarriorEngulfAck");
        blockNetData.Add("protocol.CGGemSyntheticReq", "protocol.GCGemSyntheticAck");
        blockNetData.Add("protocol.CGUseItemReq", "protocol.GCUseItemAck");
        blockNetData.Add("protocol.CGGetMailGiftReq", "protocol.GCGetMailGiftAck");
        blockNetData.Add("protocol.CGGetTimingRewardReq", "protocol.GCGetTimingRewardAck");
        blockNetData.Add("protocol.CGGetSwordArenaChallengeListReq", "protocol.GCGetSwordArenaChallengeListAck");
        blockNetData.Add("protocol.CGSwordArenaChallengeReq", "protocol.GCSwordArenaChallengeAck");
		blockNetData.Add("protocol.CGSwordArenaRankReq", "protocol.GCSwordArenaRankAck");
		blockNetData.Add("protocol.CGGetSwordArenaRankRewardReq", "protocol.GCGetSwordArenaRankRewardAck");
		blockNetData.Add("protocol.CGGetSwordArenaIntegralRewardReq", "protocol.GCGetSwordArenaIntegralRewardAck");
        blockNetData.Add("protocol.CGGotoWrestSlotReq", "protocol.GCGotoWrestSlotAck");
        blockNetData.Add("protocol.CGLeaveWrestSlotReq", "protocol.GCLeaveWrestSlotAck");
        blockNetData.Add("protocol.CGChangeSignatureReq", "protocol.GCChangeSignatureAck");
        blockNetData.Add("protocol.CGGambleRaffleReq", "protocol.GCGambleRaffleAck");
        blockNetData.Add("protocol.CGGambleRaffleGoReq", "protocol.GCGambleRaffleGoAck");
        blockNetData.Add("protocol.CGGambleRaffleRefreshReq", "protocol.GCGambleRaffleRefreshAck");

        // smithy
        blockNetData.Add("protocol.CGRefreshSlaverListReq", "protocol.GCRefreshSlaverListAck");

        isInited = true;
    }

    /// <summary>
    /// Requests missing from the map are ignored. The overlay is raised only when no reply is
    /// pending; later requests only add their reply, so the overlay stays until every reply has
    /// arrived.
    /// </summary>
    public void BlockNetData(string beBlockedMessage)
    {
        if (blockNetData.Contains(beBlockedMessage))
        {
            if (unblockMsgs.Count == 0)
            {
                Block(string.Empty,false);
            }

            if (!unblockMsgs.Contains((string)blockNetData[beBlockedMessage]))
            {
                unblockMsgs.Add((string)blockNetData[beBlockedMessage]);
            }
        }
    }

    /// <summary>
    /// Replies that were not recorded are ignored, including ones arriving after TrueUnBlock has
    /// cleared the set. Removing the last recorded reply calls Unblock.
    /// </summary>
    public void OnNetDataRecv(string unblockMessage)
    {
        if (unblockMsgs.Contains(unblockMessage))
        {
            unblockMsgs.Remove(unblockMessage);
            if(unblockMsgs.Count == 0)
            {
                Unblock();
            }
        }
    }

    /// <summary>
    /// With showBlockImmediately the full content shows at once and the timer restarts in any
    /// state. Otherwise only Not_Blocking starts a new block; in other states just blockText
    /// changes, and Update uses it if the content is still to be shown.
    /// </summary>
    public void Block(string text,bool showBlockImmediately = false)   
    {
        if( !isInited)
        {
            return;
        }

        //loadingAnim 不为空的时候,说明正在做读图动画,不需要考虑阻塞
        if (null != loadingAnim)
        {
            return;
        }

        if (string.IsNullOrEmpty(text))
        {
            // Integer Random.Range excludes its upper bound, so with ten texts the index runs from
            // 0 to 9.
            int index = UnityEngine.Random.Range(0, blockTextList.Count);
            blockText = blockTextList[index];
        }
        else
        {
            blockText = text;
        }

        if (showBlockImmediately)
        {
			ISceneController.Instance.ShowBlockContent(blockText);
            state = BlockState.True_Blocking;
            m_Elapse = 0.0f;
        }
        else
        {
            if (state == BlockState.Not_Blocking)                
            {
                //需求调整:发送即出现面板
                ISceneController.Instance.ShowBlockWithoutAnim();
                m_Elapse = 0.0f;
                state = BlockState.Fake_Blocking;
            }
        }
    }

    /// <summary>
    /// In Fake_Blocking the content was never shown, so the overlay hides at once. In
    /// True_Blocking, Update does the hide, so the overlay stays until MIN_BLOCK_TIME from the
    /// block's start. Not_Blocking and DelayHide_Blocking are left as they are.
    /// </summary>
    public void Unblock()   //收到本方法发出对应的数据返回时调用
    {
        if (false == isInited)
        {
            return;
        }

        if (state == BlockState.Fake_Blocking )   //收到返回时,阻塞画面还没出来
        {
            TrueUnBlock();
        }
        else if (state == BlockState.True_Blocking)
        {
            state = BlockState.DelayHide_Blocking;
        }
    }

    /// <summary>
    /// Returns to Not_Blocking and drops every pending reply, so OnNetDataRecv ignores replies that
    /// arrive afterwards.
    /// </summary>
    private void TrueUnBlock()
    {
        ISceneController.Instance.HideBlock();
        state = BlockState.Not_Blocking;
        m_Elapse = 0.0f;
        unblockMsgs.Clear();
        blockText = string.Empty;
    }

    void Update()
    {
        if (state == BlockState.Not_Blocking)
        {
            return;
        }

        float preElapse = m_Elapse;
        m_Elapse += Time.deltaTime;

        if (state == BlockState.Fake_Blocking)
        {
            // This fires once, on the frame the timer crosses the delay. For example, m_Elapse
            // going from 0.45 to 0.52 shows the content and moves the state on.
            if (preElapse <= SHOW_BLOCK_DELAY && m_Elapse >= SHOW_BLOCK_DELAY)
            {
                ISceneController.Instance.ShowBlockContent(blockText);
                state = BlockState.True_Blocking;
            }
        }
        else if (state == BlockState.True_Blocking)
        {
            // A block still shown after 30 seconds without all replies is cleared, and the socket
            // is closed.
            if (m_Elapse >= MAX_BLOCK_TIME )
            {
                TrueUnBlock();
                Debug.LogError("Too long waiting, remind network problem");
				if(null != CSocket.Instance)
				{
            		CSocket.Instance.Close(false);
				}
            }
        }
        else if (state == BlockState.DelayHide_Blocking)
        {
            // m_Elapse still counts from the block's start. A reply at 0.7 s hides the overlay on
            // the first frame past 1.0 s; a reply at 5 s hides it on the next frame.
            if (m_Elapse > MIN_BLOCK_TIME)
            {
                TrueUnBlock();
            }
        }
    }

    /// <summary>
    /// Does nothing if an animation already exists. Otherwise it clears any block and its pending
    /// replies, shows the loading prefab on the block anchor and fills its prompt sprite text from
    /// ConfigInstance.
    /// </summary>
    public void ShowLoading()
    {
        if (null != loadingAnim)
        {
            return;
        }

        TrueUnBlock();
        loadingAnim = Instantiate(ResourceLoader.LoadResourceByName(Consts.LoginPrefabPath + Consts.LG_05LoadMapAni)) as GameObject;
		ISceneController.Instance.ShowGOOnBlockAnchor(loadingAnim);
        SpriteLink spriteLink = loadingAnim.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prompt"), ConfigInstance.Instance().GetPromptStr());
    }

    /// <summary>
    /// Clearing loadingAnim lets Block work again.
    /// </summary>
    public void HideLoading()
    {
        if (null != loadingAnim)
        {
            Destroy(loadingAnim);
        }
        loadingAnim = null;
    }
}

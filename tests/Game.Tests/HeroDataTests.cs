using data;
using protocol;
using UnityEngine;
using Xunit;

// The player's data as the game scene's network manager fills it: each message goes through
// GSNetManager.DealPacket inside a frame, the way CSocket.Run hands it over, so a handler that
// goes on to screens this scene has no content for is logged by the frame loop as in the engine.
[Collection("Engine")]
public class HeroDataTests
{
    private class PacketPump : MonoBehaviour
    {
        public string msgName;
        public object msg;

        private void Update()
        {
            if (msg != null)
            {
                object dealt = msg;
                msg = null;
                GSNetManager.Instance.DealPacket(msgName, dealt);
            }
        }
    }

    private static PacketPump StartGameScene()
    {
        PlayerLoop.Reset();
        PlayerLoop.SceneLoader = SceneTable.Load;
        SceneTable.Load(Consts.SCENE_GAME);
        PacketPump pump = new GameObject("PacketPump").AddComponent<PacketPump>();
        PlayerLoop.RunFrames(1);
        HeroData.ClearHeroData();
        return pump;
    }

    // The replies to what the scene's Start asks for, in its order: until the time sync is in, the
    // manager lets no other message through (PreDealPacket), then only the role data, then all.
    private static void SyncTimeAndLoadRole(PacketPump pump, PBRole role)
    {
        GCSyncTimeAck sync = new GCSyncTimeAck();
        sync.server_time = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Deal(pump, "protocol.GCSyncTimeAck", sync);
        GCLoadRoleDataAck ack = new GCLoadRoleDataAck();
        ack.role = role;
        Deal(pump, "protocol.GCLoadRoleDataAck", ack);
    }

    private static void Deal(PacketPump pump, string msgName, object msg)
    {
        pump.msgName = msgName;
        pump.msg = msg;
        PlayerLoop.RunFrames(1);
    }

    private static PBIntRoleVar IntVar(ERoleIntVars id, uint val)
    {
        PBIntRoleVar v = new PBIntRoleVar();
        v.id = (uint)id;
        v.val = val;
        return v;
    }

    private static PBUniqueId UniqueId(uint id)
    {
        PBUniqueId u = new PBUniqueId();
        u.id = id;
        u.server_id = 3;
        u.server_init_time = 1400000000;
        return u;
    }

    [Fact]
    public void RoleDataAndPropNoticeChangeWhatHeroDataAnswers()
    {
        PacketPump pump = StartGameScene();

        PBBaseWarrior hero = new PBBaseWarrior();
        hero.template_id = 101;
        PBWarriorIntProp level = new PBWarriorIntProp();
        level.prop_id = (uint)EWarriorIntProps.EWIP_LEVEL;
        level.value = 12;
        hero.int_props.Add(level);

        PBRole role = new PBRole();
        role.formation_positions = new PBFormation();
        role.formation_positions.hero = new PBHeroWarriorFormationPosition();
        role.formation_positions.hero.pos = 2;
        role.formation_positions.hero.hero = new PBHeroWarrior();
        role.formation_positions.hero.hero.base_warrior = hero;
        role.properties = new PBRoleProperties();
        role.properties.int_vars.Add(IntVar(ERoleIntVars.ERIV_Gold, 500));
        role.timing_reward_info = new PBTimingRewardInfo();
        SyncTimeAndLoadRole(pump, role);

        Assert.Equal(12u, HeroData.Instance.HeroLevel);
        Assert.Equal(500u, HeroData.Instance.GetRoleGold());
        Assert.Equal(101u, HeroData.Instance.GetFightWarriorByPos(2).warrior.templateId);

        GCSyncPropNtf ntf = new GCSyncPropNtf();
        ntf.props = new PBRolePropertiesTransfer();
        ntf.props.int_vars.Add(IntVar(ERoleIntVars.ERIV_Gold, 700));
        Deal(pump, "protocol.GCSyncPropNtf", ntf);

        Assert.Equal(700u, HeroData.Instance.GetRoleGold());
        Assert.Equal(12u, HeroData.Instance.HeroLevel);
    }

    [Fact]
    public void BagNoticesAddAndRemoveAFormBook()
    {
        PacketPump pump = StartGameScene();
        SyncTimeAndLoadRole(pump, null);

        GCBagsAddFormBookNtf add = new GCBagsAddFormBookNtf();
        add.form_book = new PBFormBook();
        add.form_book.id = UniqueId(77);
        add.form_book.template_id = 5001;
        Deal(pump, "protocol.GCBagsAddFormBookNtf", add);

        Assert.Single(HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks));

        // The delete notice carries its own copy of the id: the bag finds the book by value.
        GCBagsDelFormBookNtf del = new GCBagsDelFormBookNtf();
        del.id = UniqueId(77);
        Deal(pump, "protocol.GCBagsDelFormBookNtf", del);

        Assert.Empty(HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks));
    }

    [Fact]
    public void ServerClockFollowsTheTimeSync()
    {
        PacketPump pump = StartGameScene();
        uint serverTime = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 7200;

        GCSyncTimeAck ack = new GCSyncTimeAck();
        ack.server_time = serverTime;
        ack.time_zone = 8;
        Deal(pump, "protocol.GCSyncTimeAck", ack);

        uint now = LocalServerTimeManager.Instance.GetNowTime();
        Assert.InRange(now, serverTime, serverTime + 2);
        // The server's clock reads its own zone (UTC+8), where its midnight is 00:00.
        Assert.Equal(System.DateTimeOffset.FromUnixTimeSeconds(serverTime).UtcDateTime.AddHours(8).Hour, LocalServerTimeManager.ConvertIntDateTime(serverTime).Hour);
        Assert.Equal(0, LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetZeroStamp(now)).Hour);
    }
}

/*
 * Protobuf messages are checked three ways. EmpriseSerializer writes each message, and its bytes
 * must equal those of a fresh protobuf-net model built from the types' attributes. The same
 * serializer then reads the bytes back, and the fields are compared. One test covers a flat
 * request with a string and a repeated nested id; the other covers a role nested several levels
 * deep.
 */
using System.IO;
using ProtoBuf.Meta;
using Xunit;

public class EmpriseTests
{
    /// <summary>
    /// A single instance is shared by every test in the class.
    /// </summary>
    static readonly EmpriseSerializer Model = new EmpriseSerializer();

    static byte[] Bytes(TypeModel model, object msg)
    {
        var ms = new MemoryStream();
        model.Serialize(ms, msg);
        return ms.ToArray();
    }

    // Writes msg with EmpriseSerializer, checks the bytes against protobuf-net's attribute model,
    // and reads them back with EmpriseSerializer.
    static T RoundTrip<T>(T msg)
    {
        byte[] bytes = Bytes(Model, msg);
        // This rules out both models writing nothing, which would still pass the equality check.
        Assert.NotEmpty(bytes);
        Assert.Equal(Bytes(RuntimeTypeModel.Create(), msg), bytes);
        // A null value asks protobuf-net to create a new instance of T to fill.
        return (T)Model.Deserialize(new MemoryStream(bytes), null, typeof(T));
    }

    [Fact]
    public void RequestWithStringAndListComesBackEqual()
    {
        var req = new protocol.CGSendMessageReq { type = 2, target = 1001, message = "hello" };
        req.equip_ids.Add(new data.PBUniqueId { server_id = 1, server_init_time = 1400000000, id = 7 });
        // Only id is set here; the fields left at zero are not written, so they read back as zero.
        req.equip_ids.Add(new data.PBUniqueId { id = 8 });

        var back = RoundTrip(req);

        Assert.Equal(2u, back.type);
        Assert.Equal(1001u, back.target);
        Assert.Equal("hello", back.message);
        Assert.Equal(2, back.equip_ids.Count);
        Assert.Equal(1400000000u, back.equip_ids[0].server_init_time);
        Assert.Equal(7u, back.equip_ids[0].id);
        Assert.Equal(8u, back.equip_ids[1].id);
    }

    [Fact]
    public void LoadRoleDataAckWithNestedMessagesComesBackEqual()
    {
        var role = new data.PBRole { properties = new data.PBRoleProperties(), bags = new data.PBBags(), mail_gifts = new data.PBMailGifts() };
        role.properties.str_vars.Add(new data.PBStringRoleVar { id = 1, val = "nick" });
        var equip = new data.PBEquip { id = new data.PBUniqueId { id = 5 }, template_id = 300, level = 2 };
        // A zero element is still written in a repeated field, so the list comes back as 0, 9 with
        // both entries.
        equip.holes.Add(0);
        equip.holes.Add(9);
        role.bags.equips.Add(equip);
        var gift = new data.PBMailGift { id = 4, name = "gift", reward = new data.PBLootReward() };
        gift.reward.param_awards.Add(new data.PBParamLootAward { param_award_type = 3, value = 500 });
        role.mail_gifts.gifts.Add(gift);

        var back = RoundTrip(new protocol.GCLoadRoleDataAck { role = role });

        Assert.Equal("nick", back.role.properties.str_vars[0].val);
        data.PBEquip e = back.role.bags.equips[0];
        Assert.Equal(5u, e.id.id);
        Assert.Equal(300u, e.template_id);
        Assert.Equal(2u, e.level);
        Assert.Equal(new uint[] { 0, 9 }, e.holes);
        data.PBMailGift g = back.role.mail_gifts.gifts[0];
        Assert.Equal("gift", g.name);
        Assert.Equal(3u, g.reward.param_awards[0].param_award_type);
        Assert.Equal(500u, g.reward.param_awards[0].value);
        // friends was never set, so no bytes carry it, and the property stays null after the read.
        Assert.Null(back.role.friends);
    }
}

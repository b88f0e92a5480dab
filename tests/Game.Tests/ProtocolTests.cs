/*
 * Writes protobuf-net messages to a memory stream and reads them back, checking that set fields, a
 * nested message and an unset string field survive the round trip.
 */
using System.IO;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    static T RoundTrip<T>(T msg)
    {
        var ms = new MemoryStream();
        Serializer.Serialize(ms, msg);
        // Rewinds the stream so reading starts at the first written byte; left at the end, the
        // read would find nothing.
        ms.Position = 0;
        return Serializer.Deserialize<T>(ms);
    }

    [Fact]
    public void LoginAckKeepsItsFieldsAndEmptyStringDefaults()
    {
        var back = RoundTrip(new protocol.GCLoginAck { err_code = 7, data = "x" });
        Assert.Equal(7u, back.err_code);
        Assert.Equal("x", back.data);
        // relogin_session was never set, yet it reads back as an empty string rather than null.
        Assert.Equal("", back.relogin_session);
    }

    [Fact]
    public void NewMessageWithNestedUniqueIdReadsBackTheSame()
    {
        var words = new data.PBWords { id = new data.PBUniqueId { server_id = 3, server_init_time = 1400000000, id = 99 }, template_id = 5 };
        var back = RoundTrip(words);
        Assert.Equal(3u, back.id.server_id);
        Assert.Equal(1400000000u, back.id.server_init_time);
        Assert.Equal(99u, back.id.id);
        Assert.Equal(5u, back.template_id);
    }
}

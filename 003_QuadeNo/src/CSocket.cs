using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// TCP client to the game server. Every message travels in one frame:
/// 4-byte big-endian length of what follows, 2-byte big-endian name length, the message's full
/// type name in UTF-8 ("protocol.GCLoginAck"), then the protobuf body written by EmpriseSerializer.
/// Connecting and reading run on worker threads; NetDriver pumps Run() on the main thread, which
/// hands connect/disconnect/error events and received messages to NetHandler in arrival order.
/// </summary>
public class CSocket
{
    private static CSocket instance = null;

    public static CSocket Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new CSocket();
            }
            return instance;
        }
    }

    /// <summary>
    /// The scene's net manager. Each scene's manager sets itself here in its Awake.
    /// </summary>
    public INetManager NetHandler { get; set; }

    private enum EventType { Connect, Disconnect, Error, Packet }

    private class NetEvent
    {
        public EventType type;
        public int code;
        public string name;
        public byte[] body;
    }

    private readonly object locker = new object();
    private readonly Queue<NetEvent> events = new Queue<NetEvent>();
    private readonly EmpriseSerializer serializer = new EmpriseSerializer();

    private TcpClient client = null;
    private NetworkStream stream = null;
    private bool connected = false;
    private bool connecting = false;
    // Each Connect/Close starts a new generation; events from an older socket are dropped.
    private int generation = 0;

    private string lastIp = string.Empty;
    private int lastPort = 0;

    public bool IsConnect()
    {
        return connected;
    }

    /// <summary>
    /// Starts connecting; NetHandler.OnConnect follows on success, OnError then OnDisconnect on failure.
    /// </summary>
    public void Connect(string ip, int port)
    {
        lastIp = ip;
        lastPort = port;
        Shut();

        int gen;
        lock (locker)
        {
            gen = ++generation;
            connecting = true;
        }
        Thread t = new Thread(() => ConnectThread(ip, port, gen));
        t.IsBackground = true;
        t.Start();
    }

    /// <summary>
    /// Connects again to the last address given to Connect.
    /// </summary>
    public void Reconnect()
    {
        Connect(lastIp, lastPort);
    }

    /// <summary>
    /// Closes the connection. A live or pending connection reports one OnDisconnect; a closed one
    /// reports nothing. With reconnect true it connects again to the same address.
    /// </summary>
    public void Close(bool reconnect)
    {
        bool wasOpen;
        lock (locker)
        {
            wasOpen = connected || connecting;
            ++generation;
        }
        Shut();
        if (wasOpen)
        {
            Push(new NetEvent { type = EventType.Disconnect });
        }
        if (reconnect)
        {
            Reconnect();
        }
    }

    /// <summary>
    /// Writes one frame. Returns false when not connected or when the write fails.
    /// </summary>
    public bool Send(string msgName, object data)
    {
        NetworkStream s = stream;
        if (!connected || s == null)
        {
            return false;
        }

        byte[] frame = BuildFrame(msgName, data, serializer);
        try
        {
            lock (s)
            {
                s.Write(frame, 0, frame.Length);
            }
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning("Send " + msgName + " failed: " + e.Message);
            Lost(generation);
            return false;
        }
    }

    /// <summary>
    /// Called from the main thread: hands every queued event to NetHandler.
    /// </summary>
    public void Run()
    {
        while (true)
        {
            NetEvent ev;
            lock (locker)
            {
                if (events.Count == 0)
                {
                    return;
                }
                ev = events.Dequeue();
            }

            INetManager handler = NetHandler;
            if (handler == null)
            {
                continue;
            }

            switch (ev.type)
            {
                case EventType.Connect:
                    handler.OnConnect();
                    break;
                case EventType.Disconnect:
                    handler.OnDisconnect();
                    break;
                case EventType.Error:
                    handler.OnError(ev.code);
                    break;
                case EventType.Packet:
                    Type type = FindMessageType(ev.name);
                    if (type == null)
                    {
                        UnityEngine.Debug.LogError("Unknown message type: " + ev.name);
                        break;
                    }
                    object msg = serializer.Deserialize(new MemoryStream(ev.body), null, type);
                    handler.DealPacket(ev.name, msg);
                    break;
            }
        }
    }

    /// <summary>
    /// One frame as bytes: length, name length, name, protobuf body.
    /// </summary>
    private static byte[] BuildFrame(string msgName, object data, ProtoBuf.Meta.TypeModel model)
    {
        MemoryStream body = new MemoryStream();
        if (data != null)
        {
            model.Serialize(body, data);
        }
        byte[] name = Encoding.UTF8.GetBytes(msgName);
        int length = 2 + name.Length + (int)body.Length;

        MemoryStream frame = new MemoryStream(4 + length);
        frame.WriteByte((byte)(length >> 24));
        frame.WriteByte((byte)(length >> 16));
        frame.WriteByte((byte)(length >> 8));
        frame.WriteByte((byte)length);
        frame.WriteByte((byte)(name.Length >> 8));
        frame.WriteByte((byte)name.Length);
        frame.Write(name, 0, name.Length);
        body.WriteTo(frame);
        return frame.ToArray();
    }

    /// <summary>
    /// Reads one frame; false when the stream ended.
    /// </summary>
    private static bool ReadFrame(Stream s, out string msgName, out byte[] body)
    {
        msgName = null;
        body = null;
        byte[] head = new byte[4];
        if (!ReadAll(s, head, 4))
        {
            return false;
        }
        int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
        byte[] rest = new byte[length];
        if (!ReadAll(s, rest, length))
        {
            return false;
        }
        int nameLength = (rest[0] << 8) | rest[1];
        msgName = Encoding.UTF8.GetString(rest, 2, nameLength);
        body = new byte[length - 2 - nameLength];
        Buffer.BlockCopy(rest, 2 + nameLength, body, 0, body.Length);
        return true;
    }

    /// <summary>
    /// The message class named by its full name, looked up in the protocol assembly.
    /// </summary>
    private static Type FindMessageType(string msgName)
    {
        return typeof(protocol.GCSyncTimeAck).Assembly.GetType(msgName);
    }

    private static bool ReadAll(Stream s, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = s.Read(buffer, read, count - read);
            if (n <= 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }

    private void ConnectThread(string ip, int port, int gen)
    {
        TcpClient c = new TcpClient();
        try
        {
            c.Connect(ip, port);
        }
        catch (Exception e)
        {
            c.Close();
            lock (locker)
            {
                if (gen != generation)
                {
                    return;
                }
                connecting = false;
            }
            Push(new NetEvent { type = EventType.Error, code = e is SocketException ? (int)((SocketException)e).SocketErrorCode : -1 });
            Push(new NetEvent { type = EventType.Disconnect });
            return;
        }

        NetworkStream s = c.GetStream();
        lock (locker)
        {
            if (gen != generation)
            {
                c.Close();
                return;
            }
            client = c;
            stream = s;
            connecting = false;
            connected = true;
        }
        Push(new NetEvent { type = EventType.Connect });

        try
        {
            string name;
            byte[] body;
            while (ReadFrame(s, out name, out body))
            {
                lock (locker)
                {
                    if (gen != generation)
                    {
                        return;
                    }
                    events.Enqueue(new NetEvent { type = EventType.Packet, name = name, body = body });
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        Lost(gen);
    }

    /// <summary>
    /// The connection of generation gen dropped: closed now, one OnDisconnect queued.
    /// </summary>
    private void Lost(int gen)
    {
        lock (locker)
        {
            if (gen != generation || !connected)
            {
                return;
            }
            ++generation;
        }
        Shut();
        Push(new NetEvent { type = EventType.Disconnect });
    }

    private void Shut()
    {
        TcpClient c;
        lock (locker)
        {
            c = client;
            client = null;
            stream = null;
            connected = false;
            connecting = false;
        }
        if (c != null)
        {
            c.Close();
        }
    }

    private void Push(NetEvent ev)
    {
        lock (locker)
        {
            events.Enqueue(ev);
        }
    }
}

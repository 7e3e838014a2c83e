// Stand-in for the game's server, written from the client's side of the wire (src/SDK): no game
// rules and no data of its own. It accepts the handshake of both connection kinds as
// ConnectConnect writes them, then answers each "Module.Request_X" with the reply the client
// registers for (IClt2Srv): "Module.Response_X", or the notify listed below; the reply's d is the
// request's d (its seq and fields) with code 0.
// Wire: the raw header "socket-connect-request\0", then frames of a 4-byte big-endian length and
// an AES-128-CBC (PKCS7) body, each frame on its own under the connection's key and IV (zero for
// the handshake; a login connection keeps them, a logic connection switches to MD5(uid|timestamp|key)
// and MD5(key|timestamp|uid) for the reply and after). A message is the UTF-8 JSON {t, d}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using LitJson;

public class GameServer
{
    /// <summary>
    /// Requests the client awaits a notify for; every other request is answered by its response.
    /// </summary>
    static readonly Dictionary<string, string> Notifies = new Dictionary<string, string>
    {
        { "BaseInfo.Request_BaseInfo", "BaseInfo.Notify_BaseInfo" },
        { "Spell.Request_SpellInfo", "Spell.Notify_SpellInfo" },
        { "Building.Request_TownHallInfo", "Building.Notify_TownHallInfo" },
        { "Building.Request_GoldProducerInfo", "Building.Notify_GoldProducerInfoList" },
        { "Building.Request_GoldStorageInfo", "Building.Notify_GoldStorageInfoList" },
        { "Friend.Request_FriendList", "Friend.Notify_FriendList" },
        { "Task.Request_TaskList", "Task.Notify_TaskList" },
        { "Achievement.Request_AchievementInfo", "Achievement.Notify_AchievementInfoList" },
        { "PVE.Request_PVEInfo", "PVE.Notify_PVEInfo" },
        { "Activation.Request_LoginRewardList", "Activation.Notify_LoginRewardInfoList" },
    };

    const string Header = "socket-connect-request\0";

    readonly TcpListener listener;

    /// <summary>
    /// Listens on 127.0.0.1:port (0 takes a free port, see Port) and serves each connection on its
    /// own thread.
    /// </summary>
    public GameServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public void Stop()
    {
        listener.Stop();
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
            // stopped
        }
    }

    void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                Stream stream = client.GetStream();
                if (Encoding.UTF8.GetString(Read(stream, Header.Length)) != Header)
                {
                    return;
                }
                Aes aes = Aes.Create();
                aes.Key = new byte[16];
                byte[] iv = new byte[16];
                byte[] data = ReadFrame(stream, aes, iv);
                if (data[0] == 1)
                {
                    // logic: type, uid (8), timestamp (4), key length (2), key, key index (4), version (4)
                    byte[] uid = new byte[8], timestamp = new byte[4];
                    Array.Copy(data, 1, uid, 0, 8);
                    Array.Copy(data, 9, timestamp, 0, 4);
                    byte[] key = new byte[(data[13] << 8) | data[14]];
                    Array.Copy(data, 15, key, 0, key.Length);
                    aes.Key = MD5.HashData(Concat(uid, timestamp, key));
                    iv = MD5.HashData(Concat(key, timestamp, uid));
                }
                Console.WriteLine("GameServer: " + (data[0] == 1 ? "logic" : "login") + " connection");
                WriteFrame(stream, aes, iv, new byte[] { 0 });
                while (true)
                {
                    JsonData msg = JsonMapper.ToObject(Encoding.UTF8.GetString(ReadFrame(stream, aes, iv)));
                    string t = msg["t"] == null ? "" : (string)msg["t"];
                    if (!t.Contains(".Request_"))
                    {
                        continue;
                    }
                    string reply;
                    if (!Notifies.TryGetValue(t, out reply))
                    {
                        reply = t.Replace(".Request_", ".Response_");
                    }
                    Console.WriteLine("GameServer: " + t + " -> " + reply);
                    msg["t"] = reply;
                    msg["d"]["code"] = 0;
                    WriteFrame(stream, aes, iv, Encoding.UTF8.GetBytes(msg.ToJson()));
                }
            }
            catch (IOException)
            {
                // the client went away
            }
        }
    }

    static byte[] Read(Stream stream, int n)
    {
        byte[] buf = new byte[n];
        stream.ReadExactly(buf, 0, n);
        return buf;
    }

    static byte[] ReadFrame(Stream stream, Aes aes, byte[] iv)
    {
        int size = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(Read(stream, 4), 0));
        return aes.DecryptCbc(Read(stream, size), iv);
    }

    static void WriteFrame(Stream stream, Aes aes, byte[] iv, byte[] data)
    {
        byte[] body = aes.EncryptCbc(data, iv);
        stream.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(body.Length)), 0, 4);
        stream.Write(body, 0, body.Length);
    }

    static byte[] Concat(params byte[][] parts)
    {
        MemoryStream all = new MemoryStream();
        foreach (byte[] part in parts)
        {
            all.Write(part, 0, part.Length);
        }
        return all.ToArray();
    }

    /// <summary>
    /// dotnet run --project stubs/GameServer -- [port, default 8300]
    /// </summary>
    public static void Main(string[] args)
    {
        GameServer server = new GameServer(args.Length > 0 ? int.Parse(args[0]) : 8300);
        Console.WriteLine("GameServer: listening on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }
}

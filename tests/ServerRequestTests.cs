/*
 * Drives the client's network code from both ends: a GameServer on a loopback port and a raw
 * TcpListener peer exchange real frames with it, while other tests push JSON straight into
 * SDKMain.OnRecvMsg to check handlers and callbacks without a socket. Until is the shared wait for
 * these tests. It alternates engine frames, which pump received data into handlers, with short
 * sleeps so socket work can progress. The GameServer address in PlayerPrefs is read when
 * TestGame.Start runs, so it is set before that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SDK;
using UnityEngine;
using Xunit;

/// <summary>
/// Requests go to the game-server stand-in over loopback and the replies reach their callbacks.
/// </summary>
public class ServerRequestTests
{
    /// <summary>
    /// Frames until done, with real time in between for the network.
    /// </summary>
    static void Until(Func<bool> done)
    {
        // At most 500 rounds of one frame plus 10 ms. done is checked once more after the loop, so
        // a condition met on the last frame still passes.
        for (int i = 0; i < 500 && !done(); i++)
        {
            EngineLoop.Frame();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    [Fact]
    public void ScriptRequestReachesServerAndReplyReachesCallback()
    {
        // The port is read back from the server instead of being fixed, and it is written into the
        // address before the game starts.
        GameServer server = new GameServer(0);
        PlayerPrefs.SetString("GameServer", "tcp://127.0.0.1:" + server.Port);
        TestGame.Start(@"
            local clt = Unity.Call(Network, 'msInst')
            function connected() return Unity.Call(Unity.Call(clt, 'conn'), 'IsConnected') end
            function create()
                Unity.Call(clt, 'RequestCreateBuilding', 1001, 1234, function(d) reply = d end)
            end
            function got() return reply end");
        Until(() => true.Equals(TestGame.Lua("connected")));

        TestGame.Lua("create");
        Until(() => TestGame.Lua("got") != null);
        server.Stop();

        Dictionary<object, object> reply = (Dictionary<object, object>)TestGame.Lua("got");
        // The reply echoes the requested cfgid and position with code 0 and seq 1. Numbers come
        // back from the script as doubles.
        Assert.Equal(new object[] { 1001.0, 1234.0, 0.0, 1.0 }, new[] { reply["cfgid"], reply["position"], reply["code"], reply["seq"] });
        Assert.Equal(1001, SDKMain.msInst.GetSession(1)[Proto.MsgID.Building.Request_Add]["cfgid"]);
        Assert.Contains("GameServer: Building.Request_Add -> Building.Response_Add", TestGame.Log.ToString());
    }

    [Fact]
    public void AServerNameThatDoesNotResolveFailsTheConnection()
    {
        PlayerPrefs.SetString("GameServer", "tcp://nohost.invalid:8300");
        TestGame.Start();
        // A resolvable address is put back right after start so later tests do not inherit the bad
        // name. The failed lookup must end as CONNECT_FAIL without any error logged.
        PlayerPrefs.SetString("GameServer", "tcp://127.0.0.1:8300");
        EngineLoop.Run(3);

        Assert.Equal(CONNECT_STATUS.CONNECT_FAIL, IClt2Srv.msInst.conn.Status);
        Assert.DoesNotContain("[Error]", TestGame.Log.ToString());
    }

    [Fact]
    public void HandlersAreReplacedAddedAndDeleted()
    {
        TestGame.Start();
        SDKMain main = SDKMain.msInst;
        List<string> calls = new List<string>();
        Action<Dictionary<object, object>> a = d => calls.Add("a" + d["n"]), b = d => calls.Add("b" + d["n"]), c = d => calls.Add("c" + d["n"]);
        Action<int> deliver = n =>
        {
            byte[] msg = Encoding.UTF8.GetBytes("{\"t\":\"Building.Response_Move\",\"d\":{\"n\":" + n + "}}");
            main.OnRecvMsg(msg, 0, msg.Length);
        };

        // b registered with false replaces a, so a never runs, and c registered with true is added
        // beside b. Each delete removes only the named handler, so deliveries 1, 2 and 3 give b1,
        // c1, c2 and then nothing.
        main.RegisterHandler("Building.Response_Move", a);
        main.RegisterHandler("Building.Response_Move", b, false);
        main.RegisterHandler("Building.Response_Move", c, true);
        deliver(1);
        main.DeleteHandler("Building.Response_Move", b);
        deliver(2);
        main.DeleteHandler("Building.Response_Move", c);
        deliver(3);

        Assert.Equal(new[] { "b1", "c1", "c2" }, calls);
    }

    [Fact]
    public void TheTrainedSoldierListReachesItsCallback()
    {
        TestGame.Start();
        Dictionary<object, object> got = null;
        IClt2Srv.msInst.RequestGetAllTrainSoldier(d => got = d);
        byte[] msg = Encoding.UTF8.GetBytes("{\"t\":\"Soldier.Notify_SoldierInfo\",\"d\":{\"n\":4}}");
        SDKMain.msInst.OnRecvMsg(msg, 0, msg.Length);

        Assert.Equal(4, Convert.ToInt32(got["n"]));
    }

    [Fact]
    public void AHeroListRefreshedWithTheSameCountShowsTheNewPassiveSkills()
    {
        Func<int, Dictionary<object, object>> list = skill => TestGame.Args("hero_info_list",
            TestGame.Args(1, TestGame.Args("passive_skill", TestGame.Args(1, skill))));
        Proto.Hero.Notify_HeroInfoList heroes = new Proto.Hero.Notify_HeroInfoList(list(7));
        Assert.Equal(new[] { 7 }, heroes.hero_info_list[0].passive_skill);

        // passive_skill is read from d each time, so replacing d shows the new skills even though
        // the hero count stays at one.
        heroes.d = list(9);
        Assert.Equal(new[] { 9 }, heroes.hero_info_list[0].passive_skill);
        heroes.hero_info_list[0].passive_skill = new List<int> { 3, 5 };
        Assert.Equal(new[] { 3, 5 }, heroes.hero_info_list[0].passive_skill);
    }

    /// <summary>
    /// One frame as the peer writes it: 4-byte big-endian length, AES body under the zero key.
    /// </summary>
    static byte[] Frame(string text)
    {
        Aes aes = Aes.Create();
        aes.Key = new byte[16];
        // EncryptCbc pads with PKCS7 by default, so the 5-byte text "three" becomes a 16-byte body
        // and a 20-byte frame.
        byte[] body = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), new byte[16]);
        return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(body.Length)).Concat(body).ToArray();
    }

    [Fact]
    public void FramesJoinedOrSplitOnTheWireComeOutWhole()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TcpConnect conn = new TcpConnect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        conn.Connect();
        Socket peer = listener.AcceptSocket();
        listener.Stop();
        List<string> got = new List<string>();
        Func<int, bool> recv = n =>
        {
            byte[] buf;
            int offset, size;
            while (conn.Recv(out buf, out offset, out size))
                got.Add(Encoding.UTF8.GetString(buf, offset, size));
            return got.Count >= n;
        };

        byte[] third = Frame("three");
        // The first send holds frames one and two whole plus the first 7 bytes of three: its 4
        // length bytes and 3 body bytes.
        peer.Send(Frame("one").Concat(Frame("two")).Concat(third.Take(7)).ToArray());
        Until(() => recv(2));
        Thread.Sleep(50);
        // The partial frame must still be held back after the pause. Only once its remaining bytes
        // arrive does "three" come out.
        Assert.False(recv(3));
        peer.Send(third.Skip(7).ToArray());
        Until(() => recv(3));

        Assert.Equal(new[] { "one", "two", "three" }, got);
        conn.Shutdown();
        peer.Close();
    }
}

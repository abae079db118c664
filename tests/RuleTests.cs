/*
 * These tests run the game client in the test process and act as its server. Client.Instance
 * builds the GameStart host once, listens on a loopback port the client connects to, and captures
 * everything the client prints. Reply sends a server frame, waits, and runs a frame so the client
 * handles it. Sent decodes whatever the client wrote back. Since one client is shared, each battle
 * test starts with Battle to get a fresh room, and Log and Sent clear what they return, so each
 * call sees only what came after the last one.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameProtocol;
using GameProtocol.dto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The client in this test process, started by its start script, with the test as its server.
/// One per process, as NetIO and the managers are.
/// </summary>
public sealed class Client
{
    /// <summary>
    /// The one shared client; each RuleTests instance reads it, so the host, listener and socket
    /// are built once for the whole run.
    /// </summary>
    public static readonly Client Instance = new Client();
    public readonly GameStart Start;
    private readonly Socket server;
    private readonly StringWriter log = new StringWriter();
    private readonly List<byte> cache = new List<byte>();

    private Client()
    {
        // The socket's replies reach NetIO on pool threads, which xunit's waiting must not starve.
        ThreadPool.SetMinThreads(8, 8);
        // Port 0 lets the system pick a free port, which is handed to NetIO before the host is
        // built so the client connects to this listener.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        NetIO.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Output is redirected before the host starts so that everything the client prints lands
        // in the log.
        System.Console.SetOut(log);
        Start = UnityEngine.Host.Build("GameStart", null).GetComponent<GameStart>();
        // One frame runs before AcceptSocket, which blocks until a connection is pending, so the
        // client's connect has to happen in this frame.
        Frames(1);
        server = listener.AcceptSocket();
        CommondMsg.Instance.MyName = "me";
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            UnityEngine.Host.Frame(0.1f);
        }
    }

    /// <summary>
    /// What the client printed since the last call.
    /// </summary>
    public string Log()
    {
        string text = log.ToString();
        // Clearing the builder means the next call returns only text printed after this one.
        log.GetStringBuilder().Clear();
        return text;
    }

    public void Reply(byte type, int command, object message = null)
    {
        server.Send(MessageEncoding.encode(new SocketModel(type, 0, command, message)));
        // The reply reaches NetIO on a pool thread, so the sleep gives it time to arrive before
        // the frame that handles it.
        Thread.Sleep(100);
        Frames(1);
    }

    /// <summary>
    /// The frames the client sent since the last call.
    /// </summary>
    public List<SocketModel> Sent()
    {
        Thread.Sleep(100);
        while (server.Available > 0)
        {
            byte[] buffer = new byte[server.Available];
            // The range slice keeps only the bytes Receive actually read.
            cache.AddRange(buffer[..server.Receive(buffer)]);
        }
        List<SocketModel> sent = new List<SocketModel>();
        SocketModel model;
        // Frames are decoded until decode yields null.
        while ((model = MessageEncoding.decode(cache)) != null)
        {
            sent.Add(model);
        }
        return sent;
    }

    public static List<BattleRoomDTO> Seats(string challenger, int challengerCoin, string accepter, int accepterCoin)
    {
        // The challenger gets flag true and index 0, and the accepter gets false and 1.
        return new List<BattleRoomDTO> { new BattleRoomDTO(challenger, challengerCoin, true, 0), new BattleRoomDTO(accepter, accepterCoin, false, 1) };
    }

    /// <summary>
    /// Leaves any battle, then enters a new one with these two seats of 1000 coins each.
    /// </summary>
    public BattlePanel Battle(string challenger, string accepter)
    {
        // Exiting first leaves any earlier battle, so the panel returned is the one just entered.
        Reply(Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_EXIT_SRES);
        Reply(Protocol.TYPE_HALL, HallProtocol.BATTLE_GAMESTART_SRES);
        Reply(Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_ENTER_SRES, Seats(challenger, 1000, accepter, 1000));
        return GUIManager.Instance.GetGo(UINotes.BattlePanel).GetComponent<BattlePanel>();
    }
}

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests
{
    private readonly Client client = Client.Instance;

    [Fact]
    public void Seats_NoneOfThisPlayerChangesNothing_AndEachNewPanelIsFoundAgain()
    {
        BattlePanel first = client.Battle("x", "me");
        Assert.Equal("接受方", first.tex_MyBankerPlayer.text);
        BattlePanel panel = client.Battle("x", "y");
        // Unity's == reports a destroyed object as null, so this checks that the old panel was
        // torn down.
        Assert.True(first == null);
        Assert.Contains("没有一个是自己？", client.Log());
        Assert.Equal(new[] { "", "" }, new[] { panel.tex_MyUserName.text, panel.tex_RivelUserName.text });
        panel = client.Battle("me", "x");
        Assert.Equal(new[] { "me", "挑战方", "x" }, new[] { panel.tex_MyUserName.text, panel.tex_MyBankerPlayer.text, panel.tex_RivelUserName.text });
    }

    [Fact]
    public void Result_PlaysWinOnlyWhenTheCoinRoseSinceTheLastResult()
    {
        client.Battle("x", "me");
        // Coin goes 1000 to 900 (Lose), then 900 to 950, a rise (Win), then 950 to 950, which is
        // no rise (Lose).
        client.Reply(Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_RESULT, Client.Seats("x", 1100, "me", 900));
        Assert.Contains("sound: Sound/Lose", client.Log());
        client.Reply(Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_RESULT, Client.Seats("x", 1050, "me", 950));
        Assert.Contains("sound: Sound/Win", client.Log());
        client.Reply(Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_RESULT, Client.Seats("x", 1050, "me", 950));
        Assert.Contains("sound: Sound/Lose", client.Log());
        // A new game's first result is weighed against its own start, not the last game's 950.
        client.Battle("x", "me");
        client.Reply(Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_RESULT, Client.Seats("x", 1020, "me", 980));
        Assert.Contains("sound: Sound/Lose", client.Log());
    }

    [Fact]
    public void ShowMsg_PutsEachTypeOnItsFeeds_LogsOtherTypes_AndMsgItemOverridesTheType()
    {
        BattlePanel panel = client.Battle("x", "me");
        panel.ShowMsg(0, "mine");
        panel.ShowMsg(1, "rival");
        panel.ShowMsg(2, "both");
        panel.ShowMsg(3, "none");
        // With two texts, the first goes to this player's feed and the second to the rival's,
        // whatever the type.
        panel.ShowMsg(1, "to me", "to rival");
        Assert.Equal("mine\nboth\nto me\n", panel.MyBroadcastMsg.TexMsg.text);
        Assert.Equal("rival\nboth\nto rival\n", panel.RivelBroadcastMsg.TexMsg.text);
        Assert.Contains("Error: 发来了错误的类型信息", client.Log());
    }

    [Fact]
    public void Confirm_WithNoPickLogsTheErrorAndSendsNothing_WithBothPicksUpWins()
    {
        BattlePanel panel = client.Battle("x", "me");
        // Earlier frames are drained so that only the confirm's output is counted.
        client.Sent();
        panel.MyPanel.BtnConfirm.onClick.Invoke();
        Assert.Contains("Error: 两个按钮都没选中", client.Log());
        Assert.Empty(client.Sent());
        Assert.True(panel.MyPanel.tog_Up.gameObject.activeSelf && panel.MyPanel.tog_Down.gameObject.activeSelf && panel.MyPanel.BtnConfirm.gameObject.activeSelf);
        panel.MyPanel.tog_Up.isOn = panel.MyPanel.tog_Down.isOn = true;
        panel.MyPanel.OnBtnConfirmClick();
        SocketModel bet = Assert.Single(client.Sent());
        Assert.Equal(new object[] { BattleProtocol.BATTLE_BET_CREQ, true }, new[] { bet.command, bet.message });
    }

    [Fact]
    public void Messages_ShowOneAfterAnother_EachForItsSeconds_ThenItsCallbackRuns()
    {
        Text shown = client.Start.MessageManager.TexMsg;
        bool called = false;
        // At 0.1 seconds a frame, the four frames after "first" appears fall short of 0.45
        // seconds, and the fifth passes it and runs the callback.
        MessageManager.errors.Add(new MessageModel("first", () => called = true, 0.45f));
        MessageManager.errors.Add(new MessageModel("second", null, 0.45f));
        client.Frames(1);
        Assert.Equal("first", shown.text);
        client.Frames(3);
        Assert.False(called);
        client.Frames(1);
        Assert.True(called);
        client.Frames(1);
        Assert.Equal("second", shown.text);
        client.Frames(5);
        Assert.False(shown.gameObject.activeSelf);
    }
}

using System;
using System.Threading;
using Xunit;

/// <summary>
/// One test a job of the game: the server stand-in and one or two clients through the player,
/// a person's actions typed in and the screens read back.
/// </summary>
public class JobTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so every server and
    /// player a test started is killed before the next test opens its own.
    /// </summary>
    public void Dispose()
    {
        Proc.KillAll();
    }

    [Fact]
    public void Start_OpensLoginPanel_PlaysKof_ChangesTheBoxImageEachSecond()
    {
        int port;
        Game.Server(out port);
        Proc player = new Proc("UnityPlayer", port);
        player.WaitFor("接收到命令,开始启动登陆窗口", "Canvas/LoginPanel/BtnLogin", "sound: Sound/kof (loop)");
        // The box image must move from sprite 0 to sprite 1 within the wait, which shows it
        // changes over time.
        player.WaitFor("LoginPanel/ImgBox [LoginPanel/ImageList/0]");
        player.WaitFor("LoginPanel/ImgBox [LoginPanel/ImageList/1]");
    }

    [Fact]
    public void LogIn_TwoCharactersShowAMessage_ThreeOpenTheLobby_ANameOnlineIsRefused()
    {
        int port;
        Proc server = Game.Server(out port);
        Proc first = new Proc("UnityPlayer", port);
        first.WaitFor("LoginPanel/IpfUserName");
        first.Do("type IpfUserName ab", "click BtnLogin");
        first.WaitFor("TexMsg \"用户名至少要三位数\"");
        // Read right after the message appears, so it covers only what the server printed up to
        // then.
        Assert.DoesNotContain(": 0,0,0", server.Output);
        first.Do("type IpfUserName abc", "click BtnLogin");
        first.WaitFor("Canvas/LotteryPanel/Grid");
        Proc second = new Proc("UnityPlayer", port);
        second.WaitFor("LoginPanel/IpfUserName");
        second.Do("type IpfUserName abc", "click BtnLogin");
        // The same name is refused while its first owner is still logged in, and the login button
        // stays on screen.
        second.WaitFor("TexMsg \"该用户名已经在线\"", "Canvas/LoginPanel/BtnLogin");
    }

    [Fact]
    public void SoundButton_TurnsAllSoundOff_AndTheNextScreenShowsItsIcon()
    {
        int port;
        Game.Server(out port);
        Proc player = new Proc("UnityPlayer", port);
        player.WaitFor("LoginPanel/BtnSound");
        player.Do("click LoginPanel/BtnSound");
        player.WaitFor("LoginPanel/BtnSound [Image/SoundOff]");
        player.Do("type IpfUserName abc", "click BtnLogin");
        // The returned text holds every line printed since the sound icon turned off, through to
        // the lobby screen, so no "sound:" line means the lobby played nothing.
        Assert.DoesNotContain("sound:", player.WaitFor("LotteryPanel/BtnSound [Image/SoundOff]"));
        player.Do("click LotteryPanel/BtnSound");
        player.WaitFor("LotteryPanel/BtnSound [Image/SoundOn]");
    }

    [Fact]
    public void Lobby_ListsThePlayers_AddsOneWhoEnters_RemovesOneWhoDrops()
    {
        int port;
        Game.Server(out port);
        Proc alice = Game.Player(port, "alice");
        Proc bob = Game.Player(port, "bob");
        bob.WaitFor("Grid/alice/TexName \"alice\"", "Grid/alice/TexCoin \"0\"");
        alice.WaitFor("sound: Sound/In", "Grid/bob/TexName \"bob\"");
        // Killing the process drops bob without the exit panel.
        bob.Kill();
        alice.WaitFor("sound: Sound/Out");
        // A fresh screen, so bob's row is checked only as it stands after the Out sound.
        Assert.DoesNotContain("Grid/bob", alice.Screen());
    }

    [Fact]
    public void Challenge_ShowsTheChallenger_RefuseTellsHim_AcceptStartsTheBattle()
    {
        int port;
        Game.Server(out port);
        Proc alice = Game.Player(port, "alice");
        Proc bob = Game.Player(port, "bob");
        alice.WaitFor("Grid/bob/BtnBattle");
        alice.Do("click Grid/bob/BtnBattle");
        alice.WaitFor("sound: Sound/Ding");
        // The challenged player's confirm window names the challenger.
        bob.WaitFor("windowsConfirm/TexName \"alice\"", "sound: Sound/Battle");
        bob.Do("click windowsConfirm/BtnRefuse");
        alice.WaitFor("TexMsg \"对战邀请失败\"");
        // Refusing closes the window on bob's side as well.
        Assert.DoesNotContain("windowsConfirm", bob.Screen());
        alice.Do("click Grid/bob/BtnBattle");
        bob.WaitFor("windowsConfirm/TexName \"alice\"");
        bob.Do("click windowsConfirm/BtnAccept");
        alice.WaitFor("Canvas/BattlePanel/BtnExit");
        bob.WaitFor("Canvas/BattlePanel/BtnExit");
    }

    [Fact]
    public void BattleStart_ShowsBothSides_SpinsTheRivalCoin_PlaysMusic()
    {
        Proc[] players = Game.Battle();
        // Both sides start at 1000 coins; "(loop)" only requires some looping sound.
        players[0].WaitFor("(loop)", "tex_MyUserName \"alice\"", "tex_MyCoin \"1000\"", "tex_MyBankerPlayer \"挑战方\"",
            "tex_RivelUserName \"bob\"", "tex_RivelCoin \"1000\"", "tex_RivelBankerPlayer \"接受方\"", "RivalPanel/RotationCoin/ImgCoin");
        players[1].WaitFor("(loop)", "tex_MyUserName \"bob\"", "tex_MyBankerPlayer \"接受方\"", "tex_RivelUserName \"alice\"",
            "tex_RivelBankerPlayer \"挑战方\"");
    }

    [Fact]
    public void BetAndResult_EachSeesTheRivalsPick_NewCoins_WinOrLose_ThenContinue()
    {
        Proc[] players = Game.Battle();
        Proc alice = players[0], bob = players[1];
        alice.Do("toggle tog_Up", "click BtnConfirm");
        alice.WaitFor("MyPanel/RotationCoin/ImgCoin");
        bob.WaitFor("RivelBroadcastMsg/TexMsg \"对方已经选择完毕\"", "RivalPanel/UnKnowCoin");
        bob.Do("toggle tog_Down", "click BtnConfirm");
        // alice picked up and bob down, so alice loses 100 coins and bob wins them: 1000 becomes
        // 900 and 1100.
        string result = alice.WaitFor("对方选择了反面", "tex_MyCoin \"900\"", "tex_RivelCoin \"1100\"", "sound: Sound/Lose");
        // The continue button is not yet shown by the time the result and new coins appear.
        Assert.DoesNotContain("BtnContinue", result);
        bob.WaitFor("对方选择了正面", "tex_MyCoin \"1100\"", "sound: Sound/Win");
        Thread.Sleep(500);
        string screen = alice.Screen();
        // The rival's coin ends on bob's pick and alice's own coin on hers.
        Assert.Contains("RivalPanel/RotationCoin/ImgCoin [BattlePanel/RivalPanel/RotationCoin/SpriteDown]", screen);
        Assert.Contains("MyPanel/RotationCoin/ImgCoin [BattlePanel/MyPanel/RotationCoin/SpriteUp]", screen);
        Assert.DoesNotContain("UnKnowCoin", bob.Screen());
        alice.WaitFor("MyPanel/BtnContinue");
    }

    [Fact]
    public void Continue_RestoresThePicks_AndTheRivalSeesTheCoinSpin()
    {
        Proc[] players = Game.Battle();
        Proc alice = players[0], bob = players[1];
        alice.Do("toggle tog_Up", "click BtnConfirm");
        bob.WaitFor("对方已经选择完毕");
        bob.Do("toggle tog_Up", "click BtnConfirm");
        alice.WaitFor("MyPanel/BtnContinue");
        bob.WaitFor("对方选择了正面");
        alice.Do("click BtnContinue");
        // After continue, the earlier pick is on again and the confirm button is back, with the
        // spinning coin gone.
        alice.WaitFor("MyPanel/tog_Up (on)", "MyPanel/BtnConfirm");
        string screen = alice.Screen();
        Assert.DoesNotContain("BtnContinue", screen);
        Assert.DoesNotContain("MyPanel/RotationCoin", screen);
        bob.WaitFor("对方继续开始游戏", "RivalPanel/RotationCoin/ImgCoin");
    }

    [Fact]
    public void Rules_OpenOnTop_AndBackClosesThem()
    {
        Proc alice = Game.Battle()[0];
        alice.Do("click BtnRule");
        string screen = alice.WaitFor("Canvas/RulePanel/BtnBack");
        // Show prints objects in the host's order; the rules panel coming after the battle panel
        // in that order is taken as being on top.
        Assert.True(screen.LastIndexOf("Canvas/RulePanel") > screen.LastIndexOf("Canvas/BattlePanel"));
        alice.Do("click RulePanel/BtnBack");
        Assert.DoesNotContain("RulePanel", alice.Screen());
    }

    [Fact]
    public void LeaveBattle_TakesThePlayerToTheLobby_AndClearsTheRivalsSide()
    {
        Proc[] players = Game.Battle();
        players[0].Do("click BattlePanel/BtnExit");
        players[0].WaitFor("Canvas/LotteryPanel/Grid");
        // bob stays in the battle with the rival's name and coins cleared and his own name kept.
        players[1].WaitFor("对方已经退出游戏", "tex_RivelUserName \"\"", "tex_RivelCoin \"\"", "tex_MyUserName \"bob\"");
    }

    [Fact]
    public void Quit_BackKeyOpensTheExitPanel_BackClosesIt_ExitQuitsAndTheLobbyIsTold()
    {
        int port;
        Proc server = Game.Server(out port);
        Proc alice = Game.Player(port, "alice");
        Proc bob = Game.Player(port, "bob");
        bob.WaitFor("Grid/alice");
        alice.Do("key Escape");
        alice.WaitFor("Canvas/ExitPanel/BtnBack");
        alice.Do("click ExitPanel/BtnBack");
        Assert.DoesNotContain("ExitPanel", alice.Screen());
        // The player does one action per frame, so the click finds the exit panel that the key
        // opened on an earlier frame.
        alice.Do("key Escape", "click ExitPanel/BtnExit");
        // HasExited waits up to five seconds for the process to end.
        Assert.True(alice.HasExited);
        Assert.Contains("alice: 2,0,2", server.Output);
        bob.WaitFor("sound: Sound/Out");
        Assert.DoesNotContain("Grid/alice", bob.Screen());
    }
}

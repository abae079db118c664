using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A program of the project run as its users run it (the server stand-in, or a client through the
/// player), with a person's actions typed into it and what it prints read back.
/// </summary>
public sealed class Proc
{
    public static List<Proc> Started = new List<Proc>();
    private readonly Process process;
    private readonly StringBuilder output = new StringBuilder();
    private int mark;

    public Proc(string program, int port)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll") + " " + port)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        process = Process.Start(start);
        process.OutputDataReceived += (sender, e) =>
        {
            lock (output)
            {
                output.AppendLine(e.Data);
            }
        };
        process.BeginOutputReadLine();
        Started.Add(this);
    }

    public string Output
    {
        get { lock (output) { return output.ToString(); } }
    }

    /// <summary>
    /// Waits until the text has been printed, reading no screen.
    /// </summary>
    public void Until(string text)
    {
        for (DateTime end = DateTime.Now.AddSeconds(20); !Output.Contains(text); Thread.Sleep(20))
        {
            Assert.True(DateTime.Now < end, "not printed: " + text + " in:\n" + Output);
        }
    }

    public void Kill()
    {
        process.Kill();
    }

    public bool HasExited
    {
        get { return process.WaitForExit(5000); }
    }

    public void Do(params string[] actions)
    {
        foreach (string action in actions)
        {
            process.StandardInput.WriteLine(action);
        }
    }

    /// <summary>
    /// All printed since the last read, up to and with the screen that a fresh "show" prints.
    /// </summary>
    public string Screen()
    {
        Do("show");
        for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(20))
        {
            string text = Output;
            int close = text.IndexOf("== end", mark);
            if (close >= 0)
            {
                string seen = text.Substring(mark, close - mark);
                mark = close + 6;
                return seen;
            }
        }
        throw new TimeoutException("no screen in:\n" + Output);
    }

    /// <summary>
    /// Reads screens until all printed since the last read holds every text; returns that.
    /// </summary>
    public string WaitFor(params string[] texts)
    {
        string seen = "";
        for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; Thread.Sleep(100))
        {
            seen += Screen();
            if (Array.TrueForAll(texts, seen.Contains))
            {
                return seen;
            }
        }
        Assert.Fail("not seen: " + string.Join(", ", texts) + " in:\n" + seen);
        return seen;
    }

    /// <summary>
    /// Ends every program that a test started.
    /// </summary>
    public static void KillAll()
    {
        Started.ForEach(proc => proc.Kill());
        Started.Clear();
    }
}

public static class Game
{
    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static Proc Server(out int port)
    {
        port = FreePort();
        Proc server = new Proc("GameServer", port);
        server.Until("listening");
        return server;
    }

    /// <summary>
    /// A client started through the player and logged in with the name; it waits in the lobby.
    /// </summary>
    public static Proc Player(int port, string name)
    {
        Proc player = new Proc("UnityPlayer", port);
        player.WaitFor("LoginPanel/IpfUserName");
        player.Do("type IpfUserName " + name, "click BtnLogin");
        player.WaitFor("Canvas/LotteryPanel/Grid");
        return player;
    }

    /// <summary>
    /// alice challenges bob, bob accepts, and both wait on the battle screen.
    /// </summary>
    public static Proc[] Battle()
    {
        int port;
        Server(out port);
        Proc alice = Player(port, "alice");
        Proc bob = Player(port, "bob");
        alice.WaitFor("Grid/bob/BtnBattle");
        alice.Do("click Grid/bob/BtnBattle");
        bob.WaitFor("windowsConfirm/BtnAccept");
        bob.Do("click windowsConfirm/BtnAccept");
        alice.Until(UINotes.Msg_GetBattleGameInitMsg);
        bob.Until(UINotes.Msg_GetBattleGameInitMsg);
        return new[] { alice, bob };
    }
}

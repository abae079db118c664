// Stand-in for the Unity player (the host), which cannot run here. It creates the scene's one
// object with the game's start script, runs frames in real time and reads a person's actions
// from standard input, one a line:
//   type PATH TEXT | click PATH | toggle PATH | key Escape | wait SECONDS | show | quit
// PATH is an object's path, such as LoginPanel/IpfUserName (the end of its path is enough).
// Arguments: the game server's port, then its host (loopback by default).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            NetIO.Port = int.Parse(args[0]);
        }
        if (args.Length > 1)
        {
            NetIO.Host = args[1];
        }
        BlockingCollection<string> actions = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                actions.Add(line);
            }
            actions.Add("quit");
        }) { IsBackground = true }.Start();

        UnityEngine.Host.Build("GameStart", null);
        Stopwatch clock = Stopwatch.StartNew();
        double last = 0, waitUntil = 0;
        while (!Application.isQuitting)
        {
            double now = clock.Elapsed.TotalSeconds;
            UnityEngine.Host.Frame((float)(now - last));
            last = now;
            string action;
            if (now >= waitUntil && actions.TryTake(out action))
            {
                try
                {
                    waitUntil = now + Do(action.Split(' ', 3));
                }
                catch (Exception)
                {
                    Console.WriteLine("cannot do: " + action);
                }
            }
            Thread.Sleep(15);
        }
    }

    /// <summary>
    /// Carries out one action; returns the seconds to wait before the next.
    /// </summary>
    static double Do(string[] words)
    {
        GameObject go = words.Length > 1 ? Find(words[1]) : null;
        switch (words[0])
        {
            case "type":
                go.GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
                break;
            case "click":
                go.GetComponent<Button>().onClick.Invoke();
                break;
            case "toggle":
                go.GetComponent<Toggle>().isOn = !go.GetComponent<Toggle>().isOn;
                break;
            case "key":
                UnityEngine.Host.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "wait":
                return double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
            case "show":
                Show();
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("unknown action: " + words[0]);
                break;
        }
        return 0;
    }

    static string PathOf(GameObject go)
    {
        Transform parent = go.transform.parent;
        return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
    }

    static GameObject Find(string path)
    {
        return UnityEngine.Host.All().FirstOrDefault(g => g.activeInHierarchy && ("/" + PathOf(g)).EndsWith("/" + path));
    }

    /// <summary>
    /// Prints each active object's path with its text, sprite and toggle state.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("== screen");
        foreach (GameObject go in UnityEngine.Host.All().Where(g => g.activeInHierarchy))
        {
            string line = PathOf(go);
            Text text = go.GetComponent<Text>();
            InputField input = go.GetComponent<InputField>();
            Image image = go.GetComponent<Image>();
            Toggle toggle = go.GetComponent<Toggle>();
            if (text != null || input != null)
            {
                line += " \"" + (text != null ? text.text : input.text).TrimEnd('\n').Replace("\n", " / ") + "\"";
            }
            if (image != null && image.sprite != null)
            {
                line += " [" + image.sprite.name + "]";
            }
            if (toggle != null)
            {
                line += toggle.isOn ? " (on)" : " (off)";
            }
            Console.WriteLine(line);
        }
        Console.WriteLine("== end");
    }
}

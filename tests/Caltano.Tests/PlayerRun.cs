using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

// Runs of the host (stubs/Player) against the server stand-in, in this process, as a person plays them.
public static class PlayerRun
{
    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static string ResourcesFolder()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "001_Caltano", "Resources")))
            dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "001_Caltano", "Resources");
    }

    // Starts the server stand-in in this process; returns once its game port takes connections.
    public static void StartServer(params string[] args)
    {
        var server = new Thread(() => Run("GameServer", args));
        server.IsBackground = true;
        server.Start();
        int port = int.Parse(args[Array.IndexOf(args, "--port") + 1]);
        for (int tries = 0; ; tries++)
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", port)) return;
            }
            catch (SocketException) when (tries < 600)
            {
                Thread.Sleep(50);
            }
        }
    }

    public static int Run(string assembly, params string[] args)
    {
        MethodInfo main = Assembly.Load(assembly).GetType("Program")
            .GetMethod("Main", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
        return (int)main.Invoke(null, new object[] { args });
    }

    // A data folder whose Resources are the game's, but for the given table files' texts.
    public static string DataFolder(params (string Table, string Text)[] tables)
    {
        string data = Path.Combine(Path.GetTempPath(), "caltano-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        if (tables.Length == 0)
        {
            Directory.CreateSymbolicLink(Path.Combine(data, "Resources"), ResourcesFolder());
            return data;
        }
        foreach (string file in Directory.GetFiles(ResourcesFolder(), "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(data, "Resources", Path.GetRelativePath(ResourcesFolder(), file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        foreach (var table in tables)
            File.WriteAllText(Path.Combine(data, "Resources", "Text", table.Table + ".bytes"), table.Text);
        return data;
    }

    // The host's options for a person's guest login with a typed name, from NGlobal's start, against the
    // server stand-in at the HTTP port, then the given taps: "--option value" is given to the host as it
    // is; "Path=text@frame" types into a panel's input; anything else is a click on a panel's path
    // ("server --option value" is the server stand-in's, see GuestLogin).
    public static List<string> HostOptions(string data, int httpPort, string name, int frames, IEnumerable<string> taps)
    {
        var args = new List<string> { "--scene", "SMain", "--frames", frames.ToString(), "--data", data,
            "--pref", "ServerListUrl=http://127.0.0.1:" + httpPort + "/", "--pref", "MyIpUrl=http://127.0.0.1:" + httpPort + "/myip",
            "--pref", "NoticeUrl=http://127.0.0.1:" + httpPort + "/notice.txt", "--pref", "OauthLoginUrl=http://127.0.0.1:" + httpPort,
            "--click", Panels + "UILoginUI/GuestButton@100",
            "--type", Panels + "UILoginGame/NameInput=" + name + "@101",
            "--click", Panels + "UILoginGame/LoginButton@102" };
        foreach (string tap in taps)
        {
            if (tap.StartsWith("server ")) continue;
            if (tap.StartsWith("--")) args.AddRange(tap.Split(' ', 2));
            else args.AddRange(new[] { tap.Contains("=") ? "--type" : "--click", Panels + tap });
        }
        return args;
    }

    // The guest login and taps against a server stand-in of its own; the run succeeds once the
    // condition holds, or when its frames run out.
    public static int GuestLogin(string data, string name, string until, int frames, params string[] taps)
    {
        int port = FreePort(), httpPort = FreePort();
        var serverArgs = new List<string> { "--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data };
        // "server --option value" is given to the server stand-in.
        foreach (string tap in taps)
        {
            if (tap.StartsWith("server ")) serverArgs.AddRange(tap.Substring(7).Split(' '));
        }
        StartServer(serverArgs.ToArray());
        List<string> args = HostOptions(data, httpPort, name, frames, taps);
        if (until != null)
            args.AddRange(new[] { "--until", until });
        return Run("Player", args.ToArray());
    }

    // A second player: the host as a child process with the given options, its output kept in the log.
    public static Process Child(List<string> args, StringBuilder log)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
        foreach (string arg in args) start.ArgumentList.Add(arg);
        Process child = Process.Start(start);
        child.OutputDataReceived += (sender, e) => { lock (log) log.AppendLine(e.Data); };
        child.ErrorDataReceived += (sender, e) => { lock (log) log.AppendLine(e.Data); };
        child.BeginOutputReadLine();
        child.BeginErrorReadLine();
        return child;
    }

    public const string Panels = "UI Root/Camera/Panels/";

    // GuestLogin with the console captured: the run's log (the game's and the server stand-in's).
    // The run must succeed.
    public static string Logged(string data, string name, string until, int frames, params string[] taps)
    {
        return Captured(() => GuestLogin(data, name, until, frames, taps));
    }

    // A run of the host in this process with the given options (its server stand-in already started);
    // its log, as Logged.
    // The text of the last tip the lobby showed.
    public static string LastTip()
    {
        return TipLabel().text;
    }

    static UILabel TipLabel()
    {
        object tips = typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NViewContainerBase.Instance);
        return ((NUITips)tips).m_adaptive.m_label;
    }

    // The texts of the tips the lobby shows while the run goes on, in order: a thread looks every few ms
    // (a tip shows for 1.5 s); or the texts another text getter gives.
    public static string WatchingTips(List<string> tips, Func<string> run, Func<string> text = null)
    {
        // An earlier run's tip is not this run's.
        try { TipLabel().text = ""; } catch (Exception) { }
        bool done = false;
        var watcher = new Thread(() =>
        {
            string last = null;
            while (!Volatile.Read(ref done))
            {
                string tip = null;
                try { tip = (text ?? LastTip)(); } catch (Exception) { }
                if (!string.IsNullOrEmpty(tip) && tip != last) lock (tips) tips.Add(last = tip);
                Thread.Sleep(2);
            }
        });
        watcher.IsBackground = true;
        watcher.Start();
        try
        {
            return run();
        }
        finally
        {
            Volatile.Write(ref done, true);
            watcher.Join();
        }
    }

    public static string InProcess(List<string> args)
    {
        return Captured(() => Run("Player", args.ToArray()));
    }

    private static string Captured(Func<int> run)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            int code = run();
            Assert.True(code == 0, "the player run ended with " + code + ":\n" + log);
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // The server stand-in's player of the next run, set up by the test as soon as the run's server has made it.
    public static void NextPlayer(Action<Player> setup)
    {
        FieldInfo player = Assembly.Load("GameServer").GetType("Program").GetField("s_first", BindingFlags.NonPublic | BindingFlags.Static);
        player.SetValue(null, null);
        var setter = new Thread(() =>
        {
            object made;
            while ((made = player.GetValue(null)) == null) Thread.Sleep(1);
            setup((Player)made);
        });
        setter.IsBackground = true;
        setter.Start();
    }

    // The factors of the heroes' health in the run's fights, as NActorHero logs each hero of the side: its health over
    // its card's.
    public static List<float> HealthFactors(string log, string side)
    {
        var factors = new List<float>();
        foreach (System.Text.RegularExpressions.Match hero in System.Text.RegularExpressions.Regex.Matches(log,
            "Hero \\d+ of " + side + " has health ([\\d.]+) \\(its card's ([\\d.]+)\\)"))
            factors.Add(float.Parse(hero.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture)
                / float.Parse(hero.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture));
        Assert.NotEmpty(factors);
        return factors;
    }
}

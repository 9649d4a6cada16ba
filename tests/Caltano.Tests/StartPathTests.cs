using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

public class StartPathTests
{
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static string ResourcesFolder()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "001_Caltano", "Resources")))
            dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "001_Caltano", "Resources");
    }

    private static int Run(string assembly, params string[] args)
    {
        MethodInfo main = Assembly.Load(assembly).GetType("Program")
            .GetMethod("Main", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
        return (int)main.Invoke(null, new object[] { args });
    }

    // A person's guest login with a typed name, from NGlobal's start, against the server stand-in;
    // the run succeeds once the condition holds.
    private static int GuestLogin(string name, string until)
    {
        int port = FreePort(), httpPort = FreePort();
        var server = new Thread(() => Run("GameServer", "--port", port.ToString(), "--http-port", httpPort.ToString()));
        server.IsBackground = true;
        server.Start();
        Thread.Sleep(500);

        string data = Path.Combine(Path.GetTempPath(), "caltano-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        Directory.CreateSymbolicLink(Path.Combine(data, "Resources"), ResourcesFolder());
        const string panels = "UI Root/Camera/Panels/";
        return Run("Player", "--scene", "SMain", "--frames", "1500", "--data", data,
            "--pref", "ServerListUrl=http://127.0.0.1:" + httpPort + "/",
            "--click", panels + "UILoginUI/GuestButton@150",
            "--type", panels + "UILoginGame/NameInput=" + name + "@250",
            "--click", panels + "UILoginGame/LoginButton@300",
            "--until", until);
    }

    [Fact]
    public void GuestLoginReachesTheLobby()
    {
        Assert.Equal(0, GuestLogin("alice", "NContainerLobby.Instance.LoadFinish"));
    }

    [Fact]
    public void EmptyNameIsRefusedWithTheGameTip()
    {
        Assert.Equal(0, GuestLogin("", "NViewContainerBase.Instance.m_tips.gameObject.activeSelf"));
    }
}

using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as README's start does: example/'s scenes, run by example/'s commands.</summary>
static class Play
{
    /// <summary>The score server stand-in, started once on a free loopback port; the game reaches it as a proxy.</summary>
    public static readonly string Server = StartServer();

    static string StartServer()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}";
        free.Stop();
        Task.Run(() => Assembly.Load("ScoresServer").EntryPoint.Invoke(null, new object[] { new[] { "--urls", url } }));
        for (int i = 0; i < 100 && !Answers(url); i++) Thread.Sleep(100);
        HttpClient.DefaultProxy = new WebProxy(url);
        return url;
    }

    static bool Answers(string url)
    {
        try
        {
            using var client = new TcpClient();
            client.Connect(new Uri(url).Host, new Uri(url).Port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public static string Start(params string[] commands)
    {
        HttpClient.DefaultProxy = new WebProxy(Server);
        Runtime.Start(Scenes.Build);
        return Do(commands);
    }

    public static string Do(params string[] commands)
    {
        var output = new StringWriter();
        foreach (var c in commands) Commands.Do(c, output);
        return output.ToString();
    }

    /// <summary>From scene 0 to the first frame of a region's briefing (scene 2).</summary>
    public static string Briefing(string leader, int row) => Start("run 1", $"tap {leader}", "run 5", $"button {row}", "run 2");

    /// <summary>On to the first frame of that region's run (scene 3).</summary>
    public static string Run(string leader, int row) => Briefing(leader, row) + Do("tap briefing", "run 5");

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>The labels that follow a label in the last GUI pass.</summary>
    public static string[] LabelsAfter(string label, int count) =>
        GUI.drawn.SkipWhile(d => d != $"label \"{label}\"").Where(d => d.StartsWith("label")).Take(count).ToArray();

    public static gamecontroller Stats => Get<gamecontroller>("playerstats");
}

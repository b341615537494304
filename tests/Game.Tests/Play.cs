using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as README's start does: example/'s scenes, run by example/'s commands.</summary>
static class Play
{
    public static string Start(params string[] commands)
    {
        Runtime.Start(Scenes.Build);
        return Do(commands);
    }

    public static string Do(params string[] commands)
    {
        var output = new StringWriter();
        foreach (var c in commands) Commands.Do(c, output);
        return output.ToString();
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static gamecontroller Stats => Get<gamecontroller>("playerstats");
}

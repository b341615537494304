/*
 * Checks how scores reach the leader totals on the menu and the region list. A finished run's
 * collected count is saved, uploaded to the score server that Play starts and routes requests to
 * as a proxy, and counted up into the leader's total. Totals otherwise come from the cached score.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ScoreTests
{
    static string Total(string leader) => Play.Get<GUIText>(leader + " total").text;

    [Fact]
    public void A_finished_level_is_uploaded_summed_into_the_leaders_total_and_listed()
    {
        Play.Run("mamta", 2);
        // Collecting 40 and ending the level saves 40 under "mamtascore". The menu total counts up
        // and reaches 40 within 50 frames.
        Play.Do("set SmoothFollow.collected 40", "set SmoothFollow.rem 0", "run 1", "tap home", "run 20");
        Assert.Equal(40, PlayerPrefs.GetInt("mamtascore", 0));
        Assert.Equal("18", Total("mamta"));
        Play.Do("run 30");
        Assert.Equal("40", Total("mamta"));
        using (var client = new HttpClient())
            Assert.Equal("40", client.GetStringAsync($"{Play.Server}/modi/get_score.php?table=global_scores&cond=device_id&value={SystemInfo.deviceUniqueIdentifier}&field=sum(score)").Result);
        Play.Do("tap mamta", "run 5");
        Assert.Equal(new[] { "label \"GUJRAT\"", "label \"Narendra Modi\"", "label \"26\"", "label \"40\"" }, Play.LabelsAfter("GUJRAT", 4));
        Play.Do("run 90");
        Assert.Equal("40", Play.Get<player>("regions").local_score.text);
    }

    [Fact]
    public void A_total_of_0_or_no_answer_keeps_the_cached_total()
    {
        Play.Start();
        PlayerPrefs.SetInt("Rahulscore", 15);
        Play.Do("run 30");
        Assert.Equal(15, PlayerPrefs.GetInt("Rahulscore", 0));
        Assert.Equal("15", Total("Rahul"));
        // The port is opened and closed again at once, so a proxy pointed at it gets no answer,
        // and the cached 20 stays.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        closed.Stop();
        Runtime.Start(Scenes.Build);
        HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{((IPEndPoint)closed.LocalEndpoint).Port}");
        PlayerPrefs.SetInt("Modiscore", 20);
        Play.Do("run 30");
        Assert.Equal(20, PlayerPrefs.GetInt("Modiscore", 0));
        Assert.Equal("20", Total("Modi"));
    }
}

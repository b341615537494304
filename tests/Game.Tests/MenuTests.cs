using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Choosing_a_leader_stores_it_and_opens_the_region_list_behind_a_progress_bar()
    {
        Play.Start("run 1", "tap Rahul", "run 1");
        Assert.Contains("label \"0%\"", GUI.drawn);
        Assert.Equal(0, Application.loadedLevel);
        Play.Do("run 4");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Rahul", Play.Stats.current);
    }
}

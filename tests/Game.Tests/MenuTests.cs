/*
 * Drives the menu scenes through Play's text commands (frames, taps, touches, field sets) and
 * checks the loaded scene number, what the GUI drew, named objects' texts and textures, and the
 * fields of the persistent playerstats object. Each test begins with Play.Start or a helper built
 * on it, so the runtime, scenes and saved fields start fresh. Scene 0 is the leader menu, 1 the
 * region list, 2 a region's briefing, 3 the run and 4 the instructions. Row numbers passed to
 * Play.Briefing pick regions: 2 is GUJRAT, 4 KERALA, 11 WEST BENGAL and 12 REST OF INDIA.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Choosing_a_leader_stores_it_and_opens_the_region_list_behind_a_progress_bar()
    {
        // One frame after the tap, the bar's first label "0%" is drawn while scene 0 is still
        // loaded. The region list arrives only after four more frames, and the chosen leader is
        // then kept in playerstats.current.
        Play.Start("run 1", "tap Rahul", "run 1");
        Assert.Contains("label \"0%\"", GUI.drawn);
        Assert.Equal(0, Application.loadedLevel);
        Play.Do("run 4");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Rahul", Play.Stats.current);
    }

    [Fact]
    public void Both_sound_buttons_flip_the_volume_their_icons_and_the_listener()
    {
        // The first tap turns the volume from on to off, so volume, listener volume and both icons
        // must all read "off". A tap on the sprite button then turns the volume back on, which
        // shows that either button flips the same state. The on icon is named "sound_onbtn",
        // without an underscore.
        Play.Start("run 1", "tap sound", "run 1");
        Assert.Equal(0, Play.Stats.volume);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("sound_off_btn", Play.Get<GUITexture>("sound").texture.name);
        Assert.Equal("sound_off_btn", Play.Get<SpriteRenderer>("sound sprite").sprite.name);
        Play.Do("tap sound sprite", "run 1");
        Assert.Equal(1, Play.Stats.volume);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("sound_onbtn", Play.Get<GUITexture>("sound").texture.name);
    }

    [Fact]
    public void Instructions_scroll_by_drag_tap_by_long_press_and_lead_back_or_to_the_run()
    {
        // A drag of 5 followed by three frames leaves the text scrolled to y 60.
        Play.Start("tap instructions", "run 1", "touch move 5", "run 3");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(60f, Play.Get<intro>("instructions").scrollPosition.y);
        Assert.Contains("button 0 image instruction_top", GUI.drawn);
        // These nonzero values are set so that the return to scene 0 can be seen clearing level
        // and s back to 0.
        Play.Stats.level = 2;
        Play.Stats.s = 1;
        // A held touch on back does nothing for 25 frames. The menu loads only after two more
        // frames and the release.
        Play.Do("touch begin back", "run 1", "touch hold", "run 24");
        Assert.Equal(4, Application.loadedLevel);
        Play.Do("run 2", "touch end");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, Play.Stats.level);
        Assert.Equal(0, Play.Stats.s);
        // "screen" returns what was output, and the play button both plays the playerstats intro
        // sound and loads the run scene 3.
        var shown = Play.Do("tap instructions", "run 1", "tap play", "run 1", "screen");
        Assert.Contains("played playerstats: intro scene", shown);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Close_ends_the_run()
    {
        // The close tap quits the game. Time.frameCount stays at 1 after the quit, so the five
        // later frames never run.
        Assert.Contains("the game has quit", Play.Start("run 1", "tap close", "run 5"));
        Assert.Equal(1, Time.frameCount);
    }

    [Fact]
    public void Playerstats_lives_through_every_load_and_its_second_copy_destroys_itself()
    {
        // The sound is switched off first so the test can check that the setting survives the
        // scene loads.
        Play.Start("run 1", "tap sound", "run 1");
        var stats = Play.Stats;
        Play.Do("tap Modi", "run 5", "tap home", "run 3");
        Assert.Equal(0, Application.loadedLevel);
        // Scene 0 is loaded a second time here, and exactly one gamecontroller exists afterwards:
        // the same instance as before, still holding the leader and the muted volume.
        Assert.Same(stats, UnityEngine.Object.FindObjectsOfType(typeof(gamecontroller)).Single());
        Assert.Equal("Modi", stats.current);
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void Region_list_shows_portrait_rows_and_saved_scores_and_counts_their_sum_up()
    {
        // Saved scores are keyed "Player:<leader>state:<REGION>". Only kejri's two entries (7 + 5
        // = 12) count toward the list's total; Modi's 100 for KERALA is left out.
        Play.Start();
        PlayerPrefs.SetInt("Player:kejristate:BIHAR", 7);
        PlayerPrefs.SetInt("Player:kejristate:KERALA", 5);
        PlayerPrefs.SetInt("Player:Modistate:KERALA", 100);
        Play.Do("tap kejri", "run 5");
        Assert.Equal("kejri portrait", GameObject.Find("curent_player").guiTexture.texture.name);
        Assert.Equal(13, GUI.drawn.Count(d => d.StartsWith("button")));
        // Each row draws its region, leader, seats and saved score as labels in that order. A
        // region with no saved score shows "0".
        Assert.Equal(new[] { "label \"BIHAR\"", "label \"Nitish Kumar\"", "label \"54\"", "label \"7\"" }, Play.LabelsAfter("BIHAR", 4));
        Assert.Equal(new[] { "label \"REST OF INDIA\"", "label \"Rahul gandhi,Narendra Modi\"", "label \"72\"", "label \"0\"" }, Play.LabelsAfter("REST OF INDIA", 4));
        var count = Play.Get<player>("regions");
        // The total counts up over frames rather than appearing at once: "4" after 10 frames, and
        // the full 12 by frame 40.
        Play.Do("run 10");
        Assert.Equal("4", count.local_score.text);
        Play.Do("run 30");
        Assert.Equal("12", count.local_score.text);
        Assert.Equal(25, count.counter);
        // A drag of 10 scrolls the list to y 80. A held touch on home loads scene 0 within the 27
        // frames that follow.
        Play.Do("touch move 10", "run 2", "touch begin home", "run 1", "touch hold", "run 26");
        Assert.Equal(80f, count.scrollPosition.y);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void A_row_opens_its_region_and_the_back_buttons_load_their_scenes()
    {
        // Row 4 opens KERALA's briefing, and the row number is also stored as current_index.
        Play.Briefing("Modi", 4);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("KERALA", Play.Stats.current_state);
        Assert.Equal(4, Play.Stats.current_index);
        Play.Do("tap back", "run 1");
        Assert.Equal(1, Application.loadedLevel);
        Play.Do("tap home", "run 1");
        Assert.Equal(0, Application.loadedLevel);
        // The instructions scene has its own button leading to the region list.
        Play.Do("tap instructions", "run 1", "tap regions", "run 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData("Modi", "tmc,congress,cpm,didi,rahulag")]
    [InlineData("Rahul", "tmc,bjp,cpm,modiag,kejri")]
    [InlineData("kejri", "tmc,bjp,cpm,modiag,rahulag")]
    [InlineData("mamta", "congress,bjp,cpm,modiag,kejri,rahulag")]
    public void Briefing_shows_the_region_and_stores_seats_and_the_leaders_rivals(string leader, string rivals)
    {
        // Row 11 is WEST BENGAL with 42 seats. Only the rival list depends on the leader, and
        // mamta's holds six rivals where the others hold five.
        Play.Briefing(leader, 11);
        Assert.Equal("WEST BENGAL", Play.Get<GUIText>("state").text);
        Assert.Equal("42", Play.Get<GUIText>("seats").text);
        Assert.Equal("TMC", Play.Get<GUIText>("party").text);
        Assert.Equal("Chitfund scam\nPrimary Teachers Recruitment Scam\nTrident Limp Scam", Play.Get<GUIText>("agenda").text);
        Assert.Equal("42", Play.Stats.seats);
        Assert.Equal(rivals, Play.Stats.current_enemy);
    }

    [Fact]
    public void Tapping_the_briefing_starts_the_music_and_loads_the_run_behind_a_progress_bar()
    {
        Play.Briefing("Modi", 1);
        // The briefing tap plays the playerstats "backgorund" sound, draws the bar at "0%", and
        // stores level 3 and the region's assets before the run scene loads three frames later.
        var shown = Play.Do("tap briefing", "run 1", "screen");
        Assert.Contains("played playerstats: backgorund", shown);
        Assert.Contains("label \"0%\"", GUI.drawn);
        Assert.Equal(3, Play.Stats.level);
        Assert.Equal("asset_budha,asset_bodhgaya", Play.Stats.current_asset);
        Play.Do("run 3");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void A_leader_that_is_none_of_the_four_leaves_the_rival_list_unset()
    {
        // The leader is overwritten with an unknown name after the list opens. The briefing for
        // row 2 (GUJRAT) still shows, but r_ae stays 0 and current_enemy stays null.
        Play.Start("run 1", "tap Modi", "run 5", "set gamecontroller.current Nobody", "button 2", "run 3");
        Assert.Equal("GUJRAT", Play.Get<GUIText>("state").text);
        Assert.Equal(0, Play.Get<game>("briefing").r_ae);
        Assert.Null(Play.Stats.current_enemy);
    }

    [Fact]
    public void The_region_after_rest_of_india_is_andhrapradesh()
    {
        Play.Run("Modi", 12);
        // Setting rem to 0 ends the level, and REST OF INDIA's next region wraps around to index
        // 0, ANDHRAPRADESH, with its own rival list.
        Play.Do("set SmoothFollow.rem 0", "run 1");
        Assert.Equal("ANDHRAPRADESH", GameObject.Find("NEXT_STATE/state_next").GetComponent<TextMesh>().text);
        Play.Do("tap next", "run 2");
        Assert.Equal(0, Play.Stats.current_index);
        Assert.Equal("ANDHRAPRADESH", Play.Stats.current_state);
        Assert.Equal("congress,rahulag,kejri", Play.Stats.current_enemy);
    }
}

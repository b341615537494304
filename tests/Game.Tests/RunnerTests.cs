/*
 * Plays a leader's run (scene 3) through Play.Run and checks, frame by frame, how the obstacles,
 * the shield bubble, the bird, the rockets and the camera move and interact. The helpers find the
 * controller, camera and obstacle generator by object name, and tests often poke their public
 * fields directly to force a state. The expected distances assume each frame advances 0.02
 * seconds, so 50 frames count as one second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunnerTests
{
    static SmoothFollow Camera => Play.Get<SmoothFollow>("Main Camera");

    static CharacterMotor Runner => Play.Get<CharacterMotor>("First Person Controller");

    static enemygen Obstacles => Play.Get<enemygen>("Main Camera");

    /// <summary>
    /// Gives the world x position of the object with this name.
    /// </summary>
    static float X(string name) => GameObject.Find(name).transform.position.x;

    static System.Numerics.Vector3 N(Vector3 v) => new System.Numerics.Vector3(v.x, v.y, v.z);

    /// <summary>
    /// Moves an object along x only and keeps its y and z.
    /// </summary>
    static void MoveTo(GameObject o, float x) => o.transform.position = new Vector3(x, o.transform.position.y, o.transform.position.z);

    [Theory]
    [InlineData("Modi", "modi-final_0")]
    [InlineData("Rahul", "rahul_player_0")]
    [InlineData("mamta", "Mamta_animation_0")]
    [InlineData("kejri", "kejriwal(1)_0")]
    public void The_run_starts_with_the_leaders_runner_and_the_regions_seats(string leader, string runner)
    {
        // Row 3 is KARNATAKA with 28 seats, so total and rem both begin at 28. Each leader's
        // runner shows under its own sprite name.
        Play.Run(leader, 3);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(runner, SmoothFollow.cur_play);
        Assert.Equal("KARNATAKA", Camera.current_state);
        Assert.Equal(28, Camera.total);
        Assert.Equal(28, Camera.rem);
        Assert.Equal("KARNATAKA", GameObject.Find("cpanel/statename").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void Every_rival_is_an_obstacle_of_the_run()
    {
        // Fresh game and nextlevel instances are created only to read their default rival lists.
        // Every comma-separated name in them must be an enemy object in the run with lost_count
        // above 0.
        Play.Run("Modi", 0);
        var briefing = new game();
        var next = new nextlevel();
        foreach (var list in new[] { briefing.modi_array, briefing.rahul_array, briefing.kejri_array, briefing.mamta_array, next.modi_array, next.rahul_array, next.kejri_array, next.mamta_array })
            for (int i = 0; i < list.length; i++)
                foreach (var name in list[i].ToString().Split(','))
                    Assert.True(Play.Get<enemy>(name).lost_count > 0, name);
    }

    [Fact]
    public void One_obstacle_from_the_rivals_is_placed_ahead_of_the_camera_and_slides_left()
    {
        Play.Run("Modi", 1);
        // The enemy list for this run holds ten names, and "nitis" is the last.
        Assert.Equal(3 + 7, Obstacles.enemy_array.length);
        Assert.Equal("nitis", Obstacles.enemy_array[9]);
        var current = Obstacles.cur_enemy;
        var x = current.transform.position.x;
        // The active obstacle starts 4 to 24 units ahead of the camera, allowing 0.1 of slack, and
        // every other obstacle is parked at x -50.
        Assert.InRange(x - X("Main Camera"), 4f - 0.1f, 24f);
        Assert.All(Scenes.obstacles.Where(n => n != current.name), n => Assert.Equal(-50f, X(n)));
        Play.Do("run 10");
        // The drift per frame is 0.02 times (1 + speed). With speed 1, ten frames move the
        // obstacle 0.4 to the left.
        Assert.Equal(x - 10 * 0.02f * (1 + current.GetComponent<enemy>().speed), current.transform.position.x, 3);
    }

    [Fact]
    public void The_obstacle_holds_while_the_runner_is_hit_or_no_seats_remain_and_is_replaced_past_the_road()
    {
        Play.Run("Modi", 1);
        var current = Obstacles.cur_enemy;
        // A runner in its hit state (coll_count 1) freezes the obstacle, and so does rem 0.
        Runner.coll_count = 1;
        var x = current.transform.position.x;
        Play.Do("run 5");
        Assert.Equal(x, current.transform.position.x);
        Runner.coll_count = 0;
        Camera.rem = 0;
        Play.Do("run 5");
        Assert.Equal(x, current.transform.position.x);
        Camera.rem = 10;
        // 4.7 units short of the road's x the obstacle still moves; at 4.8 it is replaced within
        // two frames by one placed more than 3.9 ahead of the camera.
        MoveTo(current, X("road") - 4.7f);
        Play.Do("run 2");
        Assert.Same(current, Obstacles.cur_enemy);
        Assert.Equal(X("road") - 4.7f - 2 * 0.02f * (1 + current.GetComponent<enemy>().speed), current.transform.position.x, 3);
        MoveTo(current, X("road") - 4.8f);
        Play.Do("run 2");
        Assert.True(Obstacles.cur_enemy.transform.position.x > X("Main Camera") + 3.9f);
    }

    [Fact]
    public void A_hit_costs_seats_for_a_second_and_a_shielded_runner_takes_none()
    {
        Play.Run("Rahul", 3);
        // On row 3 one hit takes 3 seats (28 to 25), is counted in destroyed, plays the obstacle's
        // sound, and sets blink and coll_count.
        var shown = Play.Do("hit trench_1", "screen");
        Assert.Equal(25, Camera.rem);
        Assert.Equal(3, Camera.destroyed);
        Assert.Contains("played trench_1", shown);
        Assert.Equal(1, Runner.blink);
        Assert.Equal(1, Runner.coll_count);
        var x = Obstacles.cur_enemy.transform.position.x;
        // The hit state lasts between 45 and 55 frames, about one second, and the obstacle stays
        // frozen throughout.
        Play.Do("run 45");
        Assert.Equal(1, Runner.coll_count);
        Assert.Equal(x, Obstacles.cur_enemy.transform.position.x);
        Play.Do("run 10");
        Assert.Equal(0, Runner.coll_count);
        Assert.Equal(0, Runner.blink);
        Assert.True(Obstacles.cur_enemy.transform.position.x < x);
        // With the runner tagged "shield", a hit costs no seats and starts no hit state.
        GameObject.Find("First Person Controller").tag = "shield";
        Play.Do("hit congress");
        Assert.Equal(25, Camera.rem);
        Assert.Equal(0, Runner.coll_count);
    }

    [Fact]
    public void The_shield_bubble_guards_the_runner_five_seconds_and_comes_back_at_most_five_times()
    {
        Play.Run("Modi", 1);
        var bubble = Play.Get<bubble>("bubble_collect");
        // The bubble starts 6.84 to 6.9 units ahead of the runner.
        Assert.InRange(X("bubble_collect") - X("First Person Controller"), 6.84f, 6.9f);
        var shown = Play.Do("hit bubble_collect", "run 1", "screen");
        Assert.Contains("played bubble_collect", shown);
        Assert.Equal(1, bubble.destroyed);
        Assert.Equal(1, Runner.shield);
        Assert.Equal("shield", GameObject.Find("First Person Controller").tag);
        // The shield lasts between 245 and 255 frames, about five seconds, and then the tag
        // returns to "Player".
        Play.Do("run 245");
        Assert.Equal(1, Runner.shield);
        Play.Do("run 10");
        Assert.Equal(0, Runner.shield);
        Assert.Equal("Player", GameObject.Find("First Person Controller").tag);
        // The bubble reappears between 735 and 745 frames after the pickup and counts each
        // appearance in apears. After four more pickups the count stops at 5 and the bubble stays
        // destroyed.
        Play.Do("run 490");
        Assert.Equal(1, bubble.destroyed);
        Play.Do("run 10");
        Assert.Equal(0, bubble.destroyed);
        Assert.Equal(2, Play.Get<bubblegen>("Main Camera").apears);
        for (int i = 0; i < 4; i++) Play.Do("hit bubble_collect", "run 760");
        Assert.Equal(5, Play.Get<bubblegen>("Main Camera").apears);
        Assert.Equal(1, bubble.destroyed);
    }

    [Fact]
    public void The_bubble_drifts_by_its_frame_and_visibility_rules()
    {
        Play.Run("Modi", 1);
        var bubble = Play.Get<bubble>("bubble_collect");
        // A bubble that is not visible moves at minspeed_out, and at maxspeed_out once it falls
        // behind the runner.
        Assert.Equal(bubble.minspeed_out, bubble.currentspeed);
        MoveTo(bubble.gameObject, X("First Person Controller") - 1);
        Play.Do("run 1");
        Assert.Equal(bubble.maxspeed_out, bubble.currentspeed);
        Play.Do("show bubble_collect");
        // While the bubble is visible, its frame count picks the speeds. At 1000 it takes minspeed
        // with vertical minvspeed, at 1100 the vertical speed reverses, and at 2000 it takes
        // maxspeed.
        bubble.frames = 999;
        Play.Do("run 1");
        Assert.Equal(bubble.minspeed, bubble.currentspeed);
        Assert.Equal(bubble.minvspeed, bubble.currentvspeed);
        bubble.frames = 1099;
        Play.Do("run 1");
        Assert.Equal(-bubble.minvspeed, bubble.currentvspeed);
        bubble.frames = 1999;
        Play.Do("run 1");
        Assert.Equal(bubble.maxspeed, bubble.currentspeed);
        Assert.Equal(bubble.minvspeed, bubble.currentvspeed);
        var x = X("bubble_collect");
        // Once hit, the bubble moves by maxspeed_out in a frame, and while hidden it does not
        // move.
        Play.Do("hit bubble_collect", "run 1");
        Assert.Equal(x - bubble.maxspeed_out, X("bubble_collect"), 4);
        Play.Do("hide bubble_collect", "run 1");
        Assert.Equal(x - bubble.maxspeed_out, X("bubble_collect"), 4);
    }

    [Fact]
    public void The_bird_is_placed_ahead_of_the_runner_at_start_and_on_request()
    {
        Play.Run("Modi", 1);
        var bird = Play.Get<bird>("bird_general");
        // The bird starts 8.84872 units ahead of the runner. Being destroyed alone does not move
        // it back; birdgen.gen_new set to 1 does, and both flags are then cleared.
        Assert.Equal(1, bird.start);
        Assert.Equal(8.84872f, X("bird_general") - X("First Person Controller"), 4);
        MoveTo(bird.gameObject, -30);
        bird.destroyed = 1;
        Play.Do("run 1");
        Assert.Equal(-30f, X("bird_general"));
        Play.Do("set birdgen.gen_new 1", "run 1");
        Assert.Equal(8.84872f, X("bird_general") - X("First Person Controller"), 4);
        Assert.Equal(0, bird.destroyed);
        Assert.Equal(0, Play.Get<birdgen>("Main Camera").gen_new);
    }

    [Fact]
    public void A_touched_rocket_is_banked_and_cloned_further_on()
    {
        Play.Run("Modi", 1);
        // A touched rocket plays the shared "One shot audio" instead of its own sound and is
        // removed. It is counted in collectedr and destroyedr, remr drops to 4, and an uncollected
        // clone "rocket1" appears at an x between 30 and 39.
        var shown = Play.Do("hit rocket", "run 1", "screen");
        Assert.Contains("played One shot audio", shown);
        Assert.DoesNotContain("played rocket", shown);
        Assert.Null(GameObject.Find("rocket"));
        Assert.Equal(1, Camera.collectedr);
        Assert.Equal(4, Camera.remr);
        Assert.Equal(1, Camera.destroyedr);
        Assert.InRange(X("rocket1"), 30f, 39f);
        Assert.Equal(0, Play.Get<rocket>("rocket1").collected);
    }

    [Fact]
    public void A_rocket_seen_then_out_of_view_is_recycled_while_rockets_remain()
    {
        Play.Run("Modi", 1);
        Camera.remr = 1;
        // A rocket that was never seen is left alone when hidden. It is recycled only once it is
        // first shown and then hidden.
        Play.Do("hide rocket", "run 1");
        Assert.NotNull(GameObject.Find("rocket"));
        Play.Do("show rocket", "run 1", "hide rocket", "run 1");
        Assert.Null(GameObject.Find("rocket"));
        Assert.InRange(X("rocket1"), 30f, 39f);
        Assert.Equal(0, Camera.remr);
        Assert.Equal(1, Camera.destroyedr);
        // A clone recycled with remr at 0 makes no further clone, and remr drops to -1.
        Play.Do("show rocket1", "run 1", "hide rocket1", "run 1");
        Assert.Null(GameObject.Find("rocket1"));
        Assert.Null(GameObject.Find("rocket2"));
        Assert.Equal(-1, Camera.remr);
        Assert.Equal(0, Camera.collectedr);
    }

    [Fact]
    public void A_throw_spends_a_banked_rocket_and_blocks_the_next_for_a_second()
    {
        Play.Run("Modi", 1);
        // A throw sets the animator's mstate to 12, spends one banked rocket and counts it in
        // rock_count. A second throw within the next frame is refused, but one after 50 more
        // frames goes through.
        Play.Do("hit rocket", "run 1", "tap throw");
        Assert.Equal(12, Play.Get<Animator>("modiobject").integers["mstate"]);
        Assert.Equal(0, Camera.collectedr);
        Assert.Equal(1, Runner.rock_count);
        Play.Do("hit rocket1", "run 1", "tap throw");
        Assert.Equal(1, Camera.collectedr);
        Play.Do("run 50", "tap throw");
        Assert.Equal(0, Camera.collectedr);
    }

    [Fact]
    public void No_throw_without_a_rocket_or_while_a_par_or_hit_is_under_way()
    {
        Play.Run("Modi", 1);
        // A throw needs a banked rocket and no running par or hit state. None of the refused
        // throws touches mstate.
        Play.Do("tap throw");
        Assert.Equal(0, Runner.rock_count);
        Camera.collectedr = 1;
        Runner.par_count = 1;
        Play.Do("tap throw");
        Runner.par_count = 0;
        Play.Do("hit trench_1", "tap throw");
        Assert.Equal(1, Camera.collectedr);
        Assert.Equal(0, Runner.rock_count);
        Assert.False(Play.Get<Animator>("modiobject").integers.ContainsKey("mstate"));
    }

    [Fact]
    public void The_camera_eases_toward_its_target()
    {
        Play.Run("Modi", 1);
        var camera = GameObject.Find("Main Camera").transform;
        var target = GameObject.Find("First Person Controller").transform;
        // The camera's goal is the point height above and distance behind the target, in the
        // target's own space.
        var wanted = target.TransformPoint(0, Camera.height, -Camera.distance);
        float Gap() => N(camera.position - wanted).Length();
        var gap = Gap();
        Play.Do("run 1");
        // Each frame closes 5 to 15 percent of the gap. After 100 frames the camera sits within
        // 0.01 of the goal and faces the target.
        Assert.InRange(Gap(), gap * 0.85f, gap * 0.95f);
        Play.Do("run 100");
        Assert.True(Gap() < 0.01f);
        var toward = System.Numerics.Vector3.Normalize(N(target.position - camera.position));
        Assert.True(System.Numerics.Vector3.Dot(N(camera.rotation * new Vector3(0, 0, 1)), toward) > 0.99f);
    }

    [Fact]
    public void The_level_ends_once_when_no_seats_remain()
    {
        Play.Run("kejri", 5);
        // Row 5 is MADHYA PRADESH for kejri. After one hit and with rem set to 0, the end panel
        // shows 3 lost and 0 won, names the next region, sits 1.3 ahead of the camera and saves 0
        // for this region.
        Play.Do("hit barrel", "set SmoothFollow.collected 0", "set SmoothFollow.rem 0", "run 1");
        string Text(string name) => GameObject.Find("NEXT_STATE/" + name).GetComponent<TextMesh>().text;
        Assert.Equal("3", Text("state_lost"));
        Assert.Equal("0", Text("state_won"));
        Assert.Equal("MADHYA PRADESH", Text("state_comp"));
        Assert.Equal("MAHARASHTRA", Text("state_next"));
        Assert.Equal(X("Main Camera") + 1.3f, X("NEXT_STATE"), 4);
        Assert.Equal(0, PlayerPrefs.GetInt("Player:kejristate:MADHYA PRADESH", -1));
        // Raising collected after the level has ended leaves the panel unchanged, which shows it
        // is filled only once.
        Play.Do("set SmoothFollow.collected 9", "run 1");
        Assert.Equal("0", Text("state_won"));
    }

    [Fact]
    public void Next_replay_and_home_lead_on()
    {
        Play.Run("Modi", 1);
        // From row 1, next loads GUJRAT (26 seats) with its rivals and assets. Replay restores the
        // region's full seats.
        Play.Do("tap next", "run 2");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("GUJRAT", Camera.current_state);
        Assert.Equal(26, Camera.rem);
        Assert.Equal("congress,rahulag,kejri", Play.Stats.current_enemy);
        Assert.Equal("asset_somnath,asset_patel", Play.Stats.current_asset);
        Camera.rem = 5;
        Play.Do("tap replay", "run 2");
        Assert.Equal(26, Camera.rem);
        Play.Do("tap home", "run 1");
        Assert.Equal(0, Application.loadedLevel);
    }
}

// The engine's part of the scenes: the objects each scene's scripts look up, the scripts on them and
// their Inspector values. No game logic lives here.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Shared height and depth keep the runner, the camera and the scene-3 pieces in line. The
    /// camera sits 1 above and 10 behind the runner.
    /// </summary>
    static readonly float y = 514.6723f, z = 1069.511f;

    /// <summary>The three built-in obstacles, then every name in the leaders' rival lists.</summary>
    public static readonly string[] obstacles =
    {
        "trench_1", "trench_2", "barrel", "aidmk", "bjd", "bjp", "congress", "cpm", "didi", "jadav", "jay", "jdu",
        "karuna", "kejri", "lalu", "maya", "modiag", "mula", "nitis", "rahulag", "raj", "rajm", "ram", "samaj", "tmc", "venk",
    };

    static GameObject Obj(string name, params Type[] scripts) => Obj(name, new Vector3(), scripts);

    /// <summary>
    /// The new object registers itself with the runtime, then the scripts are added in order. Each
    /// script's Awake runs as it is added, so an Awake that looks up a script added after it finds
    /// nothing.
    /// </summary>
    static GameObject Obj(string name, Vector3 at, params Type[] scripts)
    {
        var o = new GameObject(name);
        o.transform.position = at;
        foreach (var t in scripts) o.AddComponent(t);
        return o;
    }

    /// <summary>
    /// Returns the one script so the caller can fill in its Inspector fields.
    /// </summary>
    static T Add<T>(string name) => Obj(name, typeof(T)).GetComponent<T>();

    static GameObject Child(GameObject parent, string name, params Type[] scripts)
    {
        var o = Obj(name, scripts);
        // Only links the parent, which lets a path such as "cpanel/statename" find this child. The
        // child's position stays at the origin.
        o.transform.parent = parent.transform;
        return o;
    }

    /// <summary>Blank placeholder art for what the Inspector assigns.</summary>
    static Texture2D Art(string name) => new Texture2D { name = name };

    /// <summary>
    /// Called for each load with the scene number, after every object not kept by DontDestroyOnLoad
    /// is gone. Fields set here come after the script's Awake but before its Start, which runs on
    /// the next frame.
    /// </summary>
    public static void Build(int scene)
    {
        // Every scene gets a camera, and Camera.main finds it by this name.
        var camera = Obj("Main Camera", new Vector3(0, y + 1, z - 10), typeof(Camera));
        switch (scene)
        {
            case 0:
                // Built first, so its Awake runs before any other script of scene 0 exists.
                Obj("playerstats", typeof(gamecontroller));
                foreach (var leader in new[] { "Modi", "Rahul", "kejri", "mamta" })
                {
                    // Each object is named exactly as the leader, so "tap Modi" clicks Modi's
                    // introclick.
                    var click = Add<introclick>(leader);
                    click.emptyProgressBar = Art("empty bar");
                    click.fullProgressBar = Art("full bar");
                }
                var totals = Add<show_score>("totals");
                totals.modiGuiText = Add<GUIText>("Modi total");
                totals.rahulGuiText = Add<GUIText>("Rahul total");
                totals.kejriGuiText = Add<GUIText>("kejri total");
                totals.mamtaGuiText = Add<GUIText>("mamta total");
                // The GUITexture is added first, so it already exists when sound_toggle wakes.
                Obj("sound", typeof(GUITexture), typeof(sound_toggle));
                Obj("sound sprite", typeof(toggle));
                Obj("instructions", typeof(insclick));
                Obj("login", typeof(loginfb));
                Obj("close", typeof(close));
                break;
            case 1:
                Obj("curent_player", typeof(GUITexture));
                var list = Add<player>("regions");
                list.modiobject = Art("Modi portrait");
                list.rahulobject = Art("Rahul portrait");
                list.kejriobject = Art("kejri portrait");
                list.mamtaobject = Art("mamta portrait");
                list.local_score = Add<GUIText>("local_score");
                list.bg_score = Add<GUIText>("bg_score");
                Obj("home", typeof(home));
                break;
            case 2:
                var briefing = Add<game>("briefing");
                briefing.stateGuiText = Add<GUIText>("state");
                briefing.seatsGuiText = Add<GUIText>("seats");
                briefing.partyGuiText = Add<GUIText>("party");
                briefing.agendaGuiText = Add<GUIText>("agenda");
                briefing.emptyProgressBar = Art("empty bar");
                briefing.fullProgressBar = Art("full bar");
                Obj("back", typeof(prev));
                break;
            case 3:
                // Tagged Player, with the Collider that the hit command passes as the trigger
                // argument.
                var runner = Obj("First Person Controller", new Vector3(0, y, z), typeof(CharacterMotor), typeof(Collider));
                runner.tag = "Player";
                // The follow script and the three generators share the camera's object with the
                // AudioSource, which their audio property returns.
                foreach (var t in new[] { typeof(SmoothFollow), typeof(AudioSource), typeof(enemygen), typeof(bubblegen), typeof(birdgen) }) camera.AddComponent(t);
                var follow = camera.GetComponent<SmoothFollow>();
                follow.target = runner.transform;
                follow.remr = 5;
                Obj("modiobject", typeof(Animator));
                foreach (var layer in new[] { "city", "road", "toplayer" }) Obj(layer, new Vector3(0, y, z), typeof(parallex));
                Child(Obj("cpanel"), "statename", typeof(TextMesh));
                // Every obstacle starts at x = -50. The first three entries get lost_count 3 and
                // the rest 6: trench_1 (index 0) gets 3, and aidmk (index 3) gets 6.
                foreach (var (name, i) in obstacles.Select((n, i) => (n, i)))
                    Obj(name, new Vector3(-50, y, z), typeof(enemy)).GetComponent<enemy>().lost_count = i < 3 ? 3 : 6;
                Obj("bubble_collect", typeof(bubble));
                Obj("bird_general", typeof(bird));
                // The Renderer lets "show rocket" and "hide rocket" set what the camera sees.
                Obj("rocket", new Vector3(10, y, z), typeof(rocket), typeof(Renderer));
                var panel = Obj("NEXT_STATE", new Vector3(-100, y, z), typeof(level_end));
                // The four texts are children of NEXT_STATE and are found as paths such as
                // NEXT_STATE/state_won.
                foreach (var text in new[] { "state_lost", "state_won", "state_comp", "state_next" }) Child(panel, text, typeof(TextMesh));
                Obj("next", typeof(nextlevel));
                Obj("replay", typeof(replay));
                Obj("home", typeof(home));
                Obj("throw", typeof(rockclick));
                Obj("share", typeof(fbshare));
                Obj("share score", typeof(sharefb));
                Obj("share state", typeof(sharefb2));
                break;
            case 4:
                Obj("instructions", typeof(intro));
                Obj("play", typeof(menu));
                Obj("regions", typeof(splash));
                // The level is set after the script woke, so it is in place by its Start.
                Add<load_level>("back").level = 0;
                break;
        }
    }
}

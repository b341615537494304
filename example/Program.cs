// The start: plays the game as the engine would. It loads scene 0, carries out the commands of
// standard input, one a line, and prints what they show. No game logic lives here.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Each later scene load calls the same builder with the new scene number.
        Runtime.Start(Scenes.Build);
        // The loop ends at the end of input or once a script calls Application.Quit. Frames
        // advance only through run commands, never by themselves.
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null) Commands.Do(line, Console.Out);
    }
}

public static class Commands
{
    /// <summary>
    /// tap NAME | button N | touch begin NAME, touch hold, touch move DY, touch end | run N | hit NAME |
    /// show NAME, hide NAME | screen | inspect NAME | set TYPE.FIELD VALUE
    /// </summary>
    public static void Do(string line, TextWriter output)
    {
        // Splitting at the first space only keeps a name with spaces whole, as in "tap First
        // Person Controller".
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        // Blank lines and lines starting with # are skipped without an echo, so a command file may
        // hold comments.
        if (words[0] == "" || words[0].StartsWith("#")) return;
        output.WriteLine($"> {line.Trim()}");
        try
        {
            // GameObject.Find gives null for an unknown name, and the next member access throws. A
            // null reference inside a script method is caught and printed by Runtime.Call instead,
            // so it does not reach this catch.
            Do(words[0], rest, output);
        }
        catch (NullReferenceException)
        {
            output.WriteLine("no such object");
        }
    }

    static void Do(string command, string rest, TextWriter output)
    {
        switch (command)
        {
            case "tap":
                // OnMouseDown goes to every script on the object, as a click would. A coroutine it
                // returns starts at once.
                GameObject.Find(rest).SendMessage("OnMouseDown");
                break;
            case "button":
                // Only the next frame's OnGUI pass sees this. There, Button calls are counted from
                // 0, the Nth returns true, and Frame resets press to -1 afterwards.
                GUI.press = int.Parse(rest);
                break;
            case "touch":
                var touch = rest.Split(' ', 2);
                // Only begin changes what a ray hits. Hold, move and end keep the object named by
                // the last begin.
                if (touch[0] == "begin") Physics.under = GameObject.Find(touch[1]);
                // End clears the touches. Any other word leaves one touch that stays in place
                // across every later frame until the next touch command. For example, "touch move
                // 2.5" reports Moved with delta (0, 2.5) on each frame run, and hold reports
                // Stationary with no delta.
                Input.touches = touch[0] == "end" ? new Touch[0] : new[]
                {
                    new Touch
                    {
                        phase = touch[0] == "begin" ? TouchPhase.Began : touch[0] == "move" ? TouchPhase.Moved : TouchPhase.Stationary,
                        deltaPosition = new Vector2(0, touch[0] == "move" ? float.Parse(touch[1], CultureInfo.InvariantCulture) : 0),
                    },
                };
                break;
            case "run":
                // Runs N frames and stops early if the game quits. A count of 0 or less runs none.
                for (int i = int.Parse(rest); i > 0 && !Application.quit; i--) Runtime.Frame();
                if (Application.quit) output.WriteLine("the game has quit");
                break;
            case "hit":
                // The runner's Collider is the OnTriggerEnter argument, as though the runner ran
                // into NAME. Without the runner (any scene but 3), the null is reported as no such
                // object.
                GameObject.Find(rest).SendMessage("OnTriggerEnter", GameObject.Find("First Person Controller").GetComponent<Collider>());
                break;
            case "show":
            case "hide":
                // Sets what the camera is taken to see. An object with no Renderer is reported as
                // no such object.
                GameObject.Find(rest).GetComponent<Renderer>().isVisible = command == "show";
                break;
            case "screen":
                output.WriteLine($"scene {Application.loadedLevel}, volume {AudioListener.volume}");
                // Only texts a script has set are listed. A TextMesh is shown under its parent, as
                // cpanel/statename.
                foreach (var t in UnityEngine.Object.FindObjectsOfType(typeof(GUIText)).Cast<GUIText>().Where(t => t.text != null)) output.WriteLine($"  text {t.name}: {t.text}");
                foreach (var t in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>().Where(t => t.text != null)) output.WriteLine($"  text {t.transform.parent?.name}/{t.name}: {t.text}");
                // GUI.drawn holds only the last frame's OnGUI pass, so a screen command before any
                // run shows no gui lines.
                foreach (var d in GUI.drawn) output.WriteLine($"  gui {d}");
                foreach (var p in AudioSource.played) output.WriteLine($"  played {p}");
                // Each sound is shown once: clearing here means the next screen lists only what
                // played since.
                AudioSource.played.Clear();
                break;
            case "inspect":
                var o = GameObject.Find(rest);
                output.WriteLine($"{o.name}: tag {o.tag}, at {o.transform.position}, rotation {o.transform.rotation}");
                // Lists every public field of each component except the Transform. Static fields
                // are listed for scripts only, so engine statics such as AudioSource.played are
                // left out.
                foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform)))
                    output.WriteLine($"  {c.GetType().Name}: " + string.Join(", ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                        .Where(f => !f.IsStatic || c is MonoBehaviour).Select(f => $"{f.Name} {Show(f.GetValue(c))}")));
                break;
            case "set":
                var target = rest.Split(' ', 2);
                var name = target[0].Split('.');
                // Takes the first live component with that type name. For example, "set
                // enemy.lost_count 4" in scene 3 changes trench_1's enemy only, since it is built
                // first.
                var script = UnityEngine.Object.FindObjectsOfType(typeof(Component)).First(c => c.GetType().Name == name[0]);
                var field = script.GetType().GetField(name[1]);
                // The text is converted to the field's type with the invariant culture, so
                // decimals take a dot: "set CharacterMotor.coll_time 1.5".
                field.SetValue(script, Convert.ChangeType(target[1], field.FieldType, CultureInfo.InvariantCulture));
                break;
            default:
                output.WriteLine("unknown command");
                break;
        }
    }

    /// <summary>
    /// Dictionaries are matched before IEnumerable because a dictionary is also enumerable and
    /// would otherwise print as raw pairs.
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o.name,
        string s => $"\"{s}\"",
        IDictionary d => string.Join(" ", d.Keys.Cast<object>().Select(k => $"{k}={d[k]}")),
        IEnumerable e => string.Join(", ", e.Cast<object>()),
        _ => value.ToString(),
    };
}

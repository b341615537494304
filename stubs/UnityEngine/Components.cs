// Stand-in for the Unity engine, not the engine itself: the built-in components and assets the game's
// scripts use, holding what the scripts set. Nothing is drawn or heard; a sound played is noted.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>isVisible is set by the host, as the camera would see it.</summary>
    public class Renderer : Component
    {
        public bool isVisible;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>What was played, for the host to show.</summary>
        public static readonly List<string> played = new List<string>();

        public AudioClip clip;

        public void Play() => played.Add($"{name}: {clip?.name ?? "(no clip)"}");

        /// <summary>Plays the clip at that point from a source of its own, which outlives the caller's object.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => played.Add($"One shot audio at {position}: {clip?.name ?? "(no clip)"}");
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }
}

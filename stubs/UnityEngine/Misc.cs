// Plain stand-in for the Unity engine: time, input, log, animator, audio, assets, saved values and
// Inspector attributes. With no screen or speaker, the animator and audio print one-line cues.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    /// <summary>
    /// Buttons and axes read by the game; the host sets them.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<string> _held = new HashSet<string>();
        static readonly HashSet<string> _down = new HashSet<string>();
        static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();

        /// <summary>
        /// A button name never set gives false here, where Unity throws for a button not set up in
        /// its Input Manager.
        /// </summary>
        public static bool GetButton(string buttonName) => _held.Contains(buttonName);

        /// <summary>
        /// True only in the frame in which the button went down.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => _down.Contains(buttonName);

        /// <summary>
        /// An axis never set gives 0, and a set value is returned at once with no smoothing, unlike
        /// Unity, which throws for an unknown axis and smooths keyboard axes.
        /// </summary>
        public static float GetAxis(string axisName) => _axes.TryGetValue(axisName, out float value) ? value : 0;

        public static void SetButton(string buttonName, bool held)
        {
            if (!held) _held.Remove(buttonName);
            else if (_held.Add(buttonName)) _down.Add(buttonName);
        }

        public static void SetAxis(string axisName, float value) => _axes[axisName] = value;

        internal static void EndFrame() => _down.Clear();

        internal static void Clear()
        {
            _held.Clear();
            _down.Clear();
            _axes.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

        public bool GetBool(string name) => _bools.TryGetValue(name, out bool value) && value;

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value) Console.WriteLine($"[animator] {gameObject.name}: {name} = {value}");
            _bools[name] = value;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    /// <summary>
    /// Clips are blank, so a play ends at once unless it loops.
    /// </summary>
    public class AudioSource : Component
    {
        bool _playing;

        public AudioClip clip;
        public bool loop;

        public bool isPlaying => _playing && loop;

        public void Play()
        {
            _playing = true;
            Console.WriteLine($"[sound] {clip?.name}" + (loop ? " (loop)" : ""));
        }

        /// <summary>
        /// volumeScale is ignored in this stub.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"[sound] {clip?.name}");

        public void Stop() => _playing = false;
    }

    public class Light : Component
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => _ints[key] = value;
        public static int GetInt(string key) => _ints.TryGetValue(key, out int value) ? value : 0;
        public static bool HasKey(string key) => _ints.ContainsKey(key);
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : PropertyAttribute
    {
        public readonly float height;
        public SpaceAttribute(float height = 8) => this.height = height;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) => this.header = header;
    }
}

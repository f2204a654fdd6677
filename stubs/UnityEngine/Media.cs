// Stand-in for Unity: Animator (parameters and the animation events that the host attaches), sounds,
// particles, trails, Camera and Sprite, written from what the project's scripts call. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Nothing here is drawn or heard, so neither a Sprite nor an AudioClip carries data.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        [NonSerialized] public readonly List<string> triggers = new List<string>();
        List<(string parameter, float time, string functionName)> events = new List<(string, float, string)>();

        public void AddEvent(string parameter, float time, string functionName)
        {
            events = new List<(string, float, string)>(events) { (parameter, time, functionName) };
        }

        /// <summary>
        /// Unity only sets a trigger for the controller's transitions. This stub adds the name to
        /// triggers and at once schedules every event added for that parameter.
        /// </summary>
        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Play(name);
        }

        public void SetBool(string name, bool value)
        {
            bool before = GetBool(name);
            bools[name] = value;
            if (value && !before) Play(name);
        }

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }

        void Play(string parameter)
        {
            foreach ((string parameter, float time, string functionName) e in events)
                if (e.parameter == parameter) Engine.Schedule(this, e.time, () => gameObject.SendMessage(e.functionName));
        }
    }

    public class AudioSource : Behaviour
    {
        public static readonly List<AudioClip> started = new List<AudioClip>();
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = clip != null;
            if (clip != null) started.Add(clip);
        }

        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public Color startColor = Color.white;

        public MainModule main { get { return new MainModule { system = this }; } }

        public struct MainModule
        {
            internal ParticleSystem system;
            public Color startColor { get { return system.startColor; } set { system.startColor = value; } }
        }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        /// <summary>
        /// The body is empty in this stub, so nothing is cleared. Unity's Clear removes all live
        /// particles.
        /// </summary>
        public void Clear() { }
    }

    public class TrailRenderer : Component
    {
        public bool emitting;
    }
}

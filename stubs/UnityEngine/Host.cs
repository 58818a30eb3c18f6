// A plain stand-in for the engine, the host's part only (not an engine API): it registers the scenes,
// runs frames and presses the mouse, as the editor's build and the player would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        internal static int pendingLevel = -1;
        internal static double time;
        static int pressNext = -1;

        // Build order gives the scene's index; build makes its objects.
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        // The button reads as pressed during the next frame.
        public static void Press(int button) => pressNext = button;

        // Each frame of 1/60 s: a pending scene load, Start and Update, triggers, then due destroys.
        public static void Run(int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                // Each frame advances time by exactly 1/60 s, unlike Unity, where deltaTime is the
                // measured length of the last frame.
                Time.deltaTime = 1f / 60;
                time += Time.deltaTime;
                Input.pressed = pressNext;
                pressNext = -1;
                if (pendingLevel >= 0)
                {
                    Load();
                }
                foreach (var behaviour in objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()))
                {
                    if (behaviour.gameObject.activeInHierarchy && behaviour.enabled)
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            Call(behaviour, "Start");
                        }
                        Call(behaviour, "Update");
                    }
                }
                Triggers();
                foreach (var due in destroys.Where(d => d.due <= time).ToArray())
                {
                    destroys.Remove(due);
                    due.obj.destroyed = true;
                    objects.Remove(due.obj as GameObject);
                }
            }
        }

        static void Load()
        {
            objects.ForEach(g => g.destroyed = true);
            objects.Clear();
            destroys.Clear();
            touching.Clear();
            Application.loadedLevel = pendingLevel;
            pendingLevel = -1;
            scenes[Application.loadedLevel].build();
        }

        // When two active colliders begin to overlap, each side hears of the other.
        static void Triggers()
        {
            // Any two enabled colliders on active objects get OnTriggerEnter2D when their boxes
            // begin to overlap, unlike Unity, which sends trigger messages only when a Rigidbody2D
            // is involved and a collider is a trigger. Nothing is sent when they part.
            var colliders = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if (!Overlap(colliders[i].transform, colliders[j].transform))
                    {
                        touching.Remove(pair);
                    }
                    else if (touching.Add(pair))
                    {
                        colliders[i].gameObject.SendMessage("OnTriggerEnter2D", colliders[j]);
                        colliders[j].gameObject.SendMessage("OnTriggerEnter2D", colliders[i]);
                    }
                }
            }
        }

        static bool Overlap(Transform a, Transform b)
        {
            return Math.Abs(a.position.x - b.position.x) < (Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)) / 2
                && Math.Abs(a.position.y - b.position.y) < (Math.Abs(a.localScale.y) + Math.Abs(b.localScale.y)) / 2;
        }

        internal static void Call(MonoBehaviour behaviour, string method, object value = null)
        {
            var m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(behaviour, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

// A plain stand-in for the Unity engine, not Unity: time, keys, scenes and the frame loop.
// Engine is the host side: the tests and the example call it, src/ never does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum KeyCode { Space, LeftShift, UpArrow, DownArrow, LeftArrow, RightArrow, W, A, S, D }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        // Host side: holds these keys from the next frame on and releases the others.
        public static void Hold(params KeyCode[] keys)
        {
            pressed = new HashSet<KeyCode>(keys.Except(held));
            held = new HashSet<KeyCode>(keys);
        }

        internal static void EndFrame() => pressed.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Engine
    {
        // What builds each scene, by name; the active scene's name.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, double at)> doomed = new List<(GameObject, double)>();
        // Game time, kept in double so that waits do not slip a frame as it grows; Time.time reads it.
        internal static double clock;
        internal static string next;
        private static readonly List<Routine> routines = new List<Routine>();
        private static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        private static int frame;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        // A template: it runs nothing until Instantiate puts a copy into the scene.
        public static GameObject Prefab(string name, string tag = "Untagged") => new GameObject(name, tag, false);

        // Removes every object at once and builds the named scene.
        public static void Load(string name)
        {
            objects.ForEach(o => o.live = false);
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            touching.Clear();
            scene = name;
            next = null;
            if (scenes.TryGetValue(name, out var build)) build();
        }

        public static void Frame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            Time.time = (float)clock;
            var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                if (script.Call("Start") is IEnumerator body) Run(script, body);
            }
            scripts.ForEach(s => s.Call("Update"));
            foreach (var routine in routines.ToList())
            {
                if (routine.owner.gameObject.live && routine.frame < frame && clock >= routine.resumeAt) Step(routine);
            }
            Touch();
            foreach (var (obj, at) in doomed.ToList())
            {
                if (clock >= at) Remove(obj);
            }
            doomed.RemoveAll(d => !d.obj.live);
            routines.RemoveAll(r => !r.owner.gameObject.live);
            Input.EndFrame();
            if (next != null) Load(next);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        private static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.resumeAt = clock + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0.0f);
            routine.frame = frame;
        }

        // Calls OnTriggerEnter2D on both sides of each pair of circles that have just begun to overlap.
        private static void Touch()
        {
            var now = new HashSet<(GameObject, GameObject)>();
            var bodies = objects.Where(o => o.GetComponent<CircleCollider2D>() != null).ToList();
            for (int i = 0; i < bodies.Count; i++)
            {
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    GameObject a = bodies[i], b = bodies[j];
                    CircleCollider2D ca = a.GetComponent<CircleCollider2D>(), cb = b.GetComponent<CircleCollider2D>();
                    var gap = a.transform.position - b.transform.position;
                    if (gap.x * gap.x + gap.y * gap.y >= (ca.radius + cb.radius) * (ca.radius + cb.radius)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    a.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("OnTriggerEnter2D", cb));
                    b.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("OnTriggerEnter2D", ca));
                }
            }
            touching = now;
        }

        private static void Remove(GameObject obj)
        {
            if (!obj.live) return;
            obj.live = false;
            objects.Remove(obj);
            foreach (var child in objects.Where(o => o.transform.parent?.gameObject == obj).ToList()) Remove(child);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}

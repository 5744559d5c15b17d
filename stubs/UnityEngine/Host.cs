// Stand-in for the Unity engine: the player loop that the host and the tests call, with game time, keys and levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public static List<GameObject> scene = new List<GameObject>();

        public static Action<int> levels;

        public static bool quit;

        internal static int frame, next = -1;

        internal static string key;

        static List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();

        public static void Load(int level) {
            scene.Clear();
            coroutines.Clear();
            next = -1;
            Console.WriteLine("Level " + level + " loaded");
            var output = Console.Out;
            Console.SetOut(TextWriter.Null);
            levels(level);
            Console.SetOut(output);
        }
        public static void Frame(string pressed) {
            frame++;
            key = pressed;
            var scripts = scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var script in scripts)
            {
                if (!script.begun && script.gameObject.activeSelf)
                {
                    script.begun = true;
                    // Unity sends no Main message; this stub calls a public Main just before
                    // Start.
                    script.Send("Main", null);
                    script.Send("Start", null);
                }
            }
            Send(scripts, "Update");
            foreach (var coroutine in coroutines.ToList())
            {
                bool active = coroutine.owner.gameObject.activeSelf;
                if (!active || coroutine.frame <= frame)
                {
                    coroutines.Remove(coroutine);
                    if (active)
                    {
                        Resume(coroutine.owner, coroutine.routine);
                    }
                }
            }
            Send(scripts, "OnGUI");
            GUI.shown = GUI.drawn;
            GUI.drawn = null;
            if (next >= 0)
            {
                Load(next);
            }
        }
        public static void Trigger(GameObject target, string message, Collider other) {
            if (target.activeSelf)
            {
                foreach (var script in target.GetComponents<MonoBehaviour>())
                {
                    script.Send(message, other);
                }
            }
        }
        internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                coroutines.Add((owner, routine, frame + (wait == null ? 1 : wait.frames)));
            }
        }
        static void Send(List<MonoBehaviour> scripts, string message) {
            foreach (var script in scripts)
            {
                if (script.begun && script.gameObject.activeSelf)
                {
                    script.Send(message, null);
                }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one sixtieth here; in Unity it is the measured length of the last frame.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public static class Input
    {
        public static bool GetKeyDown(string name) {
            return name == Host.key;
        }
    }

    public class WaitForSeconds
    {
        internal int frames;

        public WaitForSeconds(float seconds) {
            // Rounded to whole frames at the fixed deltaTime, where Unity compares elapsed scaled
            // time.
            frames = (int)Math.Round(seconds / Time.deltaTime);
        }
    }

    public static class Application
    {
        public static void Quit() {
            // Only prints and sets Host.quit, where Unity closes the player.
            Console.WriteLine("The game quits.");
            Host.quit = true;
        }
        public static void LoadLevel(int index) {
            Host.next = index;
        }
    }
}

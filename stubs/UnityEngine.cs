// Stands in for Unity's engine (UnityEngine): objects, components, coroutines, a clock that moves
// only when the host lets time pass, and resources loaded from the build's output. It is not
// Unity; it holds only what AiueoScript.cs calls and what its host needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Transform parent;
    }

    public class GameObject : Object
    {
        // The objects of the scene now loaded, in the order they were made.
        internal static readonly List<GameObject> live = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public Transform transform { get; }

        public static GameObject Find(string name)
        {
            return live.Find(found => found.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks at this object first, then at its children (the objects whose transform has this
        /// one's as parent), depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < live.Count; i++)
            {
                if (live[i].transform.parent == transform)
                {
                    found = live[i].GetComponentInChildren<T>();
                }
            }
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator steps;
            public double resumeAt;
        }

        private static readonly List<Routine> routines = new List<Routine>();
        private static double clock;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Runs the IEnumerator method of that name, public or not, up to its first yield. A
        /// yielded WaitForSeconds resumes it once that much time has passed on the clock.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Routine routine = new Routine { owner = this, name = methodName, steps = (IEnumerator)method.Invoke(this, null) };
            routines.Add(routine);
            Resume(routine);
        }

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(routine => routine.owner == this && routine.name == methodName);
        }

        private static void Resume(Routine routine)
        {
            if (routine.steps.MoveNext())
            {
                routine.resumeAt = clock + ((WaitForSeconds)routine.steps.Current).seconds;
            }
            else
            {
                routines.Remove(routine);
            }
        }

        /// <summary>
        /// Moves the clock on by the given seconds, resuming each coroutine whose wait ends on the
        /// way, earliest first.
        /// </summary>
        internal static void Pass(double seconds)
        {
            double end = clock + seconds;
            while (true)
            {
                Routine next = null;
                foreach (Routine routine in routines)
                {
                    if (routine.resumeAt <= end && (next == null || routine.resumeAt < next.resumeAt))
                    {
                        next = routine;
                    }
                }
                if (next == null)
                {
                    break;
                }
                clock = next.resumeAt;
                Resume(next);
            }
            clock = end;
        }

        internal static void StopAll()
        {
            routines.Clear();
        }
    }

    public static class Time
    {
        /// <summary>
        /// The host's part: lets that many seconds pass, running what waits on the clock.
        /// </summary>
        public static void Pass(double seconds)
        {
            MonoBehaviour.Pass(seconds);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// What PlayOneShot played, for the host to show; there is no sound device.
        /// </summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>
        /// A whole number from min up to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Finds the file path.* under the Resources folder of the build's output and returns it
        /// named after the file, or null where there is none.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string[] files = Directory.GetFiles(folder, Path.GetFileName(path) + ".*");
            if (files.Length == 0)
            {
                return null;
            }
            return new T { name = Path.GetFileNameWithoutExtension(files[0]) };
        }
    }
}

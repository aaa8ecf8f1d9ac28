// A plain stand-in for the Unity engine, not the engine: only the members the scripts call, plus
// what the host needs to click, type and read back. Nothing is rendered and no sound is made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour : Object
    {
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

        public override string ToString() => $"({x}, {y}, {z})";
    }

    /// <summary>
    /// Nothing here rotates, so local space is world space and Translate adds to the position.
    /// </summary>
    public class Transform
    {
        public Vector3 position;

        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    public class Camera : Object
    {
        public bool enabled = true;
        public Transform transform = new Transform();
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// There is no sound device: Play records the clip in played, so the host can show it.
    /// </summary>
    public class AudioSource : Object
    {
        public AudioClip clip;
        public List<AudioClip> played = new List<AudioClip>();

        public void Play()
        {
            if (clip != null)
            {
                played.Add(clip);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        /// <summary>
        /// A random int from min up to max, max excluded.
        /// </summary>
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
    }
}

namespace UnityEngine.UI
{
    public class Button : Object
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) => listeners.Add(call);

            /// <summary>
            /// A click: calls every listener in the order they were added.
            /// </summary>
            public void Invoke()
            {
                foreach (var call in listeners)
                {
                    call();
                }
            }
        }
    }

    public class Image : Object
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
    }

    public static class SceneManager
    {
        /// <summary>
        /// The scene LoadScene asked for; the host carries the load out after the frame.
        /// </summary>
        public static string requested;

        public static void LoadScene(string sceneName) => requested = sceneName;
    }
}

// A stand-in for the Unity engine: the player loop, time, input and the small helpers the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // The host calls RunFrame once a frame with the frame's length
    public static class PlayerLoop
    {
        internal static readonly List<Object> destroyed = new List<Object>();

        public static void RunFrame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;

            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                // Only Start and Update are sent to scripts here. Unity also calls Awake,
                // OnEnable, FixedUpdate and LateUpdate.
                behaviour.Call("Start");
            }

            // No gravity and no collision solving: contacts are what the host reports
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>().Where(b => b.constraints != RigidbodyConstraints2D.FreezeAll))
            {
                body.transform.Translate(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime, 0);
            }

            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    behaviour.Call("Update");
                }
            }

            SceneManager.objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            SceneManager.LoadPending();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        // The device's tilt, set by the host
        public static Vector3 acceleration;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    // Kept in memory for the run
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            // When min is above max this gives min for every value. Unity's Clamp gives min only
            // for values below min, and max for any other value above max.
            return Math.Max(min, Math.Min(max, value));
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00})");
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

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }
}

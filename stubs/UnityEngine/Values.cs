// Stands in for the Unity engine: vectors, time, input, stored preferences and the other statics.
using System.Globalization;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float d = Distance(current, target);
            if (d <= maxDistanceDelta) return target;
            float k = maxDistanceDelta / d;
            return new(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k);
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Identity is the all-zero default here, unlike Unity, where it is (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity => default;
    }

    public static class Random
    {
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (maxInclusive - minInclusive) * System.Random.Shared.Next(0x1000001) / 0x1000000f;
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Dictionary<string, float> axes = new();
        /// <summary>
        /// An axis that was never set gives 0 in this stub, unlike Unity, which raises an error for
        /// an axis not defined in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    // Keeps its keys in a file, so they last from one run to the next; the host may set another path.
    public static class PlayerPrefs
    {
        public static string path = Path.Combine(Path.GetTempPath(), "PlayerPrefs.json");

        static Dictionary<string, string> Read() =>
            File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new();

        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static string GetString(string key) => Read().GetValueOrDefault(key, "");
        public static float GetFloat(string key) => float.TryParse(GetString(key), CultureInfo.InvariantCulture, out var f) ? f : 0;
        public static void SetFloat(string key, float value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetString(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllText(path, JsonSerializer.Serialize(prefs));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Application
    {
        public static void Quit() => Host.quitting = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.loading = sceneName;
    }
}

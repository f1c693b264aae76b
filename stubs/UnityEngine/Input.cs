// Stand-in for the Unity engine: not Unity's code. Keys, quitting and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { A, D, E, P, Q, W, Space, Escape }

    public static class Input
    {
        /// <summary>True during the one frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Host.down.Contains(key);
    }

    public static class Application
    {
        /// <summary>Ends the host's loop.</summary>
        public static void Quit() => Host.QuitRequested = true;
    }

    /// <summary>Kept in memory, written to the file Host.PrefsPath names by Save and read from it on first use.</summary>
    public static class PlayerPrefs
    {
        internal static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "player.prefs";
        internal static Dictionary<string, object> values;

        static Dictionary<string, object> Values => values ??= Read();

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            if (!File.Exists(path)) return read;
            foreach (var parts in File.ReadAllLines(path).Select(line => line.Split('\t')).Where(parts => parts.Length == 3))
                read[parts[0]] = parts[1] == "int"
                    ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture)
                    : float.Parse(parts[2], CultureInfo.InvariantCulture);
            return read;
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        /// <summary>0 when the key is missing or holds a float.</summary>
        public static int GetInt(string key) => Values.TryGetValue(key, out var value) && value is int i ? i : 0;

        /// <summary>0 when the key is missing or holds an int.</summary>
        public static float GetFloat(string key) => Values.TryGetValue(key, out var value) && value is float f ? f : 0f;

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void Save() => File.WriteAllLines(path, Values.Select(kv =>
            $"{kv.Key}\t{(kv.Value is int ? "int" : "float")}\t{Convert.ToString(kv.Value, CultureInfo.InvariantCulture)}"));
    }
}

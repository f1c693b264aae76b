// The start: does the Unity player's part. Loads the splash scene, then reads commands, one a line:
//   press KEY | click OBJECT METHOD | wait SECONDS | show | quit
// Options: --seed N (fixes Random), --prefs FILE (the PlayerPrefs file).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
                if (args[i] == "--prefs") Host.PrefsPath = args[i + 1];
            }
            Scenes.Register();
            Host.LoadScene(Scenes.Splash);
            string line;
            while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
            {
                var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
                if (words.Count == 0) continue;
                if (words[0] == "quit") break;
                if (words[0] == "press" && words.Count == 2 && Enum.TryParse<KeyCode>(words[1], out var key)) Host.Press(key);
                else if (words[0] == "click" && words.Count == 3) Click(words[1], words[2]);
                else if (words[0] == "wait" && words.Count == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Host.Run(seconds);
                else if (words[0] == "show") Show();
                else Console.WriteLine($"can't do: {line}");
            }
        }

        /// <summary>Calls the public method of that name on a script of the named object, as a button wired to it does.</summary>
        static void Click(string objectName, string methodName)
        {
            var target = GameObject.Find(objectName);
            var script = target?.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(methodName, Type.EmptyTypes) != null);
            if (script == null)
            {
                Console.WriteLine(target == null ? $"no object {objectName}" : $"no method {methodName} on {objectName}");
                return;
            }
            try
            {
                script.GetType().GetMethod(methodName, Type.EmptyTypes).Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"{objectName}.{methodName}: {e.InnerException.Message}");
            }
        }

        /// <summary>What the player would see: shown images, texts and sprites (not under a CanvasGroup of alpha 0),
        /// the player's and the camera's positions, the level music and its clip, and the objects made, by sprite.</summary>
        static void Show()
        {
            foreach (var go in Host.Objects.Where(Visible))
            {
                if (go.GetComponent<Image>() is Image image && image.enabled) Console.WriteLine($"image {go.name}");
                if (go.GetComponent<Text>() is Text text && text.enabled) Console.WriteLine($"text {go.name}: {text.text.Replace("\r\n", " / ")}");
                if (go.GetComponent<SpriteRenderer>() is SpriteRenderer renderer && renderer.enabled && !go.name.EndsWith("(Clone)"))
                {
                    var c = renderer.color;
                    Console.WriteLine($"sprite {go.name}: {SpriteName(go)}{(c == Color.white ? "" : $" colour ({c.r:0.00}, {c.g:0.00}, {c.b:0.00}, {c.a:0.00})")}");
                }
            }
            var player = GameObject.Find("player");
            if (player != null) Console.WriteLine($"player at {player.transform.position}");
            var camera = GameObject.Find("Main Camera");
            if (camera != null) Console.WriteLine($"camera at {camera.transform.position}");
            var music = GameObject.Find("Canvas")?.GetComponent<UIManager>().GUANQIABGM;
            if (music != null) Console.WriteLine($"level music {music.clip?.name ?? "none"} {(music.isPlaying ? "playing" : "off")}");
            var made = Host.Objects.Where(go => go.name.EndsWith("(Clone)")).GroupBy(go => $"{go.name} [{SpriteName(go)}]").Select(g => $"{g.Key} x{g.Count()}");
            Console.WriteLine($"objects: {string.Join(", ", made)}");
        }

        static string SpriteName(GameObject go) => go.GetComponent<SpriteRenderer>()?.sprite?.name ?? "none";

        public static bool Visible(GameObject go)
        {
            for (var t = go.transform; t != null; t = t.parent)
                if (t.GetComponent<CanvasGroup>() is CanvasGroup group && group.alpha == 0) return false;
            return true;
        }
    }
}

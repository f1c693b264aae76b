using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the example joins it: each test with its own PlayerPrefs file and a fixed seed.</summary>
static class Play
{
    /// <summary>Loads a scene through the example's scene building; save writes what a save file already holds.</summary>
    public static void Load(string scene = "Scene1", Action save = null, int seed = 7)
    {
        Host.PrefsPath = Path.Combine(Path.GetTempPath(), $"game-test-{Guid.NewGuid():N}.prefs");
        save?.Invoke();
        PlayerPrefs.Save();
        UnityEngine.Random.InitState(seed);
        Time.timeScale = 1;
        Host.QuitRequested = false;
        Scenes.Register();
        Host.LoadScene(scene);
        Host.Frame();
    }

    public static UIManager Menu => GameObject.Find("Canvas").GetComponent<UIManager>();
    public static Player Runner => GameObject.Find("player").GetComponent<Player>();
    public static UnderManager Level => GameObject.Find("UnderManager").GetComponent<UnderManager>();
    public static Vector3 PlayerAt => GameObject.Find("player").transform.position;
    public static bool MusicPlays => Menu.GUANQIABGM.isPlaying;

    /// <summary>Shown as the example's show prints it: the Image or Text on, not under a CanvasGroup of alpha 0.</summary>
    public static bool Shown(string name)
    {
        var go = GameObject.Find(name);
        return Program.Visible(go) && (go.GetComponent<Image>()?.enabled == true || go.GetComponent<Text>()?.enabled == true);
    }

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    public static Color Tint(string name) => GameObject.Find(name).GetComponent<Image>().color;

    /// <summary>Reads PlayerPrefs back from the file, so what follows sees only what was saved.</summary>
    public static void Reread() => Host.PrefsPath = Host.PrefsPath;

    /// <summary>StartGame on the menu, then the Start button.</summary>
    public static void StartRun()
    {
        Menu.StartGame();
        Runner.StartButton();
        Host.Frame();
    }

    /// <summary>A prefab of the level instantiated at lane x, that far above the player.</summary>
    public static GameObject Spawn(Func<UnderManager, GameObject> prefab, float x, float above) =>
        UnityEngine.Object.Instantiate(prefab(Level), new Vector3(x, PlayerAt.y + above, 0), new Quaternion(0, 0, 0, 1));

    /// <summary>Runs frames until done holds, for at most that many seconds; says whether it held.</summary>
    public static bool Until(Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += Host.FrameSeconds) Host.Frame();
        return done();
    }

    public static bool Gone(GameObject go) => !Host.Objects.Contains(go);

    public static int Count(string name) => Host.Objects.Count(go => go.name == name);
}

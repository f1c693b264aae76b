/*
 * Checks how a run lays out the level: platform rows per lane, backdrop pieces, enemies placed
 * ahead of the player, the three-lane layout of mode two, and enemy HP far up the climb. Each test
 * loads Scene1 through Play.Load with a fresh prefs file and a fixed seed, starts a run, advances
 * simulated time with Host.Run, and then inspects Host.Objects by clone name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Instantiated copies carry the "(Clone)" suffix, so this matches only pieces the run made,
    /// not the prefab-named originals.
    /// </summary>
    static IEnumerable<GameObject> Made(string name) => Host.Objects.Where(go => go.name == name + "(Clone)");

    [Fact]
    public void A_run_lays_platform_rows_every_0_8_with_backdrop_pieces_and_enemies_ahead()
    {
        Load();
        StartRun();
        Host.Run(2f);
        // The x of lanes 1 to 4 in the four-lane mode; each underN piece must sit on lanes[N-1].
        var lanes = new[] { -1.5f, -0.5f, 0.5f, 1.5f };
        for (int lane = 0; lane < 4; lane++)
        {
            // The y > -100 filter leaves out pieces parked far below the level, so only placed
            // rows are compared, sorted bottom to top.
            var rows = Made("under" + (lane + 1)).Where(u => u.transform.position.y > -100).Select(u => u.transform.position).OrderBy(p => p.y).ToList();
            Assert.All(rows, p => Assert.Equal(lanes[lane], p.x));
            // Zip pairs each row with the next one, so every gap must be 0.8 to three decimals,
            // for example rows at 1.6 and 2.4.
            Assert.All(rows.Zip(rows.Skip(1)), pair => Assert.Equal(0.8f, pair.Second.y - pair.First.y, 3));
            Assert.True(rows.Last().y > PlayerAt.y + 9);
        }
        // With the road setting at its first-launch value of 0, under1 pieces get zero width; the
        // settings test expects 0.5 once it is on.
        Assert.All(Made("under1"), u => Assert.Equal(0f, u.transform.localScale.x));
        Assert.NotEmpty(Made("background"));
        Assert.Contains(Host.Objects, go => go.name.StartsWith("enemy") && go.transform.position.y > PlayerAt.y + 10);
    }

    [Fact]
    public void Mode_two_lays_three_lanes()
    {
        // A mode-one best of 2001 is over the 2000 that mode two needs.
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 2001));
        Menu.ModeC2();
        StartRun();
        Host.Run(1f);
        // Last() takes the newest piece of each row kind; three lanes sit at -1.5, 0 and 1.5.
        Assert.Equal(new[] { -1.5f, 0f, 1.5f }, new[] { 1, 2, 3 }.Select(i => Made("under" + i).Last().transform.position.x));
        Assert.Empty(Made("under4"));
        Assert.Equal(0f, PlayerAt.x);
    }

    [Fact]
    public void Past_1000_enemies_keep_coming_with_bonus_HP()
    {
        // With this seed the enemy cursor lands on exactly 1000. The player's collider is off, so nothing
        // ends the run on the way up.
        Load(seed: 6);
        StartRun();
        GameObject.Find("player").GetComponent<BoxCollider2D>().enabled = false;
        // At the climb rate of 4 units a second, 255 s gives about 1020, inside the asserted 1015
        // to 1025.
        Host.Run(255f);
        Assert.InRange(PlayerAt.y, 1015f, 1025f);
        var ahead = Host.Objects.Where(go => go.name.StartsWith("enemy") && go.transform.position.y > PlayerAt.y + 8).ToList();
        Assert.NotEmpty(ahead);
        var baseHP = new Dictionary<string, float> { ["enemy1"] = 300, ["enemy2"] = 101, ["enemy3"] = 501, ["enemy4"] = 810, ["enemy5"] = 601 };
        foreach (var enemy in ahead)
        {
            var kind = enemy.name.Replace("(Clone)", "");
            // Each kind has its own enemy component, so the ?? chain takes the one present; Enemy5
            // comes last without ?. and throws if none matched.
            var hp = enemy.GetComponent<Enemy1>()?.HP ?? enemy.GetComponent<Enemy2>()?.HP ?? enemy.GetComponent<Enemy3>()?.HP
                ?? enemy.GetComponent<Enemy4>()?.HP ?? enemy.GetComponent<Enemy5>().HP;
            // Bonus HP is half the height above 900; for example an enemy2 at y 1030 must have 101
            // + 65 = 166.
            Assert.Equal(baseHP[kind] + (enemy.transform.position.y - 900) / 2, hp);
        }
    }
}

/*
 * Plays runs from the menu onward: starting, lane changes, enemy HP and coin drops, beams and
 * enemy shots, the shield, coins flying to the counter, death, scoring, restart, back to the menu,
 * camera and backdrop, the time keys and quitting. Enemies and shots are placed with Play.Spawn
 * relative to the player's position, and Until steps single frames, so each timing is checked as
 * an upper bound in simulated seconds. Runs start through StartRun unless a test needs its own
 * steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RunTests
{
    /// <summary>
    /// The shield is up while the DUN sprite renderer is enabled.
    /// </summary>
    static bool ShieldUp => GameObject.Find("DUN").GetComponent<SpriteRenderer>().enabled;
    /// <summary>
    /// The player's Bullet protime, which the shield test shows dropping with the shield up and
    /// rising after it breaks.
    /// </summary>
    static float FireEvery => GameObject.Find("player").GetComponent<Bullet>().protime;

    /// <summary>Spawns an Enemy4 in the player's lane and plays until it is shot down.</summary>
    static void RaiseShield()
    {
        // Placed 7.9 above in the player's lane, where bullets reach it; an enemy4 that dies
        // raises the shield, as the enemy theory asserts.
        Spawn(u => u.enemy4, PlayerAt.x, 7.9f);
        Assert.True(Until(() => ShieldUp, 5f));
    }

    [Fact]
    public void Starting_a_run_hides_the_menu_climbs_plays_the_music_and_uses_a_charge()
    {
        Load(save: () =>
        {
            // Wearing JUESE2 with 3 charges; starting the run must leave 2.
            PlayerPrefs.SetInt("JUESEWAIGUAN", 2);
            PlayerPrefs.SetInt("JUESE2", 3);
        });
        Menu.StartGame();
        Runner.StartButton();
        Host.Run(1f);
        Assert.False(Shown("MOSHI"));
        Assert.False(Shown("Start"));
        // One second at 4 units a second puts the player near y 4.
        Assert.InRange(PlayerAt.y, 3.9f, 4.1f);
        Assert.True(MusicPlays);
        Assert.Contains("难度：1", Text("GoldNumberText"));
        Assert.Equal(2, PlayerPrefs.GetInt("JUESE2"));
    }

    [Fact]
    public void Keys_and_buttons_switch_lanes()
    {
        Load();
        StartRun();
        Host.Press(KeyCode.D);
        Host.Run(0.3f);
        // The player starts at 0.5 in four-lane mode, so D moves to 1.5 and LBON moves back to
        // 0.5.
        Assert.Equal(1.5f, PlayerAt.x);
        Runner.LBON();
        Host.Run(0.3f);
        Assert.Equal(0.5f, PlayerAt.x);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void Pressing_at_the_edge_keeps_the_lane(int mode)
    {
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 2001));
        if (mode == 2) Menu.ModeC2();
        StartRun();
        // Three presses right and five left are more than the lanes allow, so both modes stop at
        // 1.5 and -1.5.
        for (int i = 0; i < 3; i++)
        {
            Host.Press(KeyCode.D);
            Host.Run(0.3f);
        }
        Assert.Equal(1.5f, PlayerAt.x);
        for (int i = 0; i < 5; i++)
        {
            Host.Press(KeyCode.A);
            Host.Run(0.3f);
        }
        Assert.Equal(-1.5f, PlayerAt.x);
    }

    [Fact]
    public void Bullets_take_the_attack_off_an_enemy_until_it_dies_and_pays()
    {
        Load();
        StartRun();
        var enemy = Spawn(u => u.enemy2, PlayerAt.x, 5f);
        Host.Frame();
        Assert.Equal(101f, enemy.GetComponent<Enemy2>().HP);
        // An enemy2 at 101 HP falls to 1 within half a second and dies on the next hit; it drops
        // one coin, which the counter shows after a second.
        Assert.True(Until(() => enemy.GetComponent<Enemy2>().HP == 1f, 0.5f));
        Assert.True(Until(() => Gone(enemy), 0.5f));
        Assert.Equal(1, Count("gold(Clone)"));
        Host.Run(1f);
        Assert.Equal("      1\r\n\r\n难度：1", Text("GoldNumberText"));
    }

    [Theory]
    [InlineData("enemy1", 300f, 2, true)]
    [InlineData("enemy2", 101f, 1, false)]
    [InlineData("enemy4", 810f, 10, false)]
    [InlineData("enemy5", 601f, 2, true)]
    public void Each_enemy_has_its_HP_and_drops_its_coins(string kind, float hp, int coins, bool shoots)
    {
        Load();
        StartRun();
        // Reflection reads the UnderManager public field named by kind, so the InlineData names
        // must match field names.
        var enemy = Spawn(u => (GameObject)typeof(UnderManager).GetField(kind).GetValue(u), PlayerAt.x, 7.9f);
        Host.Frame();
        Assert.Equal(hp, enemy.GetComponent<Enemy1>()?.HP ?? enemy.GetComponent<Enemy2>()?.HP ?? enemy.GetComponent<Enemy4>()?.HP ?? enemy.GetComponent<Enemy5>().HP);
        Assert.True(Until(() => Gone(enemy), 5f));
        Assert.Equal(coins, Count("gold(Clone)"));
        // Whether exactly one Ebullet2 was fired before the enemy died.
        Assert.Equal(shoots, Count("Ebullet2(Clone)") == 1);
        // Only enemy4 raises the shield when it dies.
        Assert.Equal(kind == "enemy4", ShieldUp);
    }

    [Fact]
    public void Enemy3_climbs_and_fires_beams()
    {
        Load();
        StartRun();
        var enemy = Spawn(u => u.enemy3, -1.5f, 6f);
        Host.Frame();
        var start = enemy.transform.position.y;
        // The first beam comes within 2.1 s, by which time the enemy has climbed more than 2
        // units; three more follow within another 2.1 s.
        Assert.True(Until(() => Count("Ebullet1(Clone)") == 1, 2.1f));
        Assert.Equal(501f, enemy.GetComponent<Enemy3>().HP);
        Assert.True(enemy.transform.position.y > start + 2);
        Assert.True(Until(() => Count("Ebullet1(Clone)") == 4, 2.1f));
    }

    [Fact]
    public void Enemy6_never_dies_pays_coins_per_hit_and_fires_on_a_timer()
    {
        // Mode three is unlocked by a mode-two best over 2000, the same rule mode two follows for
        // mode one.
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN2", 2001));
        Menu.ModeC3();
        StartRun();
        var enemy = Spawn(u => u.enemy6, PlayerAt.x, 5f);
        // The enemy6 drops coins while it is being hit and fires beams on its own timer, yet it is
        // still there after the extra second.
        Assert.True(Until(() => Count("gold(Clone)") > 0, 1f));
        Assert.True(Until(() => Count("Ebullet1(Clone)") > 0, 1.5f));
        Host.Run(1f);
        Assert.False(Gone(enemy));
        Assert.StartsWith("      1", Text("GoldNumberText"));
    }

    [Fact]
    public void A_beam_blinks_sounds_fires_with_a_shake_and_kills_the_player_it_touches()
    {
        Load();
        StartRun();
        var beam = Spawn(u => u.enemy3.GetComponent<Enemy3>().Ebullet1, PlayerAt.x, 8f);
        var look = beam.GetComponent<SpriteRenderer>();
        var camera = GameObject.Find("Main Camera").GetComponent<Canera>();
        // The beam changes its sprite at about 0.6 s and again by 1.1 s; its sound starts between
        // 2.8 s and 2.84 s, after which it fires.
        Host.Run(0.6f);
        Assert.Equal("moren2", look.sprite.name);
        Host.Run(0.5f);
        Assert.Equal("moren1", look.sprite.name);
        Host.Run(1.7f);
        Assert.False(beam.GetComponent<EnemyB3>().A.isPlaying);
        Host.Run(0.04f);
        Assert.True(beam.GetComponent<EnemyB3>().A.isPlaying);
        Assert.True(Until(() => camera.HUANGDONG, 0.3f));
        Assert.Equal("morenbao1", look.sprite.name);
        // Once fired, the beam stretches to a y scale of 80, shakes the camera, kills the player,
        // and the shake and then the beam end within the bounds below.
        Assert.Equal(80f, beam.transform.localScale.y);
        Host.Frame();
        Assert.True(Shown("Die"));
        Assert.True(Until(() => !camera.HUANGDONG, 0.35f));
        Assert.True(Until(() => Gone(beam), 0.25f));
    }

    [Fact]
    public void An_enemy_shot_falls_onto_the_player_and_kills()
    {
        Load();
        StartRun();
        var shot = Spawn(u => u.enemy1.GetComponent<Enemy1>().Ebullet2, PlayerAt.x, 3f);
        var from = shot.transform.position.y;
        Host.Run(0.1f);
        // The shot falls 0.5 in 0.1 s, a rate of 5 units a second, from 3 above, so it reaches the
        // player within the next 0.5 s.
        Assert.Equal(from - 0.5f, shot.transform.position.y, 3);
        Assert.True(Until(() => Shown("Die"), 0.5f));
        Assert.True(Gone(shot));
    }

    [Fact]
    public void The_shield_speeds_up_fire_takes_enemy_shots_and_breaks_on_one_enemy()
    {
        Load();
        StartRun();
        // The fire interval is 0.15 without the shield, 0.1 with it, and 0.2 after it breaks.
        Assert.Equal(0.15f, FireEvery);
        RaiseShield();
        Assert.Equal(0.1f, FireEvery);
        var shot = Spawn(u => u.enemy1.GetComponent<Enemy1>().Ebullet2, PlayerAt.x, 3f);
        Assert.True(Until(() => Gone(shot), 1f));
        Assert.True(ShieldUp);
        // An enemy 0.5 above reaches the player within 0.1 s; the shield breaks instead of the
        // player dying.
        var enemy = Spawn(u => u.enemy2, PlayerAt.x, 0.5f);
        Host.Run(0.1f);
        Assert.False(ShieldUp);
        Assert.Equal(0.2f, FireEvery);
        Assert.False(Shown("Die"));
    }

    [Fact]
    public void Coins_fly_to_the_counter_ring_and_go()
    {
        Load();
        StartRun();
        var enemy = Spawn(u => u.enemy2, PlayerAt.x, 5f);
        Assert.True(Until(() => Gone(enemy), 1f));
        // Single requires that the enemy2 drops exactly one coin.
        var coin = Host.Objects.Single(go => go.name == "gold(Clone)");
        var x = coin.transform.position.x;
        Host.Run(0.22f);
        // The coin moves left toward the counter, plays its sound, and is removed within three
        // seconds.
        Assert.True(coin.transform.position.x < x);
        Assert.True(coin.GetComponent<GoldManager>().A.isPlaying);
        Assert.True(Until(() => Gone(coin), 3f));
    }

    /// <summary>Plays seconds of a run, then drops an enemy shot onto the player.</summary>
    static void DieAfter(float seconds)
    {
        Host.Run(seconds);
        // A shot 0.5 above reaches the player within 0.2 s, which the assertion below requires.
        Spawn(u => u.enemy1.GetComponent<Enemy1>().Ebullet2, PlayerAt.x, 0.5f);
        Assert.True(Until(() => Shown("Die"), 0.2f));
    }

    [Fact]
    public void Death_shows_the_score_banks_the_gold_and_stops_the_run()
    {
        Load(save: () => PlayerPrefs.SetFloat("gold", 40));
        StartRun();
        Spawn(u => u.enemy2, PlayerAt.x, 5f);
        DieAfter(3f);
        // After 3 s the score is 15, the same as in the next test without a kill; the gold line
        // counts only the one coin.
        Assert.Equal("分数：15", Text("FENSHU"));
        Assert.Equal("金币+1", Text("ZENGJIAJINBI"));
        Assert.True(Shown("FENSHU") && Shown("ZENGJIAJINBI") && Shown("FANHUI") && Shown("CHONGLAI"));
        Assert.False(MusicPlays);
        var y = PlayerAt.y;
        Host.Run(0.5f);
        // The run has stopped: the player does not climb after death.
        Assert.Equal(y, PlayerAt.y);
        Reread();
        // The coin was banked: 40 + 1 saved as gold, and the score saved as the mode-one best.
        Assert.Equal(41f, PlayerPrefs.GetFloat("gold"));
        Assert.Equal(15, PlayerPrefs.GetInt("ZUIGAOFEN1"));
    }

    [Fact]
    public void A_better_score_becomes_the_best_shown_on_the_menu()
    {
        // A best of 5 is beaten by 15; the second, one-second run scores less and leaves 15 saved.
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 5));
        StartRun();
        DieAfter(3f);
        Host.Frame();
        Assert.Equal("最高分：15", Text("FEN"));
        Level.FANHUIZHUYE();
        Host.Run(0.1f);
        StartRun();
        DieAfter(1f);
        Reread();
        Assert.Equal(15, PlayerPrefs.GetInt("ZUIGAOFEN1"));
    }

    [Fact]
    public void Restart_reloads_straight_into_the_chosen_mode()
    {
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 2001));
        Menu.ModeC2();
        StartRun();
        DieAfter(1f);
        // CHONGLAI reloads straight to the Start button in the chosen mode, whose middle lane is x
        // 0.
        Level.CHONGLAI();
        Host.Run(0.1f);
        Assert.False(Shown("MOSHI"));
        Assert.True(Shown("Start"));
        Assert.False(Shown("Die"));
        Runner.StartButton();
        Host.Run(0.5f);
        Assert.Equal(0f, PlayerAt.x);
        Assert.True(PlayerAt.y > 1.5f);
    }

    [Fact]
    public void Back_to_the_menu_reloads_it_in_mode_one()
    {
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 2001));
        Menu.ModeC2();
        StartRun();
        DieAfter(1f);
        // FANHUIZHUYE reloads the menu with the player back at y 0, and saves mode 1 and a
        // CHONGLAI flag of 0.
        Level.FANHUIZHUYE();
        Host.Run(0.1f);
        Assert.True(Shown("MOSHI"));
        Assert.Equal(0f, PlayerAt.y);
        Reread();
        Assert.Equal(1f, PlayerPrefs.GetFloat("MOSHI"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("CHONGLAI"));
    }

    [Fact]
    public void The_camera_keeps_above_the_player_and_the_backdrop_follows_it()
    {
        // Background 5 gives the scene backdrop the AB5 sprite with a yellow tint.
        Load(save: () => PlayerPrefs.SetInt("BEIJINGWAIGUAN", 5));
        var backdrop = GameObject.Find("BEIJINGBU");
        Assert.Equal("AB5", backdrop.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(Color.yellow, backdrop.GetComponent<SpriteRenderer>().color);
        StartRun();
        Host.Run(1f);
        var camera = GameObject.Find("Main Camera").transform.position;
        // The camera stays centered 4 above the player; the backdrop follows its y, compared to
        // whole units.
        Assert.Equal(PlayerAt.y + 4, camera.y, 3);
        Assert.Equal(0f, camera.x);
        Assert.Equal(camera.y, backdrop.transform.position.y, 0);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(8)]
    public void Backdrop_pieces_take_a_random_size_drift_up_and_wear_the_background(int background)
    {
        Load(save: () => PlayerPrefs.SetInt("BEIJINGWAIGUAN", background));
        StartRun();
        Host.Frame();
        var pieces = Host.Objects.Where(go => go.name == "background(Clone)").ToList();
        var ys = pieces.Select(p => p.transform.position.y).ToList();
        Host.Run(1f);
        // Each backdrop piece takes a random width between 0.1 and 0.3 and never moves down.
        Assert.All(pieces, p => Assert.InRange(p.transform.localScale.x, 0.1f, 0.3f));
        Assert.All(pieces.Zip(ys), p => Assert.True(p.First.transform.position.y >= p.Second));
        // Background 8 uses the B81 to B89 sprites at alpha 0.3; background 1 uses B1, fully
        // opaque.
        Assert.All(pieces, p => Assert.Matches(background == 8 ? "^B8[1-9]$" : "^B1$", p.GetComponent<SpriteRenderer>().sprite.name));
        Assert.All(pieces, p => Assert.Equal(background == 8 ? 0.3f : 1f, p.GetComponent<SpriteRenderer>().color.a));
    }

    [Fact]
    public void Q_pauses_W_restores_and_E_speeds_up_time()
    {
        Load();
        StartRun();
        // Q stops the climb; W brings back 4 units a second; E raises it to 6, one and a half
        // times as fast.
        Host.Press(KeyCode.Q);
        Host.Frame();
        var y = PlayerAt.y;
        Host.Run(1f);
        Assert.Equal(y, PlayerAt.y);
        Host.Press(KeyCode.W);
        Host.Frame();
        y = PlayerAt.y;
        Host.Run(1f);
        Assert.Equal(y + 4, PlayerAt.y, 3);
        Host.Press(KeyCode.E);
        Host.Frame();
        y = PlayerAt.y;
        Host.Run(1f);
        Assert.Equal(y + 6, PlayerAt.y, 3);
    }

    [Fact]
    public void Escape_ends_the_program()
    {
        var output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        // Scripted console input: wait 5.1 s, press Escape, wait 1 s, then ask for show.
        System.Console.SetIn(new System.IO.StringReader("wait 5.1\npress Escape\nwait 1\nshow\n"));
        Host.QuitRequested = false;
        // Main reads the script with its prefs kept in a new temp file; the output must then hold
        // no "player at" text.
        Example.Program.Main(new[] { "--prefs", System.IO.Path.GetTempFileName() });
        // Restores standard output so later writes do not go into the StringWriter.
        System.Console.SetOut(new System.IO.StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.True(Host.QuitRequested);
        Assert.DoesNotContain("player at", output.ToString());
    }
}

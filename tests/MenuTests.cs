/*
 * Drives the main menu by calling UIManager button methods directly and checks the texts, tints
 * and visibility that follow, along with what reaches PlayerPrefs. Host.Frame runs one frame so
 * per-frame redraws refresh texts before they are read. Reread reloads PlayerPrefs from the file,
 * so assertions after it see only what was saved, not values held in memory. Covers the splash,
 * first-launch defaults, mode choice and locks, settings and instructions panels, the upgrade
 * panel, the gift, draws, cosmetics and the rewarded-ad prompts.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void Splash_fades_the_logo_after_two_seconds_and_loads_Scene1_after_five()
    {
        Load(Example.Scenes.Splash);
        // At 1.9 s the logo is still fully opaque; one more second puts it past the two-second
        // fade start and near alpha 0.
        Host.Run(1.9f);
        var logo = GameObject.Find("LOGO").GetComponent<SpriteRenderer>();
        Assert.Equal(1f, logo.color.a);
        Host.Run(1f);
        Assert.True(logo.color.a < 0.1f);
        // At 4.9 s Scene1 has not loaded yet; the extra 0.1 s crosses the five-second mark and the
        // load takes effect at the end of that frame.
        Host.Run(2f);
        Assert.Null(GameObject.Find("Canvas"));
        Host.Run(0.1f);
        Assert.NotNull(GameObject.Find("Canvas"));
        Assert.Null(GameObject.Find("LOGO"));
    }

    [Fact]
    public void First_launch_writes_the_defaults_and_shows_zero_gold()
    {
        Load();
        Assert.Equal("金币:0", Text("GoldText"));
        Assert.Equal("最高分：0", Text("FEN"));
        // Reading back from the file proves the defaults were written, not just held in memory.
        Reread();
        Assert.Equal(0f, PlayerPrefs.GetFloat("gold"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("MOSHI"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("CHONGLAI"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("DAOLU"));
        foreach (var kind in new[] { "JUESE", "GUAIWU", "BEIJING", "BGM" })
        {
            // Slot 1 of each kind starts at -1, the value the cosmetics list labels permanent, and
            // slot 9 at 0, not owned.
            Assert.Equal(-1, PlayerPrefs.GetInt(kind + "1"));
            Assert.Equal(0, PlayerPrefs.GetInt(kind + "9"));
            // BGM's worn key is BGMWAIGUAN; the other kinds use kind + "WAIGUAN".
            Assert.Equal(1, PlayerPrefs.GetInt(kind == "BGM" ? "BGMWAIGUAN" : kind + "WAIGUAN"));
        }
    }

    [Fact]
    public void Choosing_a_mode_saves_it_marks_it_and_shows_its_best_or_its_lock()
    {
        // A mode-one best of 150 is far below the 2000 that mode two needs, so mode two shows its
        // lock text.
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 150));
        Menu.ModeC2();
        Host.Frame();
        // The MODEON marker sits 200 to the right of MODE2; for MODE7 the offset is 300.
        Assert.Equal(GameObject.Find("MODE2").transform.position.x + 200, GameObject.Find("MODEON").transform.position.x);
        Assert.Equal("模式一最高分达到2000分解锁", Text("FEN"));
        // RightM moves the choice from mode two to mode three, tinting its icon black and the
        // previous one white.
        Menu.RightM();
        Host.Frame();
        Assert.Equal(Color.black, Tint("MOBIAO3"));
        Assert.Equal(Color.white, Tint("MOBIAO2"));
        Assert.Equal("模式二最高分达到2000分解锁", Text("FEN"));
        // Two more steps right come round to mode one, whose saved best of 150 now shows.
        Menu.RightM();
        Menu.RightM();
        Host.Frame();
        Assert.Equal(Color.black, Tint("MOBIAO1"));
        Assert.Equal("最高分：150", Text("FEN"));
        Menu.LeftM();
        Menu.ModeC7();
        Host.Frame();
        Assert.Equal(Color.black, Tint("MOBIAO4"));
        Assert.Equal(GameObject.Find("MODE7").transform.position.x + 300, GameObject.Find("MODEON").transform.position.x);
        Assert.Equal("未解锁", Text("FEN"));
        Reread();
        // MOSHI is stored as a float, so it is read with GetFloat.
        Assert.Equal(7f, PlayerPrefs.GetFloat("MOSHI"));
    }

    /// <summary>
    /// The bounds show that the unlock needs a best strictly over 2000: exactly 2000 stays locked.
    /// </summary>
    [Theory]
    [InlineData(2000, true)]
    [InlineData(2001, false)]
    public void Mode_two_needs_a_mode_one_best_over_2000(int best, bool locked)
    {
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", best));
        Menu.ModeC2();
        Menu.StartGame();
        Host.Frame();
        // A locked mode keeps the mode panel on screen instead of starting.
        Assert.Equal(locked, Shown("MOSHI"));
        Assert.Equal(locked ? "模式一最高分达到2000分解锁" : "最高分：0", Text("FEN"));
    }

    [Fact]
    public void Mode_four_is_chosen_but_never_starts()
    {
        Load();
        Menu.ModeC4();
        Menu.StartGame();
        Host.Frame();
        // Mode four can be picked, but StartGame leaves the mode panel up.
        Assert.True(Shown("MOSHI"));
    }

    [Fact]
    public void Settings_panel_toggles_the_road_and_the_choice_outlives_a_reload()
    {
        Load();
        Menu.SHEZHIJIEMIANKAIQI();
        Assert.True(Shown("SHEZHIJIEMIAN") && Shown("DAOLUKAIQIANNIU") && Shown("SHEZHIGUANBI"));
        Menu.DAOLUANNIU();
        // Green marks the road as on; toggling again turns it back to white and saves 0.
        Assert.Equal(Color.green, Tint("DAOLUKAIQIANNIU"));
        Menu.SHEZHIJIEMIANGUANBI();
        Assert.False(Shown("SHEZHIJIEMIAN") || Shown("DAOLUKAIQIANNIU") || Shown("SHEZHIGUANBI"));
        Reread();
        Assert.Equal(1f, PlayerPrefs.GetFloat("DAOLU"));

        // SceneL reloads the scene, so the green button afterwards comes from the saved DAOLU
        // value.
        Level.SceneL();
        Host.Run(0.1f);
        Assert.Equal(Color.green, Tint("DAOLUKAIQIANNIU"));
        StartRun();
        Host.Frame();
        // With the road on, under1 pieces are 0.5 wide instead of the 0 seen in LevelTests.
        Assert.All(Host.Objects.Where(go => go.name == "under1(Clone)"), u => Assert.Equal(0.5f, u.transform.localScale.x));
        Menu.DAOLUANNIU();
        Assert.Equal(Color.white, Tint("DAOLUKAIQIANNIU"));
        Reread();
        Assert.Equal(0f, PlayerPrefs.GetFloat("DAOLU"));
    }

    [Fact]
    public void Instructions_open_and_close()
    {
        Load();
        Menu.SHUOMINGKAIQI();
        Assert.True(Shown("SHUOMINGJIEMIAN") && Shown("SHUOMINGGUANBI"));
        Menu.SHUOMINGGUANBI();
        Assert.False(Shown("SHUOMINGJIEMIAN") || Shown("SHUOMINGGUANBI"));
    }

    [Fact]
    public void Button_sound_plays()
    {
        Load();
        Menu.JIEMIANYINXIAO();
        // AS2 is the AudioSource the button sound plays on.
        Assert.True(Menu.AS2.isPlaying);
    }

    [Fact]
    public void Upgrade_panel_levels_up_for_100_gold_spends_points_and_the_reset_gives_them_back()
    {
        Load(save: () => PlayerPrefs.SetFloat("gold", 250));
        Menu.WUQION();
        Host.Frame();
        Assert.True(new[] { "DENGJI", "SHUXING", "GONGJI", "GONGSU", "JINBI", "Chongzhitishi" }.All(Shown));
        Assert.Equal("当前金币：250", Text("JINBI"));
        // With 250 gold only two 100-gold level-ups go through, leaving LV.3 and 50 gold; the
        // third call is refused.
        Menu.SHENGJI();
        Menu.SHENGJI();
        Menu.SHENGJI();
        // TISHENG1 and TISHENG2 each spend one point on attack and attack speed, so 3 points at
        // LV.3 drop to 1.
        Menu.TISHENG1();
        Menu.TISHENG2();
        Host.Frame();
        Assert.Equal("当前等级：LV.3", Text("DENGJI"));
        Assert.Equal("当前金币：50", Text("JINBI"));
        Assert.Equal("攻击：50+(1%提升)", Text("GONGJI"));
        Assert.Equal("攻速：3秒/次+(1%提升)", Text("GONGSU"));
        Assert.Equal("可配置属性：1", Text("SHUXING"));
        // The reset returns both spent points and clears both boosts to 0%.
        Menu.CHONGZHI();
        Host.Frame();
        Assert.Equal("攻击：50+(0%提升)", Text("GONGJI"));
        Assert.Equal("攻速：3秒/次+(0%提升)", Text("GONGSU"));
        Assert.Equal("可配置属性：3", Text("SHUXING"));
        Menu.WUQIOFF();
        Host.Frame();
        Assert.False(Shown("DENGJI") || Shown("JINBI"));
    }

    [Fact]
    public void Upgrades_stop_at_LV_MAX_and_attack_stops_at_100_percent()
    {
        Load(save: () => PlayerPrefs.SetFloat("gold", 15000));
        Menu.WUQION();
        // Gold left at 100 means 149 level-ups of 100 each went through and the rest were refused
        // once LV.MAX was reached.
        for (int i = 0; i < 150; i++) Menu.SHENGJI();
        // The 101st attack press is refused at 100%, so only 100 points are spent, leaving 50.
        for (int i = 0; i < 101; i++) Menu.TISHENG1();
        Host.Frame();
        Assert.Equal("当前等级：LV.MAX", Text("DENGJI"));
        Assert.Equal("当前金币：100", Text("JINBI"));
        Assert.Equal("攻击：50+(100%提升)[满]", Text("GONGJI"));
        Assert.Equal("可配置属性：50", Text("SHUXING"));
    }

    [Fact]
    public void Gift_is_refused_before_600_seconds_and_given_after()
    {
        Load();
        Menu.WUQION();
        // Before 600 s of play time the gift is refused: no gift panel and no gold.
        Menu.LIBAOON();
        Host.Frame();
        Assert.False(Shown("LIBAO2"));
        Assert.Equal("当前金币：0", Text("JINBI"));
        Host.Run(600f);
        Menu.LIBAOON();
        Host.Frame();
        Assert.True(Shown("LIBAO2"));
        Assert.Equal("当前金币：100", Text("JINBI"));
        // Once given, the gift is not given again after closing and reopening; the gold stays at
        // 100.
        Menu.LIBAOOFF();
        Menu.LIBAOON();
        Host.Frame();
        Assert.False(Shown("LIBAO2"));
        Assert.Equal("当前金币：100", Text("JINBI"));
    }

    /// <summary>
    /// All 36 draw prize keys, kind1 to kind9 for each of the four kinds, in a fixed order.
    /// </summary>
    static readonly string[] items = new[] { "JUESE", "GUAIWU", "BEIJING", "BGM" }.SelectMany(kind => Enumerable.Range(1, 9).Select(i => kind + i)).ToArray();
    /// <summary>
    /// A snapshot of every prize count, in items order, so AssertPrizeGrew can compare by index.
    /// </summary>
    static int[] Counts() => items.Select(PlayerPrefs.GetInt).ToArray();
    static readonly string[] prizeNotice = { "HUODETISHI", "SHOUXIAANNIU", "ZHANSHI", "ZHANSHIT" };
    static readonly string[] lowGoldPrompt = { "JINBIDANG", "JINBITISHI", "JINBIBUZU", "kanguanggao", "BUKAN" };
    static readonly string[] adPrompt = { "KANGUANGGAO", "GUANGGAOWENBEN", "QUERENKAN" };
    static readonly string[] adFailed = { "GUANGGAOSHIBAI", "GUANGUANGGAOTISHI" };

    /// <summary>The item a draw added to, checked against the count its notice shows.</summary>
    static void AssertPrizeGrew(int[] before)
    {
        Assert.True(prizeNotice.All(Shown));
        // The indexed Where compares each key to its snapshot; Assert.Single then requires exactly
        // one prize to have changed.
        var grown = items.Where((item, i) => PlayerPrefs.GetInt(item) != before[i]).ToList();
        Assert.Single(grown);
        var index = System.Array.IndexOf(items, grown[0]);
        Assert.Equal("数量：" + (PlayerPrefs.GetInt(grown[0]) - before[index]), Text("ZHANSHIT"));
    }

    [Fact]
    public void A_draw_takes_300_gold_and_adds_to_a_prize()
    {
        // Exactly 300 gold is enough; the draw leaves 0 both on screen and in the saved file.
        Load(save: () => PlayerPrefs.SetFloat("gold", 300));
        var before = Counts();
        Menu.CHOUJIANG();
        Assert.Equal("金币:0", Text("GoldText"));
        Reread();
        Assert.Equal(0f, PlayerPrefs.GetFloat("gold"));
        AssertPrizeGrew(before);
        Menu.SHOUXIAANNIU();
        Assert.DoesNotContain(prizeNotice, Shown);
    }

    [Fact]
    public void A_draw_under_300_gold_prompts_and_a_permanent_prize_runs_away()
    {
        // At 299 gold the draw is refused: the low-gold prompt shows, no prize is shown, and the
        // saved gold stays 299.
        Load(save: () => PlayerPrefs.SetFloat("gold", 299));
        Menu.CHOUJIANG();
        Assert.True(lowGoldPrompt.All(Shown));
        Assert.False(Shown("ZHANSHI"));
        Reread();
        Assert.Equal(299f, PlayerPrefs.GetFloat("gold"));
        Menu.GUANBIGUANGGAOTISHI();
        Assert.DoesNotContain(lowGoldPrompt, Shown);

        // A second Load starts a new prefs file in which every prize is -1, so whichever item is
        // drawn is a permanent one.
        Load(save: () =>
        {
            PlayerPrefs.SetFloat("gold", 300);
            foreach (var item in items) PlayerPrefs.SetInt(item, -1);
        });
        Menu.CHOUJIANG();
        // A permanent prize cannot grow: the notice shows the runaway text and sprite, no count
        // changes, and the 300 gold is still spent.
        Assert.Equal("奖励偷偷跑掉了！", Text("ZHANSHIT"));
        Assert.Equal("TOUPAOLE", GameObject.Find("ZHANSHI").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Reread();
        Assert.All(items, item => Assert.Equal(-1, PlayerPrefs.GetInt(item)));
        Assert.Equal(0f, PlayerPrefs.GetFloat("gold"));
    }

    [Fact]
    public void Cosmetics_are_listed_by_tab_worn_and_used_by_the_next_run()
    {
        // Seeded charges: JUESE6 1, GUAIWU3 2, BEIJING4 1, BGM2 5; the run at the end must use one
        // of each.
        Load(save: () =>
        {
            PlayerPrefs.SetInt("JUESE6", 1);
            PlayerPrefs.SetInt("GUAIWU3", 2);
            PlayerPrefs.SetInt("BEIJING4", 1);
            PlayerPrefs.SetInt("BGM2", 5);
        });
        Menu.WAIGUANANNIU();
        Assert.True(Shown("WAIGUANLIEBIAO") || Shown("WAIGUAN1"));
        Assert.Equal(Color.green, Tint("JUESEWAIGUANANNIU"));
        // Slot texts follow the count: -1 reads permanent, 0 not owned, and a positive count shows
        // what remains.
        Assert.Equal("永久", Text("WAIGUAN1T"));
        Assert.Equal("未获得", Text("WAIGUAN2T"));
        Assert.Equal("剩余：1", Text("WAIGUAN6T"));
        Menu.WAIGUAN6();
        Menu.CHUANDAI();
        Menu.GUAIWUWAIGUANANNIU();
        Assert.Equal(Color.green, Tint("GUAIWUWAIGUAN"));
        Assert.Equal(Color.white, Tint("JUESEWAIGUANANNIU"));
        // Switching tabs swaps the slot images to that kind's sprites, G1 for slot 1 of the enemy
        // tab.
        Assert.Equal("G1", GameObject.Find("WAIGUAN1").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.Equal("剩余：2", Text("WAIGUAN3T"));
        Menu.WAIGUAN3();
        Assert.Equal(GameObject.Find("WAIGUAN3").transform.position, GameObject.Find("WAIGUANXUANZHONG").transform.position);
        Menu.CHUANDAI();
        Menu.BEIJINGWAIGUANANNIU();
        Menu.WAIGUAN4();
        Menu.CHUANDAI();
        Menu.BGMWAIGUANANNIU();
        Menu.WAIGUAN2();
        Menu.CHUANDAI();
        Reread();
        // Each CHUANDAI saved the selected slot number as the worn item of the open tab.
        Assert.Equal(new[] { 6, 3, 4, 2 }, new[] { "JUESEWAIGUAN", "GUAIWUWAIGUAN", "BEIJINGWAIGUAN", "BGMWAIGUAN" }.Select(PlayerPrefs.GetInt));
        Menu.WAIGUANGUANBIANNIU();
        Host.Run(0.1f);
        Assert.False(Shown("WAIGUAN1"));
        // After the panel closes, the scene backdrop already wears the worn background's AB4
        // sprite.
        Assert.Equal("AB4", GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite.name);

        StartRun();
        var enemy = Spawn(u => u.enemy2, -1.5f, 9f);
        Host.Run(0.3f);
        Assert.Equal("J6", GameObject.Find("player").GetComponent<SpriteRenderer>().sprite.name);
        Assert.All(Host.Objects.Where(go => go.name == "bullet(Clone)"), b => Assert.Equal("J6", b.GetComponent<SpriteRenderer>().sprite.name));
        Assert.Equal("WAIGUAN3", enemy.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("B4", Host.Objects.First(go => go.name == "background(Clone)").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("BGM2", Menu.GUANQIABGM.clip.name);
        Assert.True(MusicPlays);
        // Starting the run spent one charge from each worn item: 1 to 0, 2 to 1, 1 to 0 and 5 to
        // 4.
        Assert.Equal(new[] { 0, 1, 0, 4 }, new[] { "JUESE6", "GUAIWU3", "BEIJING4", "BGM2" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void Wearing_a_slot_not_owned_shows_the_notice_and_saves_nothing()
    {
        Load();
        Menu.WAIGUANANNIU();
        // JUESE2 is 0 after first launch, so wearing it shows the not-owned notice for about half
        // a second and saves nothing.
        Menu.WAIGUAN2();
        Menu.CHUANDAI();
        Host.Frame();
        Assert.True(Shown("WEIYONGYOU"));
        Host.Run(0.6f);
        Assert.False(Shown("WEIYONGYOU"));
        Reread();
        Assert.Equal(1, PlayerPrefs.GetInt("JUESEWAIGUAN"));
    }

    [Fact]
    public void A_worn_item_without_charges_prompts_for_an_ad_and_Space_hides_it()
    {
        // The worn BGM7 has no charges, so the ad prompt is already up right after loading.
        Load(save: () => PlayerPrefs.SetInt("BGMWAIGUAN", 7));
        Assert.True(adPrompt.All(Shown));
        Host.Press(KeyCode.Space);
        Host.Frame();
        Assert.DoesNotContain(adPrompt, Shown);
    }

    [Fact]
    public void A_rewarded_ad_plays_grants_a_prize_and_hides_the_prompts()
    {
        // The worn GUAIWU5 has no charges, so the ad prompt shows; a completed ad grants one draw
        // prize.
        Load(save: () => PlayerPrefs.SetInt("GUAIWUWAIGUAN", 5));
        var before = Counts();
        Menu.KANGUANGGAO2();
        Host.Frame();
        Assert.DoesNotContain(adPrompt, Shown);
        AssertPrizeGrew(before);

        Menu.SHOUXIAANNIU();
        // After an ad has played, closing it brings up the failure prompts, which the ADManager
        // close method hides again.
        Menu.GUANBIGUANGGAO();
        Host.Frame();
        Assert.True(adFailed.All(Shown));
        GameObject.Find("Main Camera").GetComponent<ADManager>().GUANBIGUANGGAOSHIBAITISHI();
        Assert.DoesNotContain(adFailed, Shown);
        // P brings the failure prompts back and Q hides them.
        Host.Press(KeyCode.P);
        Host.Frame();
        Assert.True(adFailed.All(Shown));
        Host.Press(KeyCode.Q);
        Host.Frame();
        Assert.DoesNotContain(adFailed, Shown);
    }

    [Fact]
    public void With_no_ad_ready_the_failure_shows_and_the_next_try_plays()
    {
        Load();
        // Before any ad has been tried, GUANBIGUANGGAO shows nothing.
        Menu.GUANBIGUANGGAO();
        Host.Frame();
        Assert.DoesNotContain(adFailed, Shown);
        var before = Counts();
        // The first try fails with the prompts and no prize; the second try plays the ad and
        // grants the prize.
        Menu.KANGUANGGAO2();
        Host.Frame();
        Assert.True(adFailed.All(Shown));
        Assert.False(Shown("ZHANSHI"));
        Menu.KANGUANGGAO2();
        Host.Frame();
        AssertPrizeGrew(before);
    }
}

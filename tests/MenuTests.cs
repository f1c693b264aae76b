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
        Host.Run(1.9f);
        var logo = GameObject.Find("LOGO").GetComponent<SpriteRenderer>();
        Assert.Equal(1f, logo.color.a);
        Host.Run(1f);
        Assert.True(logo.color.a < 0.1f);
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
        Reread();
        Assert.Equal(0f, PlayerPrefs.GetFloat("gold"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("MOSHI"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("CHONGLAI"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("DAOLU"));
        foreach (var kind in new[] { "JUESE", "GUAIWU", "BEIJING", "BGM" })
        {
            Assert.Equal(-1, PlayerPrefs.GetInt(kind + "1"));
            Assert.Equal(0, PlayerPrefs.GetInt(kind + "9"));
            Assert.Equal(1, PlayerPrefs.GetInt(kind == "BGM" ? "BGMWAIGUAN" : kind + "WAIGUAN"));
        }
    }

    [Fact]
    public void Choosing_a_mode_saves_it_marks_it_and_shows_its_best_or_its_lock()
    {
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", 150));
        Menu.ModeC2();
        Host.Frame();
        Assert.Equal(GameObject.Find("MODE2").transform.position.x + 200, GameObject.Find("MODEON").transform.position.x);
        Assert.Equal("模式一最高分达到2000分解锁", Text("FEN"));
        Menu.RightM();
        Host.Frame();
        Assert.Equal(Color.black, Tint("MOBIAO3"));
        Assert.Equal(Color.white, Tint("MOBIAO2"));
        Assert.Equal("模式二最高分达到2000分解锁", Text("FEN"));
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
        Assert.Equal(7f, PlayerPrefs.GetFloat("MOSHI"));
    }

    [Theory]
    [InlineData(2000, true)]
    [InlineData(2001, false)]
    public void Mode_two_needs_a_mode_one_best_over_2000(int best, bool locked)
    {
        Load(save: () => PlayerPrefs.SetInt("ZUIGAOFEN1", best));
        Menu.ModeC2();
        Menu.StartGame();
        Host.Frame();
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
        Assert.True(Shown("MOSHI"));
    }

    [Fact]
    public void Settings_panel_toggles_the_road_and_the_choice_outlives_a_reload()
    {
        Load();
        Menu.SHEZHIJIEMIANKAIQI();
        Assert.True(Shown("SHEZHIJIEMIAN") && Shown("DAOLUKAIQIANNIU") && Shown("SHEZHIGUANBI"));
        Menu.DAOLUANNIU();
        Assert.Equal(Color.green, Tint("DAOLUKAIQIANNIU"));
        Menu.SHEZHIJIEMIANGUANBI();
        Assert.False(Shown("SHEZHIJIEMIAN") || Shown("DAOLUKAIQIANNIU") || Shown("SHEZHIGUANBI"));
        Reread();
        Assert.Equal(1f, PlayerPrefs.GetFloat("DAOLU"));

        Level.SceneL();
        Host.Run(0.1f);
        Assert.Equal(Color.green, Tint("DAOLUKAIQIANNIU"));
        StartRun();
        Host.Frame();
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
        Menu.SHENGJI();
        Menu.SHENGJI();
        Menu.SHENGJI();
        Menu.TISHENG1();
        Menu.TISHENG2();
        Host.Frame();
        Assert.Equal("当前等级：LV.3", Text("DENGJI"));
        Assert.Equal("当前金币：50", Text("JINBI"));
        Assert.Equal("攻击：50+(1%提升)", Text("GONGJI"));
        Assert.Equal("攻速：3秒/次+(1%提升)", Text("GONGSU"));
        Assert.Equal("可配置属性：1", Text("SHUXING"));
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
        for (int i = 0; i < 150; i++) Menu.SHENGJI();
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
        Menu.LIBAOON();
        Host.Frame();
        Assert.False(Shown("LIBAO2"));
        Assert.Equal("当前金币：0", Text("JINBI"));
        Host.Run(600f);
        Menu.LIBAOON();
        Host.Frame();
        Assert.True(Shown("LIBAO2"));
        Assert.Equal("当前金币：100", Text("JINBI"));
        Menu.LIBAOOFF();
        Menu.LIBAOON();
        Host.Frame();
        Assert.False(Shown("LIBAO2"));
        Assert.Equal("当前金币：100", Text("JINBI"));
    }
}

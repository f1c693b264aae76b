using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RunTests
{
    [Fact]
    public void Starting_a_run_hides_the_menu_climbs_plays_the_music_and_uses_a_charge()
    {
        Load(save: () =>
        {
            PlayerPrefs.SetInt("JUESEWAIGUAN", 2);
            PlayerPrefs.SetInt("JUESE2", 3);
        });
        Menu.StartGame();
        Runner.StartButton();
        Host.Run(1f);
        Assert.False(Shown("MOSHI"));
        Assert.False(Shown("Start"));
        Assert.InRange(PlayerAt.y, 3.9f, 4.1f);
        Assert.True(MusicPlays);
        Assert.Contains("难度：1", Text("GoldNumberText"));
        Assert.Equal(2, PlayerPrefs.GetInt("JUESE2"));
    }
}

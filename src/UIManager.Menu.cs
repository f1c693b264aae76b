/*
 * Runs the main menu's UI each frame and handles its button callbacks. Update advances a gift
 * timer and refreshes the high-score labels for the mode saved under "MOSHI". It also shows or
 * hides the whole Canvas according to OPEN, and makes the WUQINEI panel's buttons and labels
 * follow that panel's visibility. The ModeC methods move a marker, save the chosen mode to
 * PlayerPrefs and pass it to ModeManager; StartGame reads the saved mode back and closes the menu
 * only if that mode is unlocked. Gold (GoldT) buys levels and points (UpgradePoints); TISHENG1 and
 * TISHENG2 spend the points and CHONGZHI refunds them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UIManager : MonoBehaviour {
	// Update is called once per frame
	void Update () {
        // LIBAOTIME grows by each frame's duration in seconds, so it measures time spent while
        // this component updates; LIBAOON compares it against 600.
        LIBAOTIME += Time.deltaTime;
        // StartGame sets Guan, and after that GUANGGAOPANDING runs on every frame.
        if (Guan)
        {
            print(1);
            GUANGGAOPANDING();
        }
        // Space hides all eight prompt elements at once. Each GameObject.Find must locate an
        // active object with that exact name, otherwise Find returns null and GetComponent throws.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = false;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = false;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = false;
            GameObject.Find("JINBIDANG").GetComponent<Image>().enabled = false;
            GameObject.Find("JINBITISHI").GetComponent<Image>().enabled = false;
            GameObject.Find("JINBIBUZU").GetComponent<Text>().enabled = false;
            GameObject.Find("kanguanggao").GetComponent<Image>().enabled = false;
            GameObject.Find("BUKAN").GetComponent<Image>().enabled = false;
        }
        // The saved mode is read as a float. FEN and FEN 1 always receive the same text. Mode 1
        // has no unlock condition and shows ZUIGAOFEN1.
        if (PlayerPrefs.GetFloat("MOSHI") == 1)
        {
            GameObject.Find("FEN").GetComponent<Text>().text = "最高分：" + PlayerPrefs.GetInt("ZUIGAOFEN1").ToString();
            GameObject.Find("FEN 1").GetComponent<Text>().text = "最高分：" + PlayerPrefs.GetInt("ZUIGAOFEN1").ToString();
        }

        // Mode 2 counts as unlocked only when ZUIGAOFEN1 is strictly greater than 2000. A best
        // score of exactly 2000 still shows the unlock hint instead of ZUIGAOFEN2.
        if (PlayerPrefs.GetFloat("MOSHI") == 2)
        {
            if(PlayerPrefs.GetInt("ZUIGAOFEN1")>2000)
            {
                GameObject.Find("FEN").GetComponent<Text>().text = "最高分：" + PlayerPrefs.GetInt("ZUIGAOFEN2").ToString();
                GameObject.Find("FEN 1").GetComponent<Text>().text = "最高分：" + PlayerPrefs.GetInt("ZUIGAOFEN2").ToString();
            }
            else
            {
                GameObject.Find("FEN").GetComponent<Text>().text = "模式一最高分达到2000分解锁";
                GameObject.Find("FEN 1").GetComponent<Text>().text = "模式一最高分达到2000分解锁";
            }
        }

        // Mode 3 follows the same rule, based on ZUIGAOFEN2 being strictly greater than 2000.
        if (PlayerPrefs.GetFloat("MOSHI") == 3)
        {
            if (PlayerPrefs.GetInt("ZUIGAOFEN2") > 2000)
            {
                GameObject.Find("FEN").GetComponent<Text>().text = "最高分：" + PlayerPrefs.GetInt("ZUIGAOFEN3").ToString();
                GameObject.Find("FEN 1").GetComponent<Text>().text = "最高分：" + PlayerPrefs.GetInt("ZUIGAOFEN3").ToString();
            }
            else
            {
                GameObject.Find("FEN").GetComponent<Text>().text = "模式二最高分达到2000分解锁";
                GameObject.Find("FEN 1").GetComponent<Text>().text = "模式二最高分达到2000分解锁";
            }
        }

        // This check reads the in-memory Mode field, not PlayerPrefs. Because it runs last, its
        // text replaces whatever the saved-mode branches above wrote in this frame.
        if (Mode > 3)
        {
            GameObject.Find("FEN").GetComponent<Text>().text = "未解锁";
            GameObject.Find("FEN 1").GetComponent<Text>().text = "未解锁";
        }


        // OPEN controls the whole Canvas. blocksRaycasts is switched together with alpha so that a
        // hidden canvas cannot still catch clicks on invisible buttons.
        if (OPEN==false)
        {
            GameObject.Find("Canvas").GetComponent<CanvasGroup>().alpha = 0;
            GameObject.Find("Canvas").GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
        if (OPEN==true)
        {
            GameObject.Find("Canvas").GetComponent<CanvasGroup>().alpha = 1;
            GameObject.Find("Canvas").GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
        // These labels are rebuilt every frame, so a change to GoldT or UpgradePoints from any
        // method shows up by the next frame.
        GameObject.Find("JINBI").GetComponent<Text>().text= "当前金币：" + GoldT;
        GameObject.Find("SHUXING").GetComponent<Text>().text = "可配置属性：" + UpgradePoints;
        // The enabled state of the WUQINEI image serves as the weapon panel's open flag, and
        // WUQION and WUQIOFF only flip that image. This block copies the state onto the panel's
        // five buttons (whether they can be clicked) and its six labels (whether they are
        // visible).
        if (GameObject.Find("WUQINEI").GetComponent<Image>().enabled == false)
        {
            GameObject.Find("SHENGJI").GetComponent<Image>().raycastTarget = false;
            GameObject.Find("CHONGZHI").GetComponent<Image>().raycastTarget = false;
            GameObject.Find("TISHENG1").GetComponent<Image>().raycastTarget = false;
            GameObject.Find("TISHENG2").GetComponent<Image>().raycastTarget = false;
            GameObject.Find("GUANBIWUQI").GetComponent<Image>().raycastTarget = false;

            GameObject.Find("DENGJI").GetComponent<Text>().enabled = false;
            GameObject.Find("SHUXING").GetComponent<Text>().enabled = false;
            GameObject.Find("GONGJI").GetComponent<Text>().enabled = false;
            GameObject.Find("GONGSU").GetComponent<Text>().enabled = false;
            GameObject.Find("JINBI").GetComponent<Text>().enabled = false;
            GameObject.Find("Chongzhitishi").GetComponent<Text>().enabled = false;
        }
        if (GameObject.Find("WUQINEI").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("SHENGJI").GetComponent<Image>().raycastTarget = true;
            GameObject.Find("CHONGZHI").GetComponent<Image>().raycastTarget = true;
            GameObject.Find("TISHENG1").GetComponent<Image>().raycastTarget = true;
            GameObject.Find("TISHENG2").GetComponent<Image>().raycastTarget = true;
            GameObject.Find("GUANBIWUQI").GetComponent<Image>().raycastTarget = true;

            GameObject.Find("DENGJI").GetComponent<Text>().enabled = true;
            GameObject.Find("SHUXING").GetComponent<Text>().enabled = true;
            GameObject.Find("GONGJI").GetComponent<Text>().enabled = true;
            GameObject.Find("GONGSU").GetComponent<Text>().enabled = true;
            GameObject.Find("JINBI").GetComponent<Text>().enabled = true;
            GameObject.Find("Chongzhitishi").GetComponent<Text>().enabled = true;
        }

        // While WGOPEN is true, WEIYONGYOU is shown at local position (0, -450, 0) and WGOFF is
        // scheduled by name for 0.5 s later. A new Invoke is queued on each frame in which WGOPEN
        // is still true.
        if (WGOPEN == true)
        {
            GameObject.Find("WEIYONGYOU").GetComponent<Text>().enabled = true;
            GameObject.Find("WEIYONGYOU").GetComponent<Transform>().localPosition = new Vector3(0, -450, 0);
            Invoke("WGOFF",0.5f);
        }



    }

    //进入游戏
    public void StartGame()
    {
        // Guan is set before any unlock check, so the per-frame GUANGGAOPANDING call starts even
        // when the chosen mode turns out to be locked.
        Guan = true;
        // When Mode is already 4 or higher, the saved mode is not reread and nothing else happens.
        // For modes 1 to 3, the unlock rules match the texts Update shows; a locked mode leaves
        // the menu open.
        if(Mode<4)
        {
            Mode = PlayerPrefs.GetFloat("MOSHI");
            if (Mode == 1)
            {
                print("Mode==1");
                // This sets OPEN on the UIManager attached to the Canvas object. Update on that
                // component then hides the Canvas and stops its raycasts from the next frame on.
                GameObject.Find("Canvas").GetComponent<UIManager>().OPEN = false;
                GameObject.Find("FANHUIZHUYE").GetComponent<Image>().enabled = true;
            }
            if (Mode == 2)
            {
                print("Mode==2");
                if (PlayerPrefs.GetInt("ZUIGAOFEN1") > 2000)
                {
                    GameObject.Find("Canvas").GetComponent<UIManager>().OPEN = false;
                    GameObject.Find("FANHUIZHUYE").GetComponent<Image>().enabled = true;
                }
            }
            if (Mode == 3)
            {
                print("Mode==3");
                if (PlayerPrefs.GetInt("ZUIGAOFEN2") > 2000)
                {
                    GameObject.Find("Canvas").GetComponent<UIManager>().OPEN = false;
                    GameObject.Find("FANHUIZHUYE").GetComponent<Image>().enabled = true;
                }
            }
        }
    }

    public void ModeC1()
    {
        // The MODEON marker is placed 200 world units to the right of the MODE1 button, keeping
        // that button's y and z. For example, MODE1 at x = 100 puts the marker at x = 300.
        GameObject.Find("MODEON").GetComponent<Transform>().position =new Vector3(GameObject.Find("MODE1").GetComponent<Transform>().position.x+200,
            GameObject.Find("MODE1").GetComponent<Transform>().position.y, GameObject.Find("MODE1").GetComponent<Transform>().position.z);
        Mode = 1;
        PlayerPrefs.SetFloat("MOSHI", 1);
        // PlayerPrefs.Save writes the choice to storage right away, so StartGame and Update read
        // MOSHI as 1 even after a restart.
        PlayerPrefs.Save();
        // ModeManager's Mode receives the same value that was saved, so both components stay in
        // agreement.
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 1;
    }
    public void ModeC2()
    {
        // Same as ModeC1, but the marker follows MODE2 and the value saved is 2.
        GameObject.Find("MODEON").GetComponent<Transform>().position = new Vector3(GameObject.Find("MODE2").GetComponent<Transform>().position.x + 200,
            GameObject.Find("MODE2").GetComponent<Transform>().position.y, GameObject.Find("MODE2").GetComponent<Transform>().position.z);
        Mode = 2;
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 2;
        PlayerPrefs.SetFloat("MOSHI", 2);
        PlayerPrefs.Save();
    }
    public void ModeC3()
    {
        // Same steps again, with MODE3 and the value 3.
        GameObject.Find("MODEON").GetComponent<Transform>().position = new Vector3(GameObject.Find("MODE3").GetComponent<Transform>().position.x + 200,
             GameObject.Find("MODE3").GetComponent<Transform>().position.y, GameObject.Find("MODE3").GetComponent<Transform>().position.z);
        Mode = 3;
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 3;
        PlayerPrefs.SetFloat("MOSHI", 3);
        PlayerPrefs.Save();
    }
    public void ModeC4()
    {
        // Modes 4 to 7 place the marker 300 units to the right of their button instead of 200.
        // Apart from that, each saves its number the same way.
        GameObject.Find("MODEON").GetComponent<Transform>().position = new Vector3(GameObject.Find("MODE4").GetComponent<Transform>().position.x + 300,
    GameObject.Find("MODE4").GetComponent<Transform>().position.y, GameObject.Find("MODE4").GetComponent<Transform>().position.z);
        Mode = 4;
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 4;
        PlayerPrefs.SetFloat("MOSHI", 4);
        PlayerPrefs.Save();
    }
    public void ModeC5()
    {
        GameObject.Find("MODEON").GetComponent<Transform>().position = new Vector3(GameObject.Find("MODE5").GetComponent<Transform>().position.x + 300,
    GameObject.Find("MODE5").GetComponent<Transform>().position.y, GameObject.Find("MODE5").GetComponent<Transform>().position.z);
        Mode = 5;
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 5;
        PlayerPrefs.SetFloat("MOSHI", 5);
        PlayerPrefs.Save();
    }
    public void ModeC6()
    {
        GameObject.Find("MODEON").GetComponent<Transform>().position = new Vector3(GameObject.Find("MODE6").GetComponent<Transform>().position.x + 300,
    GameObject.Find("MODE6").GetComponent<Transform>().position.y, GameObject.Find("MODE6").GetComponent<Transform>().position.z);
        Mode = 6;
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 6;
        PlayerPrefs.SetFloat("MOSHI", 6);
        PlayerPrefs.Save();
    }
    public void ModeC7()
    {
        GameObject.Find("MODEON").GetComponent<Transform>().position = new Vector3(GameObject.Find("MODE7").GetComponent<Transform>().position.x + 300,
    GameObject.Find("MODE7").GetComponent<Transform>().position.y, GameObject.Find("MODE7").GetComponent<Transform>().position.z);
        Mode = 7;
        GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 7;
        PlayerPrefs.SetFloat("MOSHI", 7);
        PlayerPrefs.Save();
    }
    public void ModeOFF()
    {
        // Only the MOSHINEI image is hidden; the mode buttons themselves are not touched here.
        GameObject.Find("MOSHINEI").GetComponent<Image>().enabled = false;
    }

    public void WUQION()
    {
        GameObject.Find("WUQINEI").GetComponent<Image>().enabled = true;
    }

    public void WUQIOFF()
    {
        GameObject.Find("WUQINEI").GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Each level costs 100 coins and gives one attribute point in UpgradePoints. The level stops at
    /// 150. For example, 250 coins at LV.149 becomes 150 coins at LV.150, and the label shows LV.MAX.
    /// </summary>
    public void SHENGJI()
    {
        // Gold is checked first, so a player at LV.150 who has fewer than 100 coins gets the gold
        // message rather than the max-level one.
        if(GoldT>=100)
        {
            if (UpgradeLevel < 149)
            {
                UpgradeLevel++;
                GoldT -= 100;
                UpgradePoints++;
                GameObject.Find("DENGJI").GetComponent<Text>().text = "当前等级：LV." + UpgradeLevel;
            }
            else if (UpgradeLevel == 149)
            {
                UpgradeLevel++;
                GoldT -= 100;
                UpgradePoints++;
                GameObject.Find("DENGJI").GetComponent<Text>().text = "当前等级：LV.MAX" ;
            }
            // This check runs after the upgrade branches, so the call that raises 149 to 150 also
            // prints here. Once the level is 150, neither branch runs and no gold is taken.
            if (UpgradeLevel == 150)
            {
                print("已满级");
            }

        }
        else
        {
            print("金币不足");
        }
    }
    public void CHONGZHI()
    {
        // Every point spent in TISHENG1 and TISHENG2 is refunded one for one. For example, TIS1 =
        // 30, TIS2 = 20 and UpgradePoints = 5 give UpgradePoints = 55, and both bonuses are
        // zeroed.
        UpgradePoints += TIS1 + TIS2;
        TIS1 = 0;
        TIS2 = 0;
        // The labels are rebuilt with the cleared values; this also removes any [满] suffix that
        // was added at the cap.
        GameObject.Find("GONGJI").GetComponent<Text>().text = "攻击：50" + "+(" + TIS1 + "%提升)";
        GameObject.Find("GONGSU").GetComponent<Text>().text = "攻速：3秒/次+(" + TIS2 + "%提升)";
    }
    public void TISHENG1()
    {
        // Each point raises TIS1 by one, shown as one percent, up to 100. The cap check below runs
        // even when no point could be spent, so the label keeps its suffix on repeated clicks.
        if(UpgradePoints>0&&TIS1!=100)
        {
            TIS1++;
            UpgradePoints--;
            GameObject.Find("GONGJI").GetComponent<Text>().text = "攻击：50" + "+(" + TIS1 + "%提升)";
        }
        if (TIS1 == 100)
        {
            GameObject.Find("GONGJI").GetComponent<Text>().text = "攻击：50" + "+(" + TIS1 + "%提升)" + "[满]";
        }
    }

    public void TISHENG2()
    {
        // Same scheme as TISHENG1, but TIS2 stops at 200 instead of 100.
        if (UpgradePoints > 0 && TIS2 != 200)
        {
            TIS2++;
            UpgradePoints--;
            GameObject.Find("GONGSU").GetComponent<Text>().text = "攻速：3秒/次+(" + TIS2 + "%提升)" ;
        }
        if (TIS2 == 200)
        {
            GameObject.Find("GONGSU").GetComponent<Text>().text = "攻速：3秒/次+(" + TIS2 + "%提升)" + "[满]";
        }
    }
    
    public void LIBAOON()
    {
        // The gift can be claimed only after LIBAOTIME reaches 600 seconds. A claim shows LIBAO2,
        // adds 100 gold and resets the timer to zero, so the next claim needs another full 600
        // seconds.
        if(LIBAOTIME>=600)
        {
            GameObject.Find("LIBAO2").GetComponent<Image>().enabled = true;
            GoldT += 100;
            LIBAOTIME = 0;
        }
        else
        {
            print("礼包时间未到");
        }
    }

    public void LIBAOOFF()
    {
        // Only the LIBAO2 image is hidden; the gold and the timer are left as they are.
        GameObject.Find("LIBAO2").GetComponent<Image>().enabled = false;
    }

    public void WAIGUANANNIU()
    {
        // The appearance panel is opened through its CanvasGroup, so it becomes both visible and
        // clickable. The character tab is highlighted green, the other three tabs are set to
        // white, and the list is then refreshed.
        GameObject.Find("WAIGUANNEI").GetComponent<CanvasGroup>().alpha = 1;
        GameObject.Find("WAIGUANNEI").GetComponent<CanvasGroup>().blocksRaycasts = true;
        GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color = Color.green;
        GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color = Color.white;
        WAIGUANLIEBIAOGENGXIN();
    }
    public void WAIGUANGUANBIANNIU()
    {
        GameObject.Find("WAIGUANNEI").GetComponent<CanvasGroup>().alpha = 0;
        GameObject.Find("WAIGUANNEI").GetComponent<CanvasGroup>().blocksRaycasts = false;
        // Closing the panel also reloads Scene1. In the default single mode this destroys the
        // objects of the current scene and rebuilds them, unless they are marked to persist.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene1");
    }
    public void JUESEWAIGUANANNIU()
    {
        // Each of the four tab handlers shows WAIGUANLIEBIAO and turns exactly its own tab green
        // and the other three white. Only after the colors are set does it call
        // WAIGUANLIEBIAOGENGXIN.
        GameObject.Find("WAIGUANLIEBIAO").GetComponent<Image>().enabled = true;
        GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color = Color.green;
        GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color = Color.white;
        WAIGUANLIEBIAOGENGXIN();
    }

    public void GUAIWUWAIGUANANNIU()
    {
        // Monster tab: same steps, with GUAIWUWAIGUAN green.
        GameObject.Find("WAIGUANLIEBIAO").GetComponent<Image>().enabled = true;
        GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color = Color.white;
        GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color = Color.green;
        GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color = Color.white;
        WAIGUANLIEBIAOGENGXIN();
    }

    public void BEIJINGWAIGUANANNIU()
    {
        // Background tab: same steps, with BEIJINGWAIGUAN green.
        GameObject.Find("WAIGUANLIEBIAO").GetComponent<Image>().enabled = true;
        GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color = Color.white;
        GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color = Color.green;
        GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color = Color.white;
        WAIGUANLIEBIAOGENGXIN();
    }

    public void BGMWAIGUANANNIU()
    {
        // Music tab: same steps, with BGMWAIGUAN green.
        GameObject.Find("WAIGUANLIEBIAO").GetComponent<Image>().enabled = true;
        GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color = Color.white;
        GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color = Color.white;
        GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color = Color.green;
        WAIGUANLIEBIAOGENGXIN();
    }
}

/*
 * Drives a four-way mode selector, shows and hides a reward prompt, and takes one charge off each
 * currently selected cosmetic item stored in PlayerPrefs. RightM and LeftM step the shared Mode
 * field with wraparound, copy the step to the ModeManager on the object named "Mode", and persist
 * it. They then call one of four private painters, which highlight one marker and swap the MOSHI
 * sprite. Every UI lookup goes through GameObject.Find by name, so each named object must exist
 * and be active, or GetComponent is called on null and throws.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;//用于控制组件的接口
using UnityEngine.SceneManagement;// 用于场景跳转
public partial class UIManager : MonoBehaviour {
    //用来切换到mode1对应的ui
    private void MOSHIJIEMI1()
    {
        // Exactly one of the four scene markers ends up black and the rest white, so the highlight
        // never depends on what the previous mode painted.
        GameObject.Find("MOBIAO1").GetComponent<Image>().color=Color.black;
        GameObject.Find("MOBIAO2").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO3").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO4").GetComponent<Image>().color=Color.white;
        // MOBIAO1 on the right is the class's sprite field for mode 1, not the scene object that
        // shares its name.
        GameObject.Find("MOSHI").GetComponent<Image>().sprite=MOBIAO1;
    }
    //用来切换到mode2对应的ui
    private void MOSHIJIEMI2()
    {
        GameObject.Find("MOBIAO1").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO2").GetComponent<Image>().color=Color.black;
        GameObject.Find("MOBIAO3").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO4").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOSHI").GetComponent<Image>().sprite=MOBIAO2;
    }
    //用来切换到mode3对应的ui
    private void MOSHIJIEMI3()
    {
        GameObject.Find("MOBIAO1").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO2").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO3").GetComponent<Image>().color=Color.black;
        GameObject.Find("MOBIAO4").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOSHI").GetComponent<Image>().sprite=MOBIAO3;
    }
    //用来切换到mode4对应的ui
    private void MOSHIJIEMI4()
    {
        GameObject.Find("MOBIAO1").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO2").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO3").GetComponent<Image>().color=Color.white;
        GameObject.Find("MOBIAO4").GetComponent<Image>().color=Color.black;
        GameObject.Find("MOSHI").GetComponent<Image>().sprite=MOBIAO4;
    }
    //用来实现向右切换的mode
    public void RightM()
    {
        // Steps forward with wraparound: Mode 2 becomes 3, and Mode 4 goes back to 1.
        if (Mode != 4)
        {
            Mode = Mode + 1;
            // The ModeManager value is incremented rather than copied from Mode, so the two agree
            // after this line only if they were equal before; the wrap branch below assigns 1
            // directly.
            GameObject.Find("Mode").GetComponent<ModeManager>().Mode++;
            // The mode is stored as a float under "MOSHI", so anything reading it back must use
            // GetFloat. Save writes it to disk right away instead of waiting for the application
            // to quit.
            PlayerPrefs.SetFloat("MOSHI", Mode);
            PlayerPrefs.Save();
        }
        else
        {
            Mode = 1;
            GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 1;
            PlayerPrefs.SetFloat("MOSHI", 1);
            PlayerPrefs.Save();
        }
        // These checks run after Mode is updated, so the painter matches the new value. If Mode
        // was outside 1–4 on entry (say 7, which becomes 8), no branch matches and the UI is left
        // unchanged.
        if (Mode == 1)
        {
            MOSHIJIEMI1();
        }
        if (Mode == 2)
        {
            MOSHIJIEMI2();
        }
         if (Mode == 3)
        {
            MOSHIJIEMI3();
        }
        if (Mode == 4)
        {
            MOSHIJIEMI4();
        }
    }
    //用来实现向左切换的mode
    public void LeftM()
    {
        // Mirror of RightM: Mode 3 becomes 2, and Mode 1 wraps to 4, with the same
        // increment-versus-assign split for ModeManager.
        if (Mode != 1)
        {
            Mode = Mode - 1;
            GameObject.Find("Mode").GetComponent<ModeManager>().Mode--;
            PlayerPrefs.SetFloat("MOSHI", Mode);
            PlayerPrefs.Save();
        }
        else
        {
            Mode = 4;
            GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 4;
            PlayerPrefs.SetFloat("MOSHI", 4);
            PlayerPrefs.Save();
        }
        // Same painter dispatch as in RightM, chosen from the value Mode holds after the step.
        if (Mode == 1)
        {
            MOSHIJIEMI1();
        }
        if (Mode == 2)
        {
            MOSHIJIEMI2();
        }
         if (Mode == 3)
        {
            MOSHIJIEMI3();
        }
        if (Mode == 4)
        {
            MOSHIJIEMI4();
        }
    }
    /// <summary>
    /// Shows the prompt by enabling the Image or Text components rather than activating the
    /// GameObjects. The objects stay active, so GameObject.Find can still locate them when
    /// SHOUXIAANNIU hides them.
    /// </summary>
    private void HUODETISHI()
    {
        GameObject.Find("JINBIDANG").GetComponent<Image>().enabled=true;
        GameObject.Find("HUODETISHI").GetComponent<Image>().enabled=true;
        GameObject.Find("SHOUXIAANNIU").GetComponent<Image>().enabled=true;
        GameObject.Find("ZHANSHI").GetComponent<Image>().enabled=true;
        GameObject.Find("ZHANSHIT").GetComponent<Text>().enabled=true;

    }
    /// <summary>
    /// Disables the same five components that HUODETISHI enables. Each toggle is independent, so
    /// the different order here has no effect.
    /// </summary>
    public void SHOUXIAANNIU()
    {
        GameObject.Find("HUODETISHI").GetComponent<Image>().enabled=false;
        GameObject.Find("SHOUXIAANNIU").GetComponent<Image>().enabled=false;
        GameObject.Find("ZHANSHI").GetComponent<Image>().enabled=false;
        GameObject.Find("ZHANSHIT").GetComponent<Text>().enabled=false;
        GameObject.Find("JINBIDANG").GetComponent<Image>().enabled=false;
    }
    /// <summary>
    /// Handles four categories: JUESE, GUAIWU, BEIJING and BGM. For each, the selected index is
    /// read from the category's WAIGUAN key. If the index is 1–9 and the counter key (category plus
    /// index) is neither -1 nor 0, that counter drops by one. At most one counter per category
    /// changes per call. Example: JUESEWAIGUAN=3 and JUESE3=2 gives JUESE3=1, then 0 on the next
    /// call, after which it stays at 0. A missing key reads as 0, so an unset selection or counter
    /// changes nothing.
    /// </summary>
    public void KOUJIANWAIGUAN()
    {
        // A counter of -1 is skipped like 0, so a -1 value is never decremented. Nothing here
        // calls PlayerPrefs.Save, so these changes are only written to disk by a later Save or
        // when the application quits.
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==1&&PlayerPrefs.GetInt("JUESE1")!=-1&&PlayerPrefs.GetInt("JUESE1")!=0)
        {
            PlayerPrefs.SetInt("JUESE1",PlayerPrefs.GetInt("JUESE1")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==2&&PlayerPrefs.GetInt("JUESE2")!=-1&&PlayerPrefs.GetInt("JUESE2")!=0)
        {
            PlayerPrefs.SetInt("JUESE2",PlayerPrefs.GetInt("JUESE2")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==3&&PlayerPrefs.GetInt("JUESE3")!=-1&&PlayerPrefs.GetInt("JUESE3")!=0)
        {
            PlayerPrefs.SetInt("JUESE3",PlayerPrefs.GetInt("JUESE3")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==4&&PlayerPrefs.GetInt("JUESE4")!=-1&&PlayerPrefs.GetInt("JUESE4")!=0)
        {
            PlayerPrefs.SetInt("JUESE4",PlayerPrefs.GetInt("JUESE4")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==5&&PlayerPrefs.GetInt("JUESE5")!=-1&&PlayerPrefs.GetInt("JUESE5")!=0)
        {
            PlayerPrefs.SetInt("JUESE5",PlayerPrefs.GetInt("JUESE5")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==6&&PlayerPrefs.GetInt("JUESE6")!=-1&&PlayerPrefs.GetInt("JUESE6")!=0)
        {
            PlayerPrefs.SetInt("JUESE6",PlayerPrefs.GetInt("JUESE6")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==7&&PlayerPrefs.GetInt("JUESE7")!=-1&&PlayerPrefs.GetInt("JUESE7")!=0)
        {
            PlayerPrefs.SetInt("JUESE7",PlayerPrefs.GetInt("JUESE7")-1);
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==8&&PlayerPrefs.GetInt("JUESE8")!=-1&&PlayerPrefs.GetInt("JUESE8")!=0)
        {
             PlayerPrefs.SetInt("JUESE8",PlayerPrefs.GetInt("JUESE8")-1);   
        }
        if(PlayerPrefs.GetInt("JUESEWAIGUAN")==9&&PlayerPrefs.GetInt("JUESE9")!=-1&&PlayerPrefs.GetInt("JUESE9")!=0)
        {
            PlayerPrefs.SetInt("JUESE9",PlayerPrefs.GetInt("JUESE9")-1);
        }
         // Monster category: GUAIWUWAIGUAN selects which of GUAIWU1–GUAIWU9 loses one charge, with
         // the same -1 and 0 exclusions.
         if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==1&&PlayerPrefs.GetInt("GUAIWU1")!=-1&&PlayerPrefs.GetInt("GUAIWU1")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU1",PlayerPrefs.GetInt("GUAIWU1")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==2&&PlayerPrefs.GetInt("GUAIWU2")!=-1&&PlayerPrefs.GetInt("GUAIWU2")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU2",PlayerPrefs.GetInt("GUAIWU2")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==3&&PlayerPrefs.GetInt("GUAIWU3")!=-1&&PlayerPrefs.GetInt("GUAIWU3")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU3",PlayerPrefs.GetInt("GUAIWU3")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==4&&PlayerPrefs.GetInt("GUAIWU4")!=-1&&PlayerPrefs.GetInt("GUAIWU4")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU4",PlayerPrefs.GetInt("GUAIWU4")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==5&&PlayerPrefs.GetInt("GUAIWU5")!=-1&&PlayerPrefs.GetInt("GUAIWU5")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU5",PlayerPrefs.GetInt("GUAIWU5")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==6&&PlayerPrefs.GetInt("GUAIWU6")!=-1&&PlayerPrefs.GetInt("GUAIWU6")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU6",PlayerPrefs.GetInt("GUAIWU6")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==7&&PlayerPrefs.GetInt("GUAIWU7")!=-1&&PlayerPrefs.GetInt("GUAIWU7")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU7",PlayerPrefs.GetInt("GUAIWU7")-1);
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==8&&PlayerPrefs.GetInt("GUAIWU8")!=-1&&PlayerPrefs.GetInt("GUAIWU8")!=0)
        {
             PlayerPrefs.SetInt("GUAIWU8",PlayerPrefs.GetInt("GUAIWU8")-1);   
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==9&&PlayerPrefs.GetInt("GUAIWU9")!=-1&&PlayerPrefs.GetInt("GUAIWU9")!=0)
        {
            PlayerPrefs.SetInt("GUAIWU9",PlayerPrefs.GetInt("GUAIWU9")-1);
        }
         // Background category: BEIJINGWAIGUAN picks the BEIJING counter, under the same rule.
         if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==1&&PlayerPrefs.GetInt("BEIJING1")!=-1&&PlayerPrefs.GetInt("BEIJING1")!=0)
        {
            PlayerPrefs.SetInt("BEIJING1",PlayerPrefs.GetInt("BEIJING1")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==2&&PlayerPrefs.GetInt("BEIJING2")!=-1&&PlayerPrefs.GetInt("BEIJING2")!=0)
        {
            PlayerPrefs.SetInt("BEIJING2",PlayerPrefs.GetInt("BEIJING2")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==3&&PlayerPrefs.GetInt("BEIJING3")!=-1&&PlayerPrefs.GetInt("BEIJING3")!=0)
        {
            PlayerPrefs.SetInt("BEIJING3",PlayerPrefs.GetInt("BEIJING3")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==4&&PlayerPrefs.GetInt("BEIJING4")!=-1&&PlayerPrefs.GetInt("BEIJING4")!=0)
        {
            PlayerPrefs.SetInt("BEIJING4",PlayerPrefs.GetInt("BEIJING4")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==5&&PlayerPrefs.GetInt("BEIJING5")!=-1&&PlayerPrefs.GetInt("BEIJING5")!=0)
        {
            PlayerPrefs.SetInt("BEIJING5",PlayerPrefs.GetInt("BEIJING5")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==6&&PlayerPrefs.GetInt("BEIJING6")!=-1&&PlayerPrefs.GetInt("BEIJING6")!=0)
        {
            PlayerPrefs.SetInt("BEIJING6",PlayerPrefs.GetInt("BEIJING6")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==7&&PlayerPrefs.GetInt("BEIJING7")!=-1&&PlayerPrefs.GetInt("BEIJING7")!=0)
        {
            PlayerPrefs.SetInt("BEIJING7",PlayerPrefs.GetInt("BEIJING7")-1);
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==8&&PlayerPrefs.GetInt("BEIJING8")!=-1&&PlayerPrefs.GetInt("BEIJING8")!=0)
        {
             PlayerPrefs.SetInt("BEIJING8",PlayerPrefs.GetInt("BEIJING8")-1);   
        }
        if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==9&&PlayerPrefs.GetInt("BEIJING9")!=-1&&PlayerPrefs.GetInt("BEIJING9")!=0)
        {
            PlayerPrefs.SetInt("BEIJING9",PlayerPrefs.GetInt("BEIJING9")-1);
        }
         // Music category: BGMWAIGUAN picks the BGM counter. A selection of 0 or above 9 matches
         // none of the nine branches.
         if(PlayerPrefs.GetInt("BGMWAIGUAN")==1&&PlayerPrefs.GetInt("BGM1")!=-1&&PlayerPrefs.GetInt("BGM1")!=0)
        {
            PlayerPrefs.SetInt("BGM1",PlayerPrefs.GetInt("BGM1")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==2&&PlayerPrefs.GetInt("BGM2")!=-1&&PlayerPrefs.GetInt("BGM2")!=0)
        {
            PlayerPrefs.SetInt("BGM2",PlayerPrefs.GetInt("BGM2")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==3&&PlayerPrefs.GetInt("BGM3")!=-1&&PlayerPrefs.GetInt("BGM3")!=0)
        {
            PlayerPrefs.SetInt("BGM3",PlayerPrefs.GetInt("BGM3")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==4&&PlayerPrefs.GetInt("BGM4")!=-1&&PlayerPrefs.GetInt("BGM4")!=0)
        {
            PlayerPrefs.SetInt("BGM4",PlayerPrefs.GetInt("BGM4")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==5&&PlayerPrefs.GetInt("BGM5")!=-1&&PlayerPrefs.GetInt("BGM5")!=0)
        {
            PlayerPrefs.SetInt("BGM5",PlayerPrefs.GetInt("BGM5")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==6&&PlayerPrefs.GetInt("BGM6")!=-1&&PlayerPrefs.GetInt("BGM6")!=0)
        {
            PlayerPrefs.SetInt("BGM6",PlayerPrefs.GetInt("BGM6")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==7&&PlayerPrefs.GetInt("BGM7")!=-1&&PlayerPrefs.GetInt("BGM7")!=0)
        {
            PlayerPrefs.SetInt("BGM7",PlayerPrefs.GetInt("BGM7")-1);
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==8&&PlayerPrefs.GetInt("BGM8")!=-1&&PlayerPrefs.GetInt("BGM8")!=0)
        {
             PlayerPrefs.SetInt("BGM8",PlayerPrefs.GetInt("BGM8")-1);   
        }
        if(PlayerPrefs.GetInt("BGMWAIGUAN")==9&&PlayerPrefs.GetInt("BGM9")!=-1&&PlayerPrefs.GetInt("BGM9")!=0)
        {
            // Last decrement. Because each category reads its own selection key, all four
            // categories can change in a single call.
            PlayerPrefs.SetInt("BGM9",PlayerPrefs.GetInt("BGM9")-1);
        }
    }
}

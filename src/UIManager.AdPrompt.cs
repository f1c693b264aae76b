/*
 * Manages two panels, an ad prompt and a coin-shortage prompt, and passes ad requests to the
 * ADManager on the "Main Camera" object. GUANGGAOPANDING reads four PlayerPrefs selection keys and
 * turns on the ad prompt's three components when the selected item's matching flag key is 0;
 * nothing here turns that prompt off again. GUANBIGUANGGAO and KANGUANGGAO2 each call one of three
 * ADManager methods chosen at random, and KANGUANGGAO2 also sets that manager's GUANGGAO2 flag
 * first. JINBIBUZU and GUANBIGUANGGAOTISHI show and hide the same five components of the
 * coin-shortage panel. Every object is found by name with GameObject.Find on each call, so no
 * references are cached in this part of the class.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


using UnityEngine.EventSystems;

public partial class UIManager : MonoBehaviour
{

    /// <summary>
    /// Checks the current selection in each of four categories (JUESE, GUAIWU, BEIJING, BGM)
    /// against that item's flag key and shows the ad prompt if any check matches. The 36 checks are
    /// independent ifs, not else-ifs, so several can match in one call; enabling a component that
    /// is already on changes nothing, so the result is the same. The method only enables
    /// components, so a prompt shown by an earlier call stays visible even if no check matches now.
    /// </summary>
    public  void GUANGGAOPANDING()
    {

        print("判定一次");




        // This runs before any of the PlayerPrefs reads below, so anything it writes to
        // PlayerPrefs is already visible to them.
        WAIGUANLIEBIAOGENGXIN();

        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 1 && PlayerPrefs.GetInt("JUESE1") == 0)
        {
            // The Image and Text components are switched rather than the GameObjects themselves,
            // because GameObject.Find only returns active objects; deactivating one of these
            // objects would make later lookups return null. A name that is not found in the scene
            // also gives null here, and the GetComponent call then throws a
            // NullReferenceException.
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }

        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 2 && PlayerPrefs.GetInt("JUESE2") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 3 && PlayerPrefs.GetInt("JUESE3") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }

        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 4 && PlayerPrefs.GetInt("JUESE4") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 5 && PlayerPrefs.GetInt("JUESE5") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 6 && PlayerPrefs.GetInt("JUESE6") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 7 && PlayerPrefs.GetInt("JUESE7") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 8 && PlayerPrefs.GetInt("JUESE8") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 9 && PlayerPrefs.GetInt("JUESE9") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }


        // Same rule for the GUAIWU category: GUAIWUWAIGUAN selects 1 to 9, and the prompt shows
        // when the matching GUAIWU flag key is 0.
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 1 && PlayerPrefs.GetInt("GUAIWU1") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }


        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 2 && PlayerPrefs.GetInt("GUAIWU2") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 3 && PlayerPrefs.GetInt("GUAIWU3") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }

        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 4 && PlayerPrefs.GetInt("GUAIWU4") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 5 && PlayerPrefs.GetInt("GUAIWU5") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 6 && PlayerPrefs.GetInt("GUAIWU6") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 7 && PlayerPrefs.GetInt("GUAIWU7") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 8 && PlayerPrefs.GetInt("GUAIWU8") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 9 && PlayerPrefs.GetInt("GUAIWU9") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }






        // Same rule for the BEIJING category, keyed by BEIJINGWAIGUAN and the BEIJING flag keys 1
        // to 9.
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 1 && PlayerPrefs.GetInt("BEIJING1") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 2 && PlayerPrefs.GetInt("BEIJING2") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 3 && PlayerPrefs.GetInt("BEIJING3") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }

        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 4 && PlayerPrefs.GetInt("BEIJING4") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 5 && PlayerPrefs.GetInt("BEIJING5") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 6 && PlayerPrefs.GetInt("BEIJING6") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 7 && PlayerPrefs.GetInt("BEIJING7") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 8 && PlayerPrefs.GetInt("BEIJING8") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 9 && PlayerPrefs.GetInt("BEIJING9") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }




        // Same rule for the BGM category, keyed by BGMWAIGUAN and the BGM flag keys 1 to 9.
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 1 && PlayerPrefs.GetInt("BGM1") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 2 && PlayerPrefs.GetInt("BGM2") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 3 && PlayerPrefs.GetInt("BGM3") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }

        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 4 && PlayerPrefs.GetInt("BGM4") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 5 && PlayerPrefs.GetInt("BGM5") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 6 && PlayerPrefs.GetInt("BGM6") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 7 && PlayerPrefs.GetInt("BGM7") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 8 && PlayerPrefs.GetInt("BGM8") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("BGMWAIGUAN") == 9 && PlayerPrefs.GetInt("BGM9") == 0)
        {
            GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = true;
            GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = true;
        }


        // Guan is cleared whether or not any check matched. It is not reached if a failed lookup
        // above has already thrown.
        Guan = false;


    }

    /// <summary>
    /// Calls exactly one of three ADManager methods, picked with equal odds.
    /// </summary>
    public  void GUANBIGUANGGAO()
    {


        // With int arguments, Random.Range excludes the upper bound, so the result is 1, 2 or 3.
        // Storing it in a float keeps the value exact, so the == comparisons below always hit
        // exactly one branch. Widening the range to include 4 would leave some calls doing
        // nothing.
        float placement = UnityEngine.Random.Range(1, 4);

        if (placement == 1)
        {


            // The ADManager must be attached to an active object named "Main Camera"; if not, Find
            // or GetComponent yields null and the call throws.
            GameObject.Find("Main Camera").GetComponent<ADManager>().CHONGZHISHUXING();

        }
        if (placement == 2)
        {


            GameObject.Find("Main Camera").GetComponent<ADManager>().CHOUJIANG();

        }

        if (placement == 3)
        {


            GameObject.Find("Main Camera").GetComponent<ADManager>().FUHUO();

        }
    }

    /// <summary>
    /// Shows the coin-shortage panel by enabling five components. GUANBIGUANGGAOTISHI hides the
    /// same five, so the two methods should be changed together.
    /// </summary>
    void JINBIBUZU()
    {
        GameObject.Find("JINBIDANG").GetComponent<Image>().enabled = true;
        GameObject.Find("JINBITISHI").GetComponent<Image>().enabled = true;
        GameObject.Find("JINBIBUZU").GetComponent<Text>().enabled = true;
        // GameObject.Find is case-sensitive, so "kanguanggao" here is a different object from the
        // "KANGUANGGAO" prompt image in GUANGGAOPANDING.
        GameObject.Find("kanguanggao").GetComponent<Image>().enabled = true;
        GameObject.Find("BUKAN").GetComponent<Image>().enabled = true;
    }

    /// <summary>
    /// Hides the coin-shortage panel shown by JINBIBUZU, turning off the same five components in
    /// the same order. The GameObjects stay active, so JINBIBUZU can still find them later.
    /// </summary>
    public void GUANBIGUANGGAOTISHI()
    {

        GameObject.Find("JINBIDANG").GetComponent<Image>().enabled = false;
        GameObject.Find("JINBITISHI").GetComponent<Image>().enabled = false;
        GameObject.Find("JINBIBUZU").GetComponent<Text>().enabled = false;
        GameObject.Find("kanguanggao").GetComponent<Image>().enabled = false;
        GameObject.Find("BUKAN").GetComponent<Image>().enabled = false;

    }






    /// <summary>
    /// Works like GUANBIGUANGGAO: it makes the same random pick among the three ADManager methods,
    /// but first sets the ADManager's GUANGGAO2 flag.
    /// </summary>
    public void KANGUANGGAO2()
    {
        // The flag is set before the random pick, and it is set whichever branch runs, so the
        // chosen ADManager method already sees GUANGGAO2 as true. This method never resets it.
        GameObject.Find("Main Camera").GetComponent<ADManager>().GUANGGAO2 = true;
        // This gives 1, 2 or 3, as in GUANBIGUANGGAO, because the int overload excludes the upper
        // bound of 4.
        float placement = UnityEngine.Random.Range(1, 4);

        if (placement==1)
        {


            GameObject.Find("Main Camera").GetComponent<ADManager>().CHONGZHISHUXING();

        }
        if (placement==2)
        {


            GameObject.Find("Main Camera").GetComponent<ADManager>().CHOUJIANG();

        }

        if (placement == 3)
        {


            GameObject.Find("Main Camera").GetComponent<ADManager>().FUHUO();

        }



    }


      
}

/*
 * Shows and hides two panels by switching the Image components of named scene objects, and toggles
 * one saved on/off setting. The toggle's state is read from the button image's colour, and each
 * press flips that colour, the DAOLU flag and the stored PlayerPrefs value together.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public partial class UIManager : MonoBehaviour
{
    bool Guan = true;
    public bool OPEN = true;

    public void SHEZHIJIEMIANKAIQI()
    {
        // Only the Image components are turned off, so the objects stay active and GameObject.Find
        // can still find them on the next call.
        GameObject.Find("SHEZHIJIEMIAN").GetComponent<Image>().enabled = true;
        GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().enabled = true;
        GameObject.Find("SHEZHIGUANBI").GetComponent<Image>().enabled = true;
    }
    public void SHEZHIJIEMIANGUANBI()
    {
        GameObject.Find("SHEZHIJIEMIAN").GetComponent<Image>().enabled = false;
        GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().enabled = false;
        GameObject.Find("SHEZHIGUANBI").GetComponent<Image>().enabled = false;
    }

    public void DAOLUANNIU()
    {
        // Any colour other than exact green, such as the starting white, counts as off, so the
        // first press turns it on.
        if (GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().color == Color.green)
        {
            DAOLU = false;
            // Stored as 0 or 1, and Save writes it to disk at once.
            PlayerPrefs.SetFloat("DAOLU", 0);
            PlayerPrefs.Save();
            GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().color = Color.white;
        }
        else
        {
            DAOLU = true;
            PlayerPrefs.SetFloat("DAOLU", 1);
            PlayerPrefs.Save();
            GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().color = Color.green;
        }
    }

    public void JIEMIANYINXIAO()
    {
        AS2.Play();
    }
    public void SHUOMINGKAIQI()
    {
        GameObject.Find("SHUOMINGJIEMIAN").GetComponent<Image>().enabled = true;
        GameObject.Find("SHUOMINGGUANBI").GetComponent<Image>().enabled = true;
    }
    public void SHUOMINGGUANBI()
    {
        GameObject.Find("SHUOMINGJIEMIAN").GetComponent<Image>().enabled = false;
        GameObject.Find("SHUOMINGGUANBI").GetComponent<Image>().enabled = false;
    }
}

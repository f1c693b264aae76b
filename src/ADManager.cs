/*
 * Drives rewarded ads through TGSDK and toggles the UI images and text around them. Awake
 * initializes the SDK and preloads. Each of the three public request methods checks whether its
 * own scene can show an ad. If it can, the method shows the ad and points the SDK's show callbacks
 * at this component; if not, it shows a failure prompt and preloads again. All three share
 * OnAdShowSuccess and OnAdShowFailed, so the scene id does not change what happens after the ad.
 */
using UnityEngine;
using Together;
using UnityEngine.UI;

public class ADManager : MonoBehaviour
{
    public bool BOFANG, GUANGGAO2;
    void Awake()
    {
        TGSDK.Initialize("YOUR_TGSDK_APP_ID");
        // Preloading right after Initialize starts fetching so CouldShowAd can succeed by the
        // first request; Start preloads once more.
        TGSDK.PreloadAd();
    }
    void Start()
    {
        TGSDK.PreloadAd();
    }

    // Update is called once per frame
    void Update()
    {
        // P and Q show and hide the same pair of failure prompt images that BOFANGSHIBAI and
        // GUANBIGUANGGAOSHIBAITISHI toggle.
        if (Input.GetKeyDown(KeyCode.P))
        {
            GameObject.Find("GUANGGAOSHIBAI").GetComponent<Image>().enabled = true;
            GameObject.Find("GUANGUANGGAOTISHI").GetComponent<Image>().enabled = true;
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            GUANBIGUANGGAOSHIBAITISHI();
        }
    }

    public void CHONGZHISHUXING()
    {
        if (TGSDK.CouldShowAd("YOUR_RESET_SCENE_ID"))
        {
            
            TGSDK.ShowAd("YOUR_RESET_SCENE_ID");
            TGSDK.AdShowFailedCallback = OnAdShowFailed;
            TGSDK.AdShowSuccessCallback = OnAdShowSuccess;
        }
        else
        {
            // No ad is ready, so the failure prompt is shown and another preload is requested so a
            // later attempt can succeed.
            BOFANGSHIBAI();
            TGSDK.PreloadAd();
        }
    }
    public void FUHUO()
    {
        if (TGSDK.CouldShowAd("YOUR_REVIVE_SCENE_ID"))
        {
            TGSDK.ShowAd("YOUR_REVIVE_SCENE_ID");
            TGSDK.AdShowFailedCallback = OnAdShowFailed;
            TGSDK.AdShowSuccessCallback = OnAdShowSuccess;
        }
        else
        {
            BOFANGSHIBAI();
            TGSDK.PreloadAd();
        }
    }
    public void CHOUJIANG()
    {
        if (TGSDK.CouldShowAd("YOUR_DRAW_SCENE_ID"))
        {
            TGSDK.ShowAd("YOUR_DRAW_SCENE_ID");
            TGSDK.AdShowFailedCallback = OnAdShowFailed;
            TGSDK.AdShowSuccessCallback = OnAdShowSuccess;
        }
        else
        {
            BOFANGSHIBAI();
            TGSDK.PreloadAd();
        }
    }
    public void OnAdShowSuccess(string scene, string name)
    {
        // GUANGGAO2 is cleared after one use, so the UIManager reward runs once each time the flag
        // is set true.
        if (GUANGGAO2)
            {
            GameObject.Find("Canvas").GetComponent<UIManager>().GUANGGAOJIANGLI2();
            GUANGGAO2 = false;
        }
        // GameObject.Find only returns active objects, so each named element must be active in the
        // scene or GetComponent is called on null.
        GameObject.Find("KANGUANGGAO").GetComponent<Image>().enabled = false;
        GameObject.Find("GUANGGAOWENBEN").GetComponent<Text>().enabled = false;
        GameObject.Find("QUERENKAN").GetComponent<Image>().enabled = false;
       
        GameObject.Find("JINBIDANG").GetComponent<Image>().enabled = false;
        GameObject.Find("JINBITISHI").GetComponent<Image>().enabled = false;
        
        GameObject.Find("JINBIBUZU").GetComponent<Text>().enabled = false;
       

        GameObject.Find("kanguanggao").GetComponent<Image>().enabled = false;
        GameObject.Find("BUKAN").GetComponent<Image>().enabled = false;
    }

    public void BOFANGSHIBAI()
    {

        GameObject.Find("GUANGGAOSHIBAI").GetComponent<Image>().enabled = true;
        GameObject.Find("GUANGUANGGAOTISHI").GetComponent<Image>().enabled = true;
    }
   public void OnAdShowFailed(string scene, string name, string error)
    {
        GameObject.Find("GUANGGAOSHIBAI").GetComponent<Image>().enabled = true;
        GameObject.Find("GUANGUANGGAOTISHI").GetComponent<Image>().enabled = true;
    }


    public void OnAdClose(string scene, string name, bool award)
    {
        TGSDK.AdCloseCallback = OnAdClose;
    }

    public void OnAdClick(string scene, string name)
    {
        TGSDK.AdClickCallback = OnAdClick;
    }
    public void GUANBIGUANGGAOSHIBAITISHI()
    {
        GameObject.Find("GUANGGAOSHIBAI").GetComponent<Image>().enabled = false;
        GameObject.Find("GUANGUANGGAOTISHI").GetComponent<Image>().enabled = false;
    }
}

/*
 * Seeds saved player settings on first run, then restores them into the menu UI when the scene
 * starts. Awake writes a default for every missing PlayerPrefs key used here: the toggle flag,
 * gold, three score slots, the selected skin in four categories, and nine item flags per category.
 * It also loads gold into GoldT and shows it. Start reads those keys back. It colors the toggle
 * button, calls a mode-specific method, hides the death overlay, and picks the BGM clip and
 * background sprite from the saved indices. It also resets in-memory upgrade and skin-panel
 * values. Awake runs before Start, so Awake's defaults decide what a fresh install shows.
 */
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public partial class UIManager : MonoBehaviour
{
	public AudioSource AS2;//获得声音资源
	public AudioClip JIEMIAN;//界面的音乐

	public Sprite MOBIAO1;
	public Sprite MOBIAO2;
	public Sprite MOBIAO3;
	public Sprite MOBIAO4;

	public int ZUIGAOGEN1;//记录最高分 第一
	public int ZUIGAOGEN2;//记录最高分 第二
	public int ZUIGAOGEN3;//记录最高分 第三
	public int ZUIGAOGEN4;//记录最高分 第四

	/// <summary>
	/// The Inspector value is the starting gold only on the very first launch. After that, Awake
	/// overwrites it with the saved "gold" value.
	/// </summary>
	public float GoldT;//金币

	/// <summary>
	/// UpgradeLevel, UpgradePoints, TIS1 and TIS2 are set to 1, 1, 0 and 0 in Start on every scene
	/// load. None of them is saved to PlayerPrefs.
	/// </summary>
	private float UpgradeLevel;//升级面板的等级
	private float UpgradePoints;//可配置属性点
	private float TIS1;//攻击提升的点数
	private float TIS2;//攻速提升的点数
	private float LIBAOTIME;
	/// <summary>
	/// Start sets these four IDs to 1 every time. They do not follow the saved *WAIGUAN selections
	/// that Start reads for BGM and background.
	/// </summary>
	public float JUESEWAIGUANID;
	public float DIRENWAIGUANID;//控制敌人的皮肤
	public float BEIJINGWAIGUANID;//控制背景的皮肤
	public float BGMWAIGUANID;//控制BGM的音乐

	public Sprite J1;
	public Sprite J2;
	public Sprite J3;
	public Sprite J4;
	public Sprite J5;
	public Sprite J6;
	public Sprite J7;
	public Sprite J8;
	public Sprite J9;

	public Sprite G1;
	public Sprite G2;
	public Sprite G3;
	public Sprite G4;
	public Sprite G5;
	public Sprite G6;
	public Sprite G7;
	public Sprite G8;
	public Sprite G9;

	public Sprite B1;
	public Sprite B2;
	public Sprite B3;
	public Sprite B4;
	public Sprite B5;
	public Sprite B6;
	public Sprite B7;
	public Sprite B8;
	public Sprite B9;

	public Sprite M1;
	public Sprite M2;
	public Sprite M3;
	public Sprite M4;
	public Sprite M5;
	public Sprite M6;
	public Sprite M7;
	public Sprite M8;
	public Sprite M9;

	public Sprite TOUPAOLE;//完成投掷

	public AudioSource GUANQIABGM;//BGM

	public AudioClip BGM1;
	public AudioClip BGM2;
	public AudioClip BGM3;
	public AudioClip BGM4;
	public AudioClip BGM5;
	public AudioClip BGM6;
	public AudioClip BGM7;
	public AudioClip BGM8;
	public AudioClip BGM9;

	/// <summary>
	/// Start sets the flags for items 1 to 8 in all four families to true. The item 9 flags keep
	/// their Inspector or default value.
	/// </summary>
	public bool J1B;
	public bool J2B;
	public bool J3B;
	public bool J4B;
	public bool J5B;
	public bool J6B;
	public bool J7B;
	public bool J8B;
	public bool J9B;

	public bool G1B;
	public bool G2B;
	public bool G3B;
	public bool G4B;
	public bool G5B;
	public bool G6B;
	public bool G7B;
	public bool G8B;
	public bool G9B;

	public bool B1B;
	public bool B2B;
	public bool B3B;
	public bool B4B;
	public bool B5B;
	public bool B6B;
	public bool B7B;
	public bool B8B;
	public bool B9B;

	public bool M1B;
	public bool M2B;
	public bool M3B;
	public bool M4B;
	public bool M5B;
	public bool M6B;
	public bool M7B;
	public bool M8B;
	public bool M9B;

	/// <summary>
	/// These are background sprites chosen by the saved BEIJINGWAIGUAN index: 1 picks AB1, and so
	/// on up to 9 picks AB9.
	/// </summary>
	public Sprite AB1;
	public Sprite AB2;
	public Sprite AB3;
	public Sprite AB4;
	public Sprite AB5;
	public Sprite AB6;
	public Sprite AB7;
	public Sprite AB8;
	public Sprite AB9;

	private float wgN;
	private bool WGOPEN;
	/// <summary>
	/// Holds the "MOSHI" value read in Start. Only 1 to 4 trigger a mode method.
	/// </summary>
	public float Mode;

	public void Awake()
	{//开始赋予初始值
		// The flag is stored as a float, and Start tests it for exactly 0 or 1. Seeding 0 here
		// means a fresh install takes the "off" branch.
		if (!PlayerPrefs.HasKey ("DAOLU"))
		{
			// Save runs after each seeded key, so every default is written to disk at once rather
			// than only when the app quits.
			PlayerPrefs.SetFloat("DAOLU",0);
			PlayerPrefs.Save();
		}
		
		// First launch stores GoldT as the starting balance. Later launches read the stored value
		// back. For example, if GoldT is 100 in the Inspector, 100 is saved; if the saved value
		// later becomes 40, the next launch shows 40 and ignores the Inspector.
		if (!PlayerPrefs.HasKey ("gold"))
		{//使用变量GoldT进行计数
			PlayerPrefs.SetFloat("gold",GoldT);
			PlayerPrefs.Save ();		
		}
		else
		{
			GoldT=PlayerPrefs.GetFloat("gold");
		}
		// Finds the text by object name and writes, for example, "金币:100". If no object is named
		// "GoldText", Find returns null and this line throws.
		GameObject.Find("GoldText").GetComponent<Text>().text="金币:"+GoldT;
		//开局显示金币

		if (!PlayerPrefs.HasKey ("ZUIGAOFEN1"))
		{
			// Only score slots 1 to 3 are seeded here. Each starts at 0, so any first real score
			// is higher.
			PlayerPrefs.SetInt("ZUIGAOFEN1",0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("ZUIGAOFEN2")) 
		{
			PlayerPrefs.SetInt("ZUIGAOFEN2",0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("ZUIGAOFEN3")) {
			PlayerPrefs.SetInt("ZUIGAOFEN3",0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESEWAIGUAN")) 
		{//角色皮肤
			// Each category's selected index defaults to 1. That matches the range 1 to 9 that
			// Start maps to clips and sprites, so a fresh install gets BGM1 and AB1.
			PlayerPrefs.SetInt ("JUESEWAIGUAN", 1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWUWAIGUAN")) 
		{//怪物皮肤
			PlayerPrefs.SetInt ("GUAIWUWAIGUAN", 1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJINGWAIGUAN")) 
		{//背景皮肤
			PlayerPrefs.SetInt ("BEIJINGWAIGUAN", 1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGMWAIGUAN")) 
		{//BGM皮肤
			PlayerPrefs.SetInt ("BGMWAIGUAN", 1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE1")) 
		{
			// Item 1 in each of the four families (JUESE, GUAIWU, BEIJING, BGM) is seeded -1,
			// while items 2 to 9 get 0. The first item of every family therefore starts in a state
			// of its own.
			PlayerPrefs.SetInt ("JUESE1", -1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE2")) 
		{
			PlayerPrefs.SetInt ("JUESE2", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE3")) 
		{
			PlayerPrefs.SetInt ("JUESE3", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE4")) 
		{
			PlayerPrefs.SetInt ("JUESE4", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE5")) 
		{
			PlayerPrefs.SetInt ("JUESE5", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE6")) 
		{
			PlayerPrefs.SetInt ("JUESE6", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE7")) 
		{
			PlayerPrefs.SetInt ("JUESE7", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE8")) 
		{
			PlayerPrefs.SetInt ("JUESE8", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("JUESE9")) 
		{
			PlayerPrefs.SetInt ("JUESE9", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU1")) 
		{
			// Same pattern for GUAIWU: item 1 is -1 and the rest are 0.
			PlayerPrefs.SetInt ("GUAIWU1", -1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU2")) 
		{
			PlayerPrefs.SetInt ("GUAIWU2", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU3")) 
		{
			PlayerPrefs.SetInt ("GUAIWU3", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU4")) 
		{
			PlayerPrefs.SetInt ("GUAIWU4", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU5")) 
		{
			PlayerPrefs.SetInt ("GUAIWU5", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU6")) 
		{
			PlayerPrefs.SetInt ("GUAIWU6", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU7")) 
		{
			PlayerPrefs.SetInt ("GUAIWU7", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU8")) 
		{
			PlayerPrefs.SetInt ("GUAIWU8", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("GUAIWU9")) 
		{
			PlayerPrefs.SetInt ("GUAIWU9", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING1")) 
		{
			// Same pattern for BEIJING: item 1 is -1 and the rest are 0.
			PlayerPrefs.SetInt ("BEIJING1", -1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING2")) 
		{
			PlayerPrefs.SetInt ("BEIJING2", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING3")) 
		{
			PlayerPrefs.SetInt ("BEIJING3", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING4")) 
		{
			PlayerPrefs.SetInt ("BEIJING4", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING5")) 
		{
			PlayerPrefs.SetInt ("BEIJING5", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING6")) 
		{
			PlayerPrefs.SetInt ("BEIJING6", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING7")) 
		{
			PlayerPrefs.SetInt ("BEIJING7", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING8")) 
		{
			PlayerPrefs.SetInt ("BEIJING8", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BEIJING9")) 
		{
			PlayerPrefs.SetInt ("BEIJING9", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM1")) 
		{
			// Same pattern for BGM: item 1 is -1 and the rest are 0.
			PlayerPrefs.SetInt ("BGM1", -1);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM2")) 
		{
			PlayerPrefs.SetInt ("BGM2", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM3")) 
		{
			PlayerPrefs.SetInt ("BGM3", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM4")) 
		{
			PlayerPrefs.SetInt ("BGM4", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM5")) 
		{
			PlayerPrefs.SetInt ("BGM5", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM6")) 
		{
			PlayerPrefs.SetInt ("BGM6", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM7")) 
		{
			PlayerPrefs.SetInt ("BGM7", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM8")) 
		{
			PlayerPrefs.SetInt ("BGM8", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("BGM9")) 
		{
			PlayerPrefs.SetInt ("BGM9", 0);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Mirrors the saved DAOLU float as a bool. Start sets it, along with the button color.
	/// </summary>
	public bool DAOLU;

	void Start()
	{
		// A saved value other than 0 or 1 matches neither branch. DAOLU then keeps its Inspector
		// value and the button keeps its color.
		if(PlayerPrefs.GetFloat("DAOLU")==0)
		{
			DAOLU=false;
			GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().color=Color.white;
		}
		if(PlayerPrefs.GetFloat("DAOLU")==1)
		{
			DAOLU=true;
			GameObject.Find("DAOLUKAIQIANNIU").GetComponent<Image>().color=Color.green;
		}

		// Awake never seeds "MOSHI". When the key is absent, GetFloat returns 0, so none of the
		// four branches runs on a fresh install.
		Mode=PlayerPrefs.GetFloat("MOSHI");
		if(Mode==1)
		{//简单模式,保存记录的值
			MOSHIJIEMI1();
		}

		if(Mode==2)
		{//中等模式,保存记录的值
			MOSHIJIEMI2();
		}

		if(Mode==3)
		{//困难模式,保存记录的值
			MOSHIJIEMI3();
		}

		if(Mode==4)
		{
			MOSHIJIEMI4();
		}

		// Hides the death screen image and its two buttons, and turns the canvas on, so the menu
		// starts without the overlay.
		GameObject.Find("Die").GetComponent<Image>().enabled=false;
		GameObject.Find("FANHUI").GetComponent<Image>().enabled=false;
		GameObject.Find("CHONGLAI").GetComponent<Image>().enabled=false;
		GetComponent<Canvas>().enabled=true;

		{
			J1B=true;
			G1B=true;
			B1B=true;
			M1B=true;
		}

		{
			J2B=true;
			G2B=true;
			B2B=true;
			M2B=true;
		}

		{
			J3B=true;
			G3B=true;
			B3B=true;
			M3B=true;
		}

		{
			J4B=true;
			G4B=true;
			B4B=true;
			M4B=true;
		}

		{
			J5B=true;
			G5B=true;
			B5B=true;
			M5B=true;
		}

		{
			J6B=true;
			G6B=true;
			B6B=true;
			M6B=true;
		}

		{
			J7B=true;
			G7B=true;
			B7B=true;
			M7B=true;
		}

		{
			J8B=true;
			G8B=true;
			B8B=true;
			M8B=true;
		}

		// Makes this panel fully visible and clickable. blocksRaycasts lets its buttons receive
		// pointer events.
		wgN=1;
		GetComponent<CanvasGroup>().alpha=1.0f;
		GetComponent<CanvasGroup>().blocksRaycasts=true;

		// Maps the saved index 1 to 9 to BGM1 to BGM9. Any other value leaves the clip set in the
		// Inspector. Only the clip is assigned here; nothing calls Play.
		if(PlayerPrefs.GetInt("BGMWAIGUAN")==1)
		{
			GUANQIABGM.clip=BGM1;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==2)
		{
			GUANQIABGM.clip=BGM2;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==3)
		{
			GUANQIABGM.clip=BGM3;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==4)
		{
			GUANQIABGM.clip=BGM4;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==5)
		{
			GUANQIABGM.clip=BGM5;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==6)
		{
			GUANQIABGM.clip=BGM6;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==7)
		{
			GUANQIABGM.clip=BGM7;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==8)
		{
			GUANQIABGM.clip=BGM8;
		}

		if(PlayerPrefs.GetInt("BGMWAIGUAN")==9)
		{
			GUANQIABGM.clip=BGM9;
		}

		// These IDs are reset to 1 every time, whatever was saved. Code that reads them starts
		// from item 1 in each category.
		JUESEWAIGUANID=1.0f;
		DIRENWAIGUANID=1.0f;
		BEIJINGWAIGUANID=1.0f;
		BGMWAIGUANID =1.0f;
		LIBAOTIME=0.0f;

		UpgradeLevel=1.0f;
		UpgradePoints=1.0f;
		TIS1=0;
		TIS2=0;

		// Alpha 0 hides the skin panel, and blocksRaycasts false stops it from catching clicks
		// meant for controls underneath.
		GameObject.Find("WAIGUANNEI").GetComponent<CanvasGroup>().alpha=0.0f;
		GameObject.Find("WAIGUANNEI").GetComponent<CanvasGroup>().blocksRaycasts=false;

		GameObject.Find("LIBAO2").GetComponent<Image>().enabled=false;
		GameObject.Find("WUQINEI").GetComponent<Image>().enabled=false;

		// Sets ModeManager.Mode on the "Mode" object to 1 every time, separately from the saved
		// mode read above.
		GameObject.Find("Mode").GetComponent<ModeManager>().Mode = 1;

		// Applies the saved background index to the BEIJINGBU sprite and logs the branch taken,
		// for example "dao3" for index 3. An index outside 1 to 9 leaves the renderer unchanged.
		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==1)
		{
			print("dao1");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB1;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==2)
		{
			print("dao2");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB2;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==3)
		{
			print("dao3");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB3;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==4)
		{
			print("dao4");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB4;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==5)
		{
			print("dao5");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB5;
			// Index 5 is the only one tinted yellow; every other index resets the color to white.
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.yellow;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==6)
		{
			print("dao6");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB6;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==7)
		{
			print("dao7");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB7;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==8)
		{
			print("dao8");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB8;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("BEIJINGWAIGUAN")==9)
		{
			print("dao9");
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().sprite=AB9;
			GameObject.Find("BEIJINGBU").GetComponent<SpriteRenderer>().color=Color.white;
		}
	}

}

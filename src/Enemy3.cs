/*
 * Drives one enemy type. It takes its sprite from the mode setting and waits until the player is
 * within a random distance below it. It then moves along its local up axis at 3 units per second
 * and fires a burst of four shots once. When its HP runs out it drops three coins and adds 3 gold.
 * Update links these through Walk and Ti: Walk becomes 3 when movement starts, Ti counts only
 * while Walk is 3, Ti past 5 stops the movement, and Ti past attackDelay fires the burst.
 */
using UnityEngine;

public class Enemy3 : MonoBehaviour
{
    public Sprite WAIGUAN1;
    public Sprite WAIGUAN2;
    public Sprite WAIGUAN3;
    public Sprite WAIGUAN4;
    public Sprite WAIGUAN5;
    public Sprite WAIGUAN6;
    public Sprite WAIGUAN7;
    public Sprite WAIGUAN8;
    public Sprite WAIGUAN9;

    public float HP;//怪HP

    private float Walk;//怪的移动

    public GameObject Ebullet1;
    private GameObject EB1;

    public GameObject Gold;
    private GameObject GOLD;

    /// <summary>
    /// Seconds spent moving. It stops growing once Walk goes back to 0, so it settles just above 5
    /// and is never reset.
    /// </summary>
    private float Ti;

    private bool isMoving;

    /// <summary>
    /// Rolled between 1 and 2 seconds. The burst fires once Ti passes it, so it always comes well
    /// before the 5-second stop.
    /// </summary>
    private float attackDelay;

    private bool hasAttacked;

    float spareRange;

    /// <summary>
    /// Vertical gap, 6 to 8 units, under which the enemy starts moving. With 7, it starts once its
    /// y is less than 7 above the player's.
    /// </summary>
    float moveDistance;

    // Start is called before the first frame update
    void Start()
    {
        moveDistance=Random.Range(6f,8f);
        spareRange=Random.Range(4f,7f);
        isMoving=false;

        attackDelay=Random.Range(1f,2f);

        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==1)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN1;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==2)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN2;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==3)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN3;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==4)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN4;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==5)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN5;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==6)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN6;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==7)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN7;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==8)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN8;
        }
        if(GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN==9)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN9;
        }

        // Adds 501 to whatever HP the prefab holds, so a prefab HP of 0 gives 501.
        HP+=501;

        //确定移动值
        Walk=0;

        //射击
        EB1 = Instantiate(Ebullet1, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(EB1,0f);

        //掉落
        GOLD = Instantiate(Gold, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(GOLD, 0f); 
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so a PlayerPrefs appearance value from 1 to 9 overrides the sprite
        // picked in Start.
        EWG();

        // Trace: with attackDelay 1.5 the burst starts about 1.5 s after movement begins. Once Ti
        // passes 5, Walk drops to 0, Ti freezes and the enemy holds its place.
        if(Walk==3)
        {
            Ti+=Time.deltaTime;
        }
        if(Ti>5)//防止卡住
        {
            Walk=0;
        }

        // hasAttacked limits this to one burst: one shot now, then three delayed through Invoke at
        // 0.5–1, 1–1.5 and 1.5–2 seconds. The strings name the ATTACK method below, so renaming it
        // breaks the delayed shots.
        if(Ti>attackDelay&&hasAttacked==false)
        {
            ATTACK();
            Invoke("ATTACK",Random.Range(0.5f,1f));
            Invoke("ATTACK",Random.Range(1f,1.5f));
            Invoke("ATTACK",Random.Range(1.5f,2f));
            hasAttacked=true;
        }

        if(HP<=0)
        {
            // Destroy takes effect at the end of the frame, so the coin spawns below still use
            // this position.
            Destroy(gameObject);//删除自己

            //生成三个硬币
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            // Credits the three coins straight to the player's count, apart from the spawned coin
            // objects.
            GameObject.Find("player").GetComponent<Player>()._GoldNumber+=3;
        }


        // Movement depends on vertical distance only. isMoving stops Walk from being set back to 3
        // after the stuck guard has zeroed it.
        if(transform.position.y-GameObject.Find("player").transform.position.y<moveDistance)
        {
            if(isMoving==false)
            {
                Walk=3;

                isMoving=true;
            }
            transform.Translate(Vector3.up*Walk*Time.deltaTime);//向下移动
        }
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Bullets hurt only while the enemy is less than 8 units above the player, and they remove
        // the player's current ATK.
        if(collision.tag=="Bullet"&&transform.position.y-GameObject.Find("player").transform.position.y<8)//距离判定
        {
            HP-=GameObject.Find("player").GetComponent<Player>().ATK;
        }

        // Shield contact counts only while the DUN object's sprite is shown. 10000 is far past the
        // starting HP.
        if(collision.tag=="DUN"&&GameObject.Find("DUN").GetComponent<SpriteRenderer>().enabled==true)//开盾时被锤死
        {
            HP-=10000;
        }

        if(collision.tag=="Zhadan")
        {
            print("被炸死了");
            HP-=10000;
        }
    }

    void ATTACK()
    {
        // Each shot is removed after 6 seconds.
        EB1 = Instantiate(Ebullet1, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(EB1,6f);
    }

    public void EWG()//改变外观
    {
        // Values outside 1 to 9, including the 0 PlayerPrefs returns for a missing key, leave the
        // current sprite unchanged.
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==1)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN1;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==2)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN2;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==3)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN3;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==4)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN4;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==5)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN5;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==6)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN6;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==7)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN7;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==8)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN8;
        }
        if(PlayerPrefs.GetInt("GUAIWUWAIGUAN")==9)//确定外观
        {
             GetComponent<SpriteRenderer>().sprite = WAIGUAN9;
        }
    }
}

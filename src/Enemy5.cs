/*
 * Drives the weakest of these enemies. It takes its sprite from the mode setting and moves along
 * its local up axis at 1 unit per second while it is less than 7 units above the player. On death
 * it drops two coins, adds 2 gold and may release one Ebullet2. Update handles death before
 * movement, and OnTriggerEnter2D lowers HP on contact.
 */
using UnityEngine;

public class Enemy5 : MonoBehaviour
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

    public GameObject Ebullet2;
    private GameObject EB2;

    public GameObject Gold;
    private GameObject GOLD;

    // Start is called before the first frame update
    void Start()
    {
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

        // Adds 601 to the prefab's HP.
        HP+=601;

        //确定移动值
        Walk=Random.Range(-3f,2f);
        // Walk ends at a fixed 1, the speed Update moves by.
        Walk=1;

        EB2 = Instantiate(Ebullet2, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(EB2,0f);

        GOLD = Instantiate(Gold, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(GOLD, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        EWG();

        // The enemy fires nothing while alive. Its only later Ebullet2 is spawned here, and only
        // if it dies more than 1 unit above the player, with no timed removal.
        if(HP<=0)
        {
            //生成两个硬币
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GameObject.Find("player").GetComponent<Player>()._GoldNumber+=2;

            if(transform.position.y-GameObject.Find("player").transform.position.y>1)
            {
                EB2 = Instantiate(Ebullet2, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            }

            // Logs the final HP, which is 0 or below at this point.
            print(HP);
            // Destroy is deferred to the end of the frame, so the position reads above are still
            // valid.
            Destroy(gameObject);//删除自己
        }

        // Distance is measured along y only. Bullets already count within 8 units, so the enemy
        // can be hit slightly before it starts moving.
        if(transform.position.y-GameObject.Find("player").transform.position.y<7)//距离判定
        {
            transform.Translate(Vector3.up*Walk*Time.deltaTime);//向下移动
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag=="Bullet"&&transform.position.y-GameObject.Find("player").transform.position.y<8)//距离判定
        {
            HP-=GameObject.Find("player").GetComponent<Player>().ATK;
        }

        // Unlike the other two enemies, any DUN contact counts here, whether or not the shield
        // sprite is shown.
        if(collision.tag=="DUN")
        {
            HP-=10000;
        }

        if(collision.tag=="Zhadan")
        {
            print("被炸死了");
            HP-=10000;
        }
    }

    public void EWG()//改变外观
    {
        // Read every frame. Values outside 1 to 9 keep the sprite from Start.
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

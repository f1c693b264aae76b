/*
 * Drives a tougher enemy. Once the player is close it drifts along its local up axis at 3 units
 * per second and snaps sideways by a fixed step about once a second. After six to seven seconds of
 * that it veers off to one side for good. FixedUpdate owns all movement: Ti holds the total time
 * in range and cTi the step timer, and Moves picks the step size from the UnderManager mode and
 * pulls the enemy back toward x = 0. Update only refreshes the sprite and handles death, which
 * drops ten coins, adds 10 gold and turns on the shield through DUN.DUNon.
 */
using UnityEngine;

public class Enemy4 : MonoBehaviour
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

    public GameObject Gold;
    private GameObject GOLD;

    private float Ti;

    /// <summary>
    /// Both are rolled in Start with the integer overload of Random.Range, so they start as whole
    /// numbers from 0 to 99. sideChoice fixes the final veering direction; stepChoice picks the
    /// next step taken from the middle lane.
    /// </summary>
    float sideChoice;
    float stepChoice;

    /// <summary>
    /// Time since the last sideways step, reset to 0 after each call to Moves.
    /// </summary>
    float cTi;//改变位置的计时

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

        Ti=0;

        // Adds 810 to the prefab's HP.
        HP+=810;

        //确定移动值
        Walk=3;

        GOLD = Instantiate(Gold, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(GOLD, 0f);

        sideChoice=Random.Range(0,100);
        stepChoice=Random.Range(0,100);

        cTi=0;
    }

    private void FixedUpdate() {
        // The trigger distance is re-rolled between 5 and 7.5 every physics step, so near that
        // band the enemy can move on some steps and not on others. Inside FixedUpdate,
        // Time.deltaTime reports the fixed timestep.
        if(transform.position.y-GameObject.Find("player").transform.position.y<Random.Range(5f,7.5f))
        {
            Ti+=Time.deltaTime;
            cTi+=Time.deltaTime;

            // The limit is also re-rolled each step, so the switch to veering comes somewhere
            // between 6 and 7 seconds of Ti.
            if(Ti<=Random.Range(6f,7f))
            {
                Walk=3;

                if(cTi>1f)
                {
                    Moves();
                    cTi=0;
                }
            }
            else
            {
                // With sideChoice from 0 to 99, values 51 and up move toward +x at 5 to 6 units
                // per second. Values 50 and below use a speed drawn from the -5 to -6 range.
                if(sideChoice>50)//随机向左右
                {
                    transform.Translate(Vector3.right*Random.Range(5f,6f)*Time.deltaTime);
                }

                if(sideChoice<=50)
                {
                    transform.Translate(Vector3.right*Random.Range(-5f,-6f)*Time.deltaTime);
                }
            }

            // Upward motion continues in both phases because Walk stays at 3.
            transform.Translate(Vector3.up*Walk*Time.deltaTime);//向下移动
        }
    }
    

    // Update is called once per frame
    void Update()
    {
        EWG();

        
        // Every death passes through here. Ten coins are scattered within half a unit, 10 gold is
        // credited, the shield is turned on, and the object is removed at the end of the frame.
        if(HP<=0)
        {
            
            //生成十个硬币
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(transform.position.x+Random.Range(-0.5f,0.5f), transform.position.y+Random.Range(-0.5f,0.5f), transform.position.z), transform.rotation);

            GameObject.Find("player").GetComponent<Player>()._GoldNumber+=10;//加硬币
            GameObject.Find("DUN").GetComponent<DUN>().DUNon();//开盾
            Destroy(gameObject);//删除自己
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Bullets remove the player's ATK only within 8 units above the player. An active shield
        // or a Zhadan hit removes 10000, enough to end this enemy at once.
        if(collision.tag=="Bullet"&&transform.position.y-GameObject.Find("player").transform.position.y<8)//距离判定
        {
            HP-=GameObject.Find("player").GetComponent<Player>().ATK;
        }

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

    void Moves()//水平向移动
    {
        // Modes 1 and 3 step by 1 unit, mode 2 by 1.5. In mode 1, x = 1.5 steps to 0.5; in mode 2,
        // x = 1.2 steps to -0.3. stepChoice picks the direction only when x is between -1 and 1,
        // and another mode value makes no step.
        if(GameObject.Find("UnderManager").GetComponent<UnderManager>().Mode==1||GameObject.Find("UnderManager").GetComponent<UnderManager>().Mode==3)
        {
            if(transform.position.x>1)//右侧移动
            {
                GetComponent<Transform>().position = new Vector3(transform.position.x-1,transform.position.y,transform.position.z);
            }
            else if(transform.position.x<-1)//左侧移动
            {
                GetComponent<Transform>().position = new Vector3(transform.position.x+1,transform.position.y,transform.position.z);
            }
            else//中间移动
            {
                if(stepChoice>50)//左右移动
                {
                    GetComponent<Transform>().position = new Vector3(transform.position.x-1,transform.position.y,transform.position.z);
                }

                // A stepChoice of exactly 50 fires neither branch and skips the step. Only the
                // first, integer roll can plausibly hit it.
                if(stepChoice<50)
                {
                    GetComponent<Transform>().position = new Vector3(transform.position.x+1,transform.position.y,transform.position.z);
                }
            }
            // Later rolls use the float overload, so the values are no longer whole.
            stepChoice=Random.Range(0f,100f);//随机
        }
        
        if(GameObject.Find("UnderManager").GetComponent<UnderManager>().Mode==2)
        {
            if(transform.position.x>1)//右侧移动
            {
                GetComponent<Transform>().position = new Vector3(transform.position.x-1.5f,transform.position.y,transform.position.z);
            }
            else if(transform.position.x<-1)//左侧移动
            {
                GetComponent<Transform>().position = new Vector3(transform.position.x+1.5f,transform.position.y,transform.position.z);
            }
            else//中间移动
            {
                if(stepChoice>50)//左右移动
                {
                    GetComponent<Transform>().position = new Vector3(transform.position.x-1.5f,transform.position.y,transform.position.z);
                }

                if(stepChoice<50)
                {
                    GetComponent<Transform>().position = new Vector3(transform.position.x+1.5f,transform.position.y,transform.position.z);
                }
            }
            stepChoice=Random.Range(0f,100f);//随机
        }
    }

    public void EWG()//改变外观
    {
        // Values outside 1 to 9 keep the sprite chosen in Start.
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

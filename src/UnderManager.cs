/*
 * Spawns an endless upward course. Once the object named player reports GameStrat, each Update
 * adds a platform row, an enemy batch or a background piece whenever the player comes within a set
 * distance of the last one placed. Modes 1 and 3 use four lanes at x −1.5, −0.5, 0.5 and 1.5; Mode
 * 2 uses three at −1.5, 0 and 1.5. Mode 3 replaces the random enemy tables with one enemy6 plus
 * spaced enemy4 and enemy5. S() resets the shared y cursors and places sentinels far below so
 * spawning starts at once. The PlayerPrefs keys MOSHI and CHONGLAI are written before Scene1
 * reloads, and Awake reads CHONGLAI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every collaborator is found by name through GameObject.Find at the moment of use: Canvas with
/// UIManager, player with Player, an object named UnderManager, Mode with ModeManager, and the
/// end-of-run images and texts. Find returns null for a missing name, so the GetComponent call
/// chained on it throws a NullReferenceException.
/// </summary>
public class UnderManager : MonoBehaviour
{
    /// <summary>
    /// These are prefabs only. Update and S() instantiate copies, then size or destroy the copies,
    /// so the assets themselves are never moved.
    /// </summary>
    public GameObject under1, under2, under3,under4,background;
    //实体生成起点
    float StratSet1;//第一条平台的起点
    float StratSet2;
    float StratSet3;
    float StratSet4;
    /// <summary>
    /// Y cursor for background pieces, reset to -4 by S(). Each new piece adds a random float step:
    /// 0.5 to 1 in Mode 1 and 0.2 to 0.5 in Modes 2 and 3, with both ends inclusive for the float
    /// overload.
    /// </summary>
    float StratSetBg;//背景相关
    /// <summary>
    /// S() assigns 0.8 here before any row is placed, so a value set in the Inspector is replaced
    /// as soon as S() runs. A larger value spreads rows further apart and needs fewer rows to fill
    /// the same height.
    /// </summary>
    public float ProLonth;//四个平台相同起点之间的距离，用于修改速度控制难度
    /// <summary>
    /// Latest instance per lane. Only U1 is read back, as the height reference for the next row; U2
    /// to U4 are only created, scaled and scheduled for destruction. Mode 2 never assigns U4.
    /// </summary>
    GameObject U1;//平台1
    GameObject U2;//平台2
    GameObject U3;//平台3
    GameObject U4;//平台4
    GameObject Bg;//背景
    //怪物
    public GameObject enemy1,enemy2,enemy3,enemy4,enemy5,enemy6;//敌人
    /// <summary>
    /// Latest instance of each enemy type, used only to set HP or schedule destruction right after
    /// creation. E6 is the exception: Mode 3 creates it once and retunes it in every later batch.
    /// </summary>
    GameObject E1;//敌人1
    GameObject E2;//敌人2
    GameObject E3;//敌人3
    GameObject E4;//敌人4
    GameObject E5;//敌人5
    GameObject E6;//敌人6
    /// <summary>
    /// Lane x written by RanUnder() (four values) or RanUnder2() (three values). Enemy placements
    /// read it as their x, usually right after one of those calls.
    /// </summary>
    float _under;//随机平台赋值
    /// <summary>
    /// Y cursor for enemies, and also the band selector. S() sets it to 10, every placement adds
    /// its spacing before use, and the band checks in Update compare this same running value
    /// against 100, 300, 700 and 1000.
    /// </summary>
    float StratSetEnemy;//怪物起点
    //游戏模式
    public float Mode;//游戏模式扣
    /// <summary>
    /// While true, every Update calls S() on the object named UnderManager. S() clears the flag on
    /// the instance it runs on, so one raise of the flag gives one reset when that object is this
    /// one.
    /// </summary>
    public bool STF;//检查游戏是否开始
    /// <summary>
    /// Set once the single enemy6 exists, so later Mode 3 batches only retune E6 instead of
    /// creating another. S() does not clear it.
    /// </summary>
    public bool E6S;//用于判定是否已生成敌人六
    /// <summary>
    /// Runs before Start. When the keys are missing it stores MOSHI = 1 and CHONGLAI = 0. If
    /// CHONGLAI already holds 1, as CHONGLAI() leaves it before reloading Scene1, play is started
    /// through UIManager at once. The flag is not cleared here, so each later load starts the same
    /// way until FANHUIZHUYE() writes 0.
    /// </summary>
    private void Awake()
    {
        
        if (!PlayerPrefs.HasKey("MOSHI"))
        {

            PlayerPrefs.SetFloat("MOSHI", 1);
            // Save writes the new default to disk immediately rather than at application quit.
            PlayerPrefs.Save();
        }
        if (!PlayerPrefs.HasKey("CHONGLAI"))
        {
            PlayerPrefs.SetFloat("CHONGLAI", 0);
           
            PlayerPrefs.Save();
        }
        else
        {
            // The exact float comparison holds because this class stores only the literals 0 and 1
            // under CHONGLAI.
            if (PlayerPrefs.GetFloat("CHONGLAI") == 1)
            {
                // StartGame is called during Awake, before Start has placed Bg or run S().
                GameObject.Find("Canvas").GetComponent<UIManager>().StartGame();
                

            }
           
        }
       
    
        
    }
    /// <summary>
    /// Shows the FANHUIZHUYE image, places a first background and runs S(), so U1, Bg and the
    /// cursors exist before Update reads them.
    /// </summary>
    void Start()
    {
        // This image is hidden again by FANHUIZHUYE().
        GameObject.Find("FANHUIZHUYE").GetComponent<Image>().enabled = true;
        // The += on StratSet4 only affects this first background. It starts from the default 0 and
        // gives a y between -2 and 2; S() then sets StratSet4 back to -4, so lane 4 rows still
        // begin at -3.2.
        Bg = Instantiate(background, new Vector3(Random.Range(-2F, 2F),StratSet4 += Random.Range(-2F,2F),transform.position.z), new Quaternion(0, 0, Random.Range(0F, 1F), 1));
        S();     
    }
    /// <summary>
    /// The time-scale keys act in every mode and state. Each Mode branch is gated on the player's
    /// GameStrat and follows one pattern: a platform row when U1 is less than 10 above the player,
    /// an enemy batch when StratSetEnemy is less than 20 above, and a background piece when Bg is
    /// less than 20 above. At most one of each is added per frame, so the course fills in over
    /// several frames.
    /// </summary>
    void Update()
    {
        // Q freezes scaled time, W restores normal speed and E runs at 1.5 times speed. Update
        // keeps running at timeScale 0, so W and E still respond while frozen.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            Time.timeScale = 0;
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            Time.timeScale = 1;
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            Time.timeScale = 1.5F;
        }
        // This check comes before the spawn checks, so a reset requested through STF moves the
        // cursors and U1 before this frame's spawning reads them.
        if (STF)
        {
            GameObject.Find("UnderManager").GetComponent<UnderManager>().S();

            
        }
        //单人模式
        if (Mode == 1 && GameObject.Find("player").GetComponent<Player>().GameStrat)
        {
            //放置在平台位置
            if (U1.transform.position.y - 10 < GameObject.Find("player").transform.position.y)
            {
                // Trigger trace: after S(), U1 sits at -1004, so with the player at y 0 the first
                // frame passes -1014 < 0 and places a row at -3.2. Each frame adds another 0.8
                // until U1 reaches 10 or more, which takes 18 rows from -4. After that, rows
                // appear only as the player climbs.
                U1 = Instantiate(under1, new Vector3(-1.5f, StratSet1 += ProLonth, transform.position.z), transform.rotation);
                // Each platform is destroyed 10 seconds after it is created, independent of where
                // the player is.
                Destroy(U1, 10);
                // U2 to U4 take the same step in their own cursors, so all platforms of a row
                // share one y, because S() starts every cursor at -4.
                U2 = Instantiate(under2, new Vector3(-0.5f, StratSet2 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U2, 10);
                U3 = Instantiate(under3, new Vector3(0.5f, StratSet3 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U3, 10);
                U4 = Instantiate(under4, new Vector3(1.5f, StratSet4 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U4, 10);
                // DAOLU is read once per row and applies to every lane of that row, so changing it
                // only affects rows spawned afterwards.
                if (GameObject.Find("Canvas").GetComponent<UIManager>().DAOLU)
                {
                    // The y and z scales are 10 and 1 in both cases; only the x scale, 0.5 or 0,
                    // depends on DAOLU.
                    U1.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U2.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U3.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U4.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                }
                else
                {
                    U1.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U2.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U3.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U4.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                }             
            }
            //怪物的数量大小与位置
            if (StratSetEnemy - 20 < GameObject.Find("player").transform.position.y)
            {
                //1-100米
                if (StratSetEnemy <= 100)
                {
                    // Band 1, cursor at most 100. Random.Range with int arguments excludes the
                    // maximum, so this roll is a whole number from 0 to 99. The int spacing calls
                    // below work the same way: Range(1, 2) always adds 1, Range(2, 3) adds 2 and
                    // Range(3, 6) adds 3 to 5.
                    float RanEnemy = Random.Range(0, 100);
                    //生成敌人二
                    if (RanEnemy < 40 && RanEnemy > 0)
                    {
                        // Example: from the starting cursor of 10, a roll of 23 puts five enemy2
                        // at y 11, 12, 14, 16 and 18, each in its own random lane. Their 20-second
                        // lifetime starts now, not when the player reaches them.
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(2, 3), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(2, 3), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(2, 3), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                    }
                    //每次只生成一个
                    if (RanEnemy > 40 && RanEnemy < 50)
                    {
                        // Rolls between 40 and 50 place a single enemy4 one unit above the cursor.
                        RanUnder();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);
                    }
                    //生成敌人1
                    if (RanEnemy > 50)//当这个概率大于50得时候就生成一次敌人1
                    {
                        // A roll above 50 places one enemy1 3 to 5 units higher. The next band
                        // tests the cursor after this block has moved it, so a batch that pushes
                        // past 100 also runs band 2 in the same frame; for example, 98 plus 4
                        // gives 102.
                        RanUnder();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3,6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);
                    }

                }
                //101米到300米
                if (StratSetEnemy > 100 && StratSetEnemy <= 300)
                {
                    // Band 2, cursor above 100 up to 300, with its own roll. Compared with band 1,
                    // enemy1 takes the low rolls and enemy3 appears for the top rolls.
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 45)
                    {
                        RanUnder();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);

                    }
                    //敌人5
                    if (RanEnemy < 50 && RanEnemy > 45)
                    {
                        RanUnder();
                        E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E5, 20);
                    }
                    //敌人2
                    if (RanEnemy < 70 && RanEnemy > 50)//当这个概率大于50得时候就生成
                    {
                        // A roll of 60 places eight enemy2, each one unit above the last and in a
                        // fresh random lane, moving the cursor up by 8.
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                    }
                    //生成敌人4
                    if (RanEnemy < 80 && RanEnemy > 70)
                    {
                        RanUnder();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);
                    }
                    //生成敌人3
                    if (RanEnemy > 80)
                    {
                        // Enemy3 gets the widest gap, 4 to 7 units, from the int Range(4, 8).
                        RanUnder();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        Destroy(E3, 20);
                    }
                }
                //301米到700米
                if (StratSetEnemy > 300 && StratSetEnemy <= 700)
                {
                    // Band 3, cursor above 300 up to 700. It follows band 2 except for the enemy2
                    // rolls, which place one enemy2 and then possibly three more.
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 35)
                    {
                        RanUnder();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);

                    }
                    //敌人5
                    if (RanEnemy < 40 && RanEnemy > 35)
                    {
                        RanUnder();
                        E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E5, 20);
                    }
                    //敌人4
                    if (RanEnemy > 40 && RanEnemy < 50)
                    {
                        // As in band 1, enemy4 adds exactly one unit, so it sits close to whatever
                        // was placed before it.
                        RanUnder();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);

                    }
                    //敌人2
                    if (RanEnemy < 80 && RanEnemy > 50)
                    {
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        //80概率
                        if (RanEnemy < 80 && RanEnemy > 70)
                        {
                            // For rolls above 70, three more enemy2 follow, each one unit apart,
                            // so those rolls place four in a row.
                            RanUnder();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                            RanUnder();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                            RanUnder();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                        }
                    }
                    //生成敌人3
                    if (RanEnemy > 80)
                    {
                        RanUnder();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        Destroy(E3, 20);
                    }
                }
                //701-1000
                if (StratSetEnemy > 700 && StratSetEnemy <= 1000)
                {
                    // Band 4, cursor above 700 up to 1000. Enemy1 takes rolls below 30, enemy5
                    // takes rolls from 31 to 39, and rolls above 70 in the enemy2 range add two
                    // more enemy2 after the first.
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 30)
                    {
                        RanUnder();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);

                    }
                    //敌人5
                    if (RanEnemy < 40 && RanEnemy > 30)
                    {
                        RanUnder();
                        E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E5, 20);
                    }
                    //敌人4
                    if (RanEnemy > 40 && RanEnemy < 50)
                    {
                        RanUnder();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);
                    }
                    //敌人2
                    if (RanEnemy < 80 && RanEnemy > 50)
                    {
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        //80概率
                        if (RanEnemy < 80 && RanEnemy > 70)
                        {
                            RanUnder();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                            RanUnder();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        }
                    }
                    //生成敌人3
                    if (RanEnemy > 80)
                    {
                        RanUnder();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        Destroy(E3, 20);
                    }
                }
                // Past 1000, each batch places exactly one enemy, and its HP is raised with
                // height. Spacing still uses the int ranges, but here enemy2 gets 3 to 5 units and
                // enemy3 just 1.
                if (StratSetEnemy > 1000)
                {
                    // Logs the text 1000 on every batch in this band.
                    print("1000");
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 50)
                    {
                        RanUnder();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        // The HP gain is (cursor − 900) / 2, read after the cursor has moved. From
                        // 1003, a roll of 20 that adds 4 reaches 1007, so enemy1 gets 53.5 extra
                        // HP; the bonus grows by half of every unit climbed.
                        E1.GetComponent<Enemy1>().HP = E1.GetComponent<Enemy1>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E1, 20);

                    }
                    //敌人2
                    if (RanEnemy < 55 && RanEnemy > 50)
                    {
                        // Here enemy2 comes alone with a 3 to 5 unit gap, unlike the runs in the
                        // lower bands.
                        RanUnder();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        E2.GetComponent<Enemy2>().HP = E2.GetComponent<Enemy2>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E2, 20);
                    }
                    //敌人3
                    if (RanEnemy > 55 && RanEnemy < 60)
                    {
                        RanUnder();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        E3.GetComponent<Enemy3>().HP = E3.GetComponent<Enemy3>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E3, 20);

                    }
                    //敌人4
                    if (RanEnemy < 70 && RanEnemy > 60)
                    {
                        RanUnder();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        E4.GetComponent<Enemy4>().HP = E4.GetComponent<Enemy4>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E4, 20);
                    }
                    //生成敌人5
                    if (RanEnemy > 70)
                    {
                        // Rolls above 70 give enemy5 with a 4 to 7 unit gap and the same
                        // height-based HP bonus.
                        RanUnder();
                        E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        E5.GetComponent<Enemy5>().HP = E5.GetComponent<Enemy5>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E5, 20);
                    }
                }
            }
            // Background trigger: same idea as the rows, but with a margin of 20 above the player.
            // Each piece gets a random x in −3 to 3 and a quaternion whose only rotation part is
            // z, giving a random tilt about z.
            if (Bg.transform.position.y - 20 < GameObject.Find("player").transform.position.y)
            {
                Bg = Instantiate(background, new Vector3(Random.Range(-3F, 3F), StratSetBg += Random.Range(0.5F, 1F), transform.position.z), new Quaternion(0, 0, Random.Range(-1F, 1F), 1));
                // Bg is replaced by every new piece, so the trigger always measures from the
                // newest piece. In Mode 1 each piece lasts 20 seconds.
                Destroy(Bg, 20);
            }
        }
        //多人模式
        if (Mode == 2 && GameObject.Find("player").GetComponent<Player>().GameStrat)
        {
            //放置在平台位置
            if (U1.transform.position.y - 10 < GameObject.Find("player").transform.position.y)
            {
                // Mode 2 places only three lanes, at −1.5, 0 and 1.5, still advancing StratSet1 to
                // StratSet3 by ProLonth. StratSet4 and U4 are not touched here.
                U1 = Instantiate(under1, new Vector3(-1.5f, StratSet1 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U1, 10);
                U2 = Instantiate(under2, new Vector3(0, StratSet2 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U2, 10);
                U3 = Instantiate(under3, new Vector3(1.5f, StratSet3 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U3, 10);
                if (GameObject.Find("Canvas").GetComponent<UIManager>().DAOLU)
                {
                    U1.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U2.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U3.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                }
                else
                {
                    U1.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U2.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U3.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                }
            }
            //怪物的数量大小与位置
            if (StratSetEnemy - 20 < GameObject.Find("player").transform.position.y)
            {
                //1-100米
                if (StratSetEnemy <= 100)
                {
                    // Mode 2 bands keep Mode 1's spacings, but lanes come from RanUnder2(), so
                    // enemies land on the three Mode 2 lanes. The band tables differ slightly: for
                    // example, band 2 has no enemy5 and gives enemy1 to rolls below 50.
                    float RanEnemy = Random.Range(0, 100);
                    //生成敌人二
                    if (RanEnemy < 40 && RanEnemy > 0)
                    {
                        // RanUnder2() picks a lane before every enemy2, so consecutive enemies may
                        // or may not share a lane.
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(2, 3), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(2, 3), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(2, 3), transform.position.z), transform.rotation);
                        Destroy(E2, 20);

                    }
                    //每次只生成一个
                    if (RanEnemy > 40 && RanEnemy < 50)
                    {
                        RanUnder2();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);

                    }
                    //生成敌人1
                    if (RanEnemy > 50)//当这个概率大于50得时候就生成一次敌人1
                    {
                        RanUnder2();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);



                    }
                }
                //101米到300米
                if (StratSetEnemy > 100 && StratSetEnemy <= 300)
                {
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 50)
                    {
                        RanUnder2();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);

                    }

                    //敌人2
                    if (RanEnemy < 70 && RanEnemy > 50)//当这个概率大于50得时候就生成
                    {
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                    }
                    //生成敌人4
                    if (RanEnemy < 80 && RanEnemy > 70)
                    {
                        RanUnder2();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);

                    }
                    //生成敌人3
                    if (RanEnemy > 80)
                    {
                        RanUnder2();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        Destroy(E3, 20);


                    }
                }
                //301米到700米
                if (StratSetEnemy > 300 && StratSetEnemy <= 700)
                {
                    // Band 3 in Mode 2 gives enemy1 the rolls below 40 and has no enemy5.
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 40)
                    {
                        RanUnder2();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);

                    }

                    //敌人4
                    if (RanEnemy > 40 && RanEnemy < 50)
                    {
                        RanUnder2();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);

                    }
                    //敌人2
                    if (RanEnemy < 80 && RanEnemy > 50)
                    {
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        //80概率
                        if (RanEnemy < 80 && RanEnemy > 70)
                        {
                            RanUnder2();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                            RanUnder2();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                            RanUnder2();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                        }
                    }
                    //生成敌人3
                    if (RanEnemy > 80)
                    {
                        RanUnder2();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        Destroy(E3, 20);


                    }
                }
                //701-1000
                if (StratSetEnemy > 700 && StratSetEnemy <= 1000)
                {
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 40)
                    {
                        RanUnder2();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        Destroy(E1, 20);

                    }

                    //敌人4
                    if (RanEnemy > 40 && RanEnemy < 50)
                    {
                        RanUnder2();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E4, 20);

                    }
                    //敌人2
                    if (RanEnemy < 80 && RanEnemy > 50)
                    {
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        Destroy(E2, 20);
                        //80概率
                        if (RanEnemy < 80 && RanEnemy > 70)
                        {
                            RanUnder2();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                            Destroy(E2, 20);
                            RanUnder2();
                            E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        }
                    }
                    //生成敌人3
                    if (RanEnemy > 80)
                    {
                        RanUnder2();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        Destroy(E3, 20);


                    }
                }
                // Past 1000, Mode 2 uses the same table, spacings and HP bonus of (cursor − 900) /
                // 2 as Mode 1.
                if (StratSetEnemy > 1000)
                {
                    float RanEnemy = Random.Range(0, 100);
                    //敌人1
                    if (RanEnemy < 50)
                    {
                        RanUnder2();
                        E1 = Instantiate(enemy1, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        E1.GetComponent<Enemy1>().HP = E1.GetComponent<Enemy1>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E1, 20);

                    }
                    //敌人2
                    if (RanEnemy < 55 && RanEnemy > 50)
                    {
                        RanUnder2();
                        E2 = Instantiate(enemy2, new Vector3(_under, StratSetEnemy += Random.Range(3, 6), transform.position.z), transform.rotation);
                        E2.GetComponent<Enemy2>().HP = E2.GetComponent<Enemy2>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E2, 20);
                    }
                    //敌人3
                    if (RanEnemy > 55 && RanEnemy < 60)
                    {
                        RanUnder2();
                        E3 = Instantiate(enemy3, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        E3.GetComponent<Enemy3>().HP = E3.GetComponent<Enemy3>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E3, 20);

                    }
                    //敌人4
                    if (RanEnemy < 70 && RanEnemy > 60)
                    {
                        RanUnder2();
                        E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                        E4.GetComponent<Enemy4>().HP = E4.GetComponent<Enemy4>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E4, 20);
                    }
                    //生成敌人5
                    if (RanEnemy > 70)
                    {
                        RanUnder2();
                        E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(4, 8), transform.position.z), transform.rotation);
                        E5.GetComponent<Enemy5>().HP = E5.GetComponent<Enemy5>().HP + ((StratSetEnemy - 900) / 2);
                        Destroy(E5, 20);
                    }
                }
            }
            if (Bg.transform.position.y - 20 < GameObject.Find("player").transform.position.y)
            {
                // Mode 2 backgrounds step only 0.2 to 0.5 units and last 10 seconds, so pieces are
                // denser but shorter-lived than in Mode 1.
                Bg = Instantiate(background, new Vector3(Random.Range(-3F, 3F), StratSetBg += Random.Range(0.2F, 0.5F), transform.position.z), new Quaternion(0, 0, Random.Range(0F, 1F), 1));
                Destroy(Bg, 10);

            }
        }
        //无限模式
        if(Mode == 3 && GameObject.Find("player").GetComponent<Player>().GameStrat)
        {
            //放置在平台位置
            if (U1.transform.position.y - 10 < GameObject.Find("player").transform.position.y)
            {
                // Mode 3 uses the same four-lane rows as Mode 1.
                U1 = Instantiate(under1, new Vector3(-1.5f, StratSet1 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U1, 10);
                U2 = Instantiate(under2, new Vector3(-0.5f, StratSet2 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U2, 10);
                U3 = Instantiate(under3, new Vector3(0.5f, StratSet3 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U3, 10);
                U4 = Instantiate(under4, new Vector3(1.5f, StratSet4 += ProLonth, transform.position.z), transform.rotation);
                Destroy(U4, 10);
                if (GameObject.Find("Canvas").GetComponent<UIManager>().DAOLU)
                {
                    U1.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U2.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U3.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                    U4.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
                }
                else
                {
                    U1.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U2.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U3.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                    U4.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
                }
            }
            //怪物的数量大小与位置
            if (StratSetEnemy - 20 < GameObject.Find("player").transform.position.y)
            {
                // E6Meto
                if (!E6S)
                {
                    // The first batch creates the single enemy6, one unit above the cursor. It
                    // gets no Destroy call here, and E6S stops another from being made.
                    RanUnder();
                    E6 = Instantiate(enemy6, new Vector3(_under, StratSetEnemy += Random.Range(1, 2), transform.position.z), transform.rotation);
                    // E6S must be set in the same step as the creation; without it, every batch
                    // would add another enemy6.
                    E6S = true;
                }
                //1-100米
                if (StratSetEnemy <= 100)
                {
                    // Each band sets E6's Aa, Ab and JINSHU before placing enemies, so enemy6
                    // takes the values of whichever band the cursor is in at each batch.
                    RanUnder();
                    E6.GetComponent<Enemy6>().Aa = 1;
                    E6.GetComponent<Enemy6>().Ab = 1.5f;
                    E6.GetComponent<Enemy6>().JINSHU = 1;
                    RanUnder();
                    // Trace from the start: enemy6 at 11, enemy4 at 16 and enemy5 at 76. The next
                    // batch waits until the player passes 56, then places enemies at 81 and 141;
                    // because 141 is above 100, band 2 also runs in that same frame.
                    E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += 5, transform.position.z), transform.rotation);
                    Destroy(E4, 50);
                    RanUnder();
                    // The 60-unit step makes the next batch wait until the player is within 20 of
                    // this enemy5's height. Mode 3 enemies live 50 seconds.
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += 60, transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                    

                }
                //101米到300米
                if (StratSetEnemy > 100 && StratSetEnemy <= 300)
                {
                    RanUnder();
                    E6.GetComponent<Enemy6>().Aa = 0.6F;
                    E6.GetComponent<Enemy6>().Ab = 1.1F;
                    E6.GetComponent<Enemy6>().JINSHU = 2;
                    RanUnder();
                    // Range(10, 50) with int arguments gives a gap of 10 to 49 units before the
                    // enemy4.
                    E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(10,50), transform.position.z), transform.rotation);
                    Destroy(E4, 50);
                    RanUnder();
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += 50, transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                    // No RanUnder() call comes between the two enemy5, so both share the lane
                    // chosen earlier, 40 units apart.
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += 40, transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                }
                //301米到700米
                if (StratSetEnemy > 300 && StratSetEnemy <= 700)
                {
                    RanUnder();
                    E6.GetComponent<Enemy6>().Aa = 0.6F;
                    E6.GetComponent<Enemy6>().Ab = 1f;
                    E6.GetComponent<Enemy6>().JINSHU = 3;
                    RanUnder();
                    E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(10, 50), transform.position.z), transform.rotation);
                    Destroy(E4, 50);
                    RanUnder();
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(10,50), transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                    // This enemy5 reuses the previous lane for the same reason and sits 10 to 49
                    // units higher.
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(10, 50), transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                }
                //701-1000
                if (StratSetEnemy > 700 && StratSetEnemy < 1000)
                {
                    // Band 4 gives enemy6 the lowest Aa and Ab of the four bands and sets JINSHU
                    // to 4.
                    RanUnder();
                    E6.GetComponent<Enemy6>().Aa = 0.5F;
                    E6.GetComponent<Enemy6>().Ab = 0.9F;
                    E6.GetComponent<Enemy6>().JINSHU = 4;
                    RanUnder();
                    E4 = Instantiate(enemy4, new Vector3(_under, StratSetEnemy += Random.Range(10, 50), transform.position.z), transform.rotation);
                    Destroy(E4, 50);
                    RanUnder();
                    // Here each enemy5 gap narrows to 10 to 19 units.
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(10, 20), transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                    E5 = Instantiate(enemy5, new Vector3(_under, StratSetEnemy += Random.Range(10, 20), transform.position.z), transform.rotation);
                    Destroy(E5, 50);
                }
            }
            // Mode 3 backgrounds use the same step and 10-second lifetime as Mode 2.
            if (Bg.transform.position.y - 20 < GameObject.Find("player").transform.position.y)
            {
                Bg = Instantiate(background, new Vector3(Random.Range(-3F, 3F), StratSetBg += Random.Range(0.2F, 0.5F), transform.position.z), new Quaternion(0, 0,Random.Range(0F,1F), 1));
                Destroy(Bg, 10);

            }
        }
    }
    /// <summary>
    /// Maps an int roll of 1 to 4 (the maximum 5 is excluded) onto the four lane x values with
    /// equal odds, so _under is always set to −1.5, −0.5, 0.5 or 1.5.
    /// </summary>
    void RanUnder()//随机平台
    {
        float RandomLocation = Random.Range(1, 5);
        if (RandomLocation == 1)//这个地方是随机平台1
        {
            _under = -1.5F;
        }
        if (RandomLocation == 2)//这个地方是随机平台2
        {
            _under = -0.5F;
        }
        if (RandomLocation == 3)//这个地方是随机平台3
        {
            _under = 0.5F;
        }
        if (RandomLocation == 4)//这个地方是随机平台4
        {
            _under = 1.5F;
        }
    }
    /// <summary>
    /// Same mapping for Mode 2's three lanes: the roll is 1 to 3, and _under becomes −1.5, 0 or
    /// 1.5.
    /// </summary>
    void RanUnder2()//随机平台
    {
        float RandomLocation = Random.Range(1, 4);
        if (RandomLocation == 1)//这个地方是随机平台1
        {
            _under = -1.5F;
        }
        if (RandomLocation == 2)//这个地方是随机平台2
        {
            _under = 0F;
        }
        if (RandomLocation == 3)//这个地方是随机平台3
        {
            _under = 1.5F;
        }
    }
    /// <summary>
    /// Loads Scene1 without touching PlayerPrefs, so CHONGLAI keeps its value and the next Awake
    /// acts on it.
    /// </summary>
    public void SceneL()
    {
        SceneManager.LoadScene("Scene1");
    }
    //重来
    public void CHONGLAI()
    {
        // Hides the end-of-run images and texts, sets CHONGLAI to 1, copies the current
        // ModeManager.Mode into MOSHI and reloads Scene1. The reloaded Awake then sees CHONGLAI as
        // 1 and starts play immediately.
        GameObject.Find("CHONGLAI").GetComponent<Image>().enabled = false;
        GameObject.Find("FANHUI").GetComponent<Image>().enabled = false;
        GameObject.Find("FENSHU").GetComponent<Text>().enabled = false;
        GameObject.Find("ZENGJIAJINBI").GetComponent<Text>().enabled = false;
        GameObject.Find("Die").GetComponent<Image>().enabled = false;
        
        
        if (!PlayerPrefs.HasKey("CHONGLAI"))
        {
            PlayerPrefs.SetFloat("CHONGLAI", 1);
            PlayerPrefs.Save();
        }
        else
        { 
        PlayerPrefs.SetFloat("CHONGLAI", 1);

        PlayerPrefs.Save();
        // Logs the stored value, which reads 1 right after the write.
        print(PlayerPrefs.GetFloat("CHONGLAI"));
            
        }

        // Both keys are saved before LoadScene is called, so the reloaded scene reads the new
        // values.
        PlayerPrefs.SetFloat("MOSHI", GameObject.Find("Mode").GetComponent<ModeManager>().Mode);
        PlayerPrefs.Save();
        SceneManager.LoadScene("Scene1");
    }
    public void FANHUIZHUYE()
    {
        // LoadScene with a scene name takes effect on the next frame, so the lines after it still
        // act on this scene's UI objects.
        SceneManager.LoadScene("Scene1");
       
        GameObject.Find("CHONGLAI").GetComponent<Image>().enabled = false;
        GameObject.Find("FANHUI").GetComponent<Image>().enabled = false;
        GameObject.Find("FENSHU").GetComponent<Text>().enabled = false;
        GameObject.Find("ZENGJIAJINBI").GetComponent<Text>().enabled = false;
        GameObject.Find("Die").GetComponent<Image>().enabled = false;
        // CHONGLAI is set to 0 whether or not the key existed, so the reloaded Awake does not call
        // StartGame.
        if (!PlayerPrefs.HasKey("CHONGLAI"))
        {
            PlayerPrefs.SetFloat("CHONGLAI", 0);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetFloat("CHONGLAI", 0);

            PlayerPrefs.Save();
           
        }
        GameObject.Find("FANHUIZHUYE").GetComponent<Image>().enabled = false;
        // The effect of OPEN lies in UIManager.
        GameObject.Find("Canvas").GetComponent<UIManager>().OPEN = true;
        // MOSHI goes back to 1 here regardless of the mode just played.
        PlayerPrefs.SetFloat("MOSHI", 1);
        PlayerPrefs.Save();
    }
    //生成第一个平台以及第一个怪物初始化整个东西连接
    public void S()
    {
        // Resets ProLonth and every cursor. It then places a first U1 1000 below the lane start,
        // so the row trigger fires on the next Update, and an enemy1 1000 below the enemy cursor.
        // The enemy trigger reads StratSetEnemy directly, not that enemy1. The same steps run for
        // every Mode value.
        if(Mode!=2)
        {
            //初始化
            ProLonth = 0.8F;
            StratSet1 = -4;
            StratSet2 = -4;
            StratSet3 = -4;
            StratSet4 = -4;
            StratSetEnemy = 10;
            StratSetBg = -4;
            // This U1 gets no Destroy call here; it only serves as the first height reference
            // until Update replaces it with the first row.
            U1 = Instantiate(under1, new Vector3(-1.5F, StratSet1 - 1000, transform.position.z), transform.rotation);
            // The sentinel follows the same DAOLU width rule as the rows.
            if (GameObject.Find("Canvas").GetComponent<UIManager>().DAOLU)
            {
                U1.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
            }
            else
            {
                U1.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
            }
            // This enemy1 gets no Destroy call here; E1 is overwritten by the first enemy1 placed
            // in Update.
            E1 = Instantiate(enemy1, new Vector3(1.5F, StratSetEnemy - 1000, transform.position.z), transform.rotation);

        }
        if (Mode == 2)
        {
            //初始化
            ProLonth = 0.8F;
            StratSet1 = -4;
            StratSet2 = -4;
            StratSet3 = -4;
            StratSet4 = -4;
            StratSetEnemy = 10;
            StratSetBg = -4;
            U1 = Instantiate(under1, new Vector3(-1.5F, StratSet1 - 1000, transform.position.z), transform.rotation);
            if (GameObject.Find("Canvas").GetComponent<UIManager>().DAOLU)
            {
                U1.GetComponent<Transform>().localScale = new Vector3(0.5F, 10f, 1f);
            }
            else
            {
                U1.GetComponent<Transform>().localScale = new Vector3(0F, 10f, 1f);
            }
            E1 = Instantiate(enemy1, new Vector3(1.5F, StratSetEnemy - 1000, transform.position.z), transform.rotation);

        }
        // Clearing STF here stops Update from calling S() again on the next frame.
        STF = false;
    }
}

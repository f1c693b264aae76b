/*
 * Drives one enemy: it picks its sprite from a stored appearance setting, climbs while its height
 * above the player is under 7 units, sidesteps about once a second, fires bullets at random
 * intervals and drops coins when a bullet touches it. Start applies the ModeManager choice, but
 * Update calls EWG every frame, so the PlayerPrefs value replaces it whenever that value is 1 to
 * 9. Update runs the firing timer Ti, while FixedUpdate runs the movement timer cTi and calls
 * Moves, whose step size depends on UnderManager.Mode. Each coin goes through J, which both spawns
 * a Gold object and adds one to the player's _GoldNumber.
 */
using UnityEngine;

public class Enemy6 : MonoBehaviour
{
    /// <summary>
    /// Sprites for appearance settings 1 to 9: WAIGUAN n is used when the setting equals n, and any
    /// other value leaves the current sprite unchanged.
    /// </summary>
    public Sprite WAIGUAN1;
    public Sprite WAIGUAN2;
    public Sprite WAIGUAN3;
    public Sprite WAIGUAN4;
    public Sprite WAIGUAN5;
    public Sprite WAIGUAN6;
    public Sprite WAIGUAN7;
    public Sprite WAIGUAN8;
    public Sprite WAIGUAN9;

    /// <summary>
    /// Aa and Ab bound the shot interval in seconds; with 1 and 2 a shot never comes before one
    /// second and always by the first frame past two seconds.
    /// </summary>
    public float Aa = 1;
    public float Ab = 2;

    /// <summary>
    /// Upward speed in units per second, set to 3 in Start and applied in FixedUpdate.
    /// </summary>
    private float Walk;

    public GameObject Gold;
    private GameObject GOLD;
    private float sideChoice;
    /// <summary>
    /// Above 50 the next sideways step inside the centre band goes left, below 50 it goes right.
    /// </summary>
    private float stepChoice;
    /// <summary>
    /// Seconds counted in FixedUpdate since the last sideways step.
    /// </summary>
    private float cTi;

    /// <summary>
    /// Coin multiplier read by JINBI; only the whole values 1 to 4 match a branch.
    /// </summary>
    public float JINSHU = 1;

    public GameObject Ebullet1;
    private GameObject EB1;
    /// <summary>
    /// Seconds since the last shot, reset to 0 by Update after each ATTACK.
    /// </summary>
    private float Ti;


    // Start is called before the first frame update
    void Start()
    {

        // Each of the nine checks looks up the Mode object again; a value outside 1 to 9 keeps the
        // sprite the SpriteRenderer already had.
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 1)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN1;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 2)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN2;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 3)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN3;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 4)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN4;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 5)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN5;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 6)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN6;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 7)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN7;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 8)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN8;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 9)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN9;
        }

        Walk = 3;

        GOLD = Instantiate(Gold, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(GOLD, 0f);

        // sideChoice is not read after this; stepChoice seeds the first sideways step in Moves.
        sideChoice = Random.Range(0, 100);
        stepChoice = Random.Range(0, 100);
        cTi = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Called before the timer, so the PlayerPrefs appearance is reapplied every frame and
        // overrides the choice made in Start.
        EWG();
        Ti += Time.deltaTime;

        // The threshold is a new random draw every frame, so the shot fires on the first frame Ti
        // reaches that draw: Ti 1.3 against 1.7 waits, and the next frame Ti 1.32 against 1.1
        // fires.
        if (Ti >= Random.Range(Aa , Ab))
        {
            ATTACK();
            // Resetting after ATTACK starts the next interval from zero, so any time past the
            // threshold is dropped.
            Ti = 0;
        }
    }

    private void FixedUpdate()
    {
        // The test is less than 7, so it also holds when the enemy is level with or below the
        // player.
        if (transform.position.y - GameObject.Find("player").transform.position.y < 7)
        {
            // Time.deltaTime inside FixedUpdate gives the fixed timestep, so this counts physics
            // time and Moves runs about once per second.
            cTi += Time.deltaTime;

            if (cTi > 1)
            {
                Moves();
                cTi = 0;
            }

            // Translate without a Space argument moves along the enemy's own up axis, so a rotated
            // enemy climbs along its rotation.
            transform.Translate(Vector3.up * Walk * Time.deltaTime);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Coins drop only while the enemy is under 8 units above the player; the enemy is not
        // removed here, so every such bullet rolls again.
        if (collision.tag == "Bullet" && transform.position.y - GameObject.Find("player").transform.position.y < 8)
        {
            JINBI();
        }
    }

    /// <summary>
    /// Rolls 1 to 100 and drops coins by band: 50 to 80 gives JINSHU coins, 80 to 90 twice that, 90
    /// to 95 four times, 95 to 100 six times, except JINSHU 3 there, which gives 16; below 50
    /// nothing.
    /// </summary>
    void JINBI()
    {
        // Random.Range with floats can return both ends, so the roll lies in 1 to 100; since every
        // band test is strict, exactly 50, 80, 90, 95 or 100 gives nothing. A roll of 85 with
        // JINSHU 2 calls J four times and raises _GoldNumber by 4.
        float roll = Random.Range(1f, 100f);
        if (roll > 50 && roll < 80)
        {
            // A JINSHU of 0, 5 or a fraction such as 2.5 matches no branch here or in the later
            // bands.
            if (JINSHU == 1)
            {
                J();
            }
            if (JINSHU == 2)
            {
                J();
                J();
            }
            if (JINSHU == 3)
            {
                J();
                J();
                J();
            }
            if (JINSHU == 4)
            {
                J();
                J();
                J();
                J();
            }
        }
        if (roll > 80 && roll < 90)
        {
            if (JINSHU == 1)
            {
                J();
                J();
            }
            if (JINSHU == 2)
            {
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 3)
            {
                J();
                J();
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 4)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
            }
        }
        if (roll > 90 && roll < 95)
        {
            if (JINSHU == 1)
            {
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 2)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 3)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 4)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();

            }
        }
        if (roll > 95 && roll < 100)
        {
            if (JINSHU == 1)
            {
                J();
                J();
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 2)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 3)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
            }
            if (JINSHU == 4)
            {
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
                J();
            }
        }
    }

    void J()
    {


        // Each coin lands up to 0.5 units from the enemy on x and y; GOLD keeps only the newest
        // coin.
        GOLD = Instantiate(Gold, new Vector3(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f), transform.position.z), transform.rotation);
        // The player's gold count rises at spawn time, one per call, so it equals the number of J
        // calls.
        GameObject.Find("player").GetComponent<Player>()._GoldNumber += 1;

    }

    void ATTACK()
    {

        // The bullet starts at the enemy's position and rotation and is destroyed after 6 seconds
        // unless removed earlier; EB1 holds only the latest one.
        EB1 = Instantiate(Ebullet1, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(EB1, 6f);

    }

    void Moves()
    {
        // Only Mode 3 and Mode 2 move the enemy, by 1 and 1.5 units; any other mode leaves x
        // unchanged.
        if (GameObject.Find("UnderManager").GetComponent<UnderManager>().Mode == 3)
        {
            // Outside -1 to 1 the step always points back toward the centre: x 1.4 becomes 0.4 and
            // x -1.2 becomes -0.2. At exactly 1 the random direction applies, so a low stepChoice
            // sends x to 2 and the next call brings it back to 1.
            if (transform.position.x > 1)
            {
                GetComponent<Transform>().position = new Vector3(transform.position.x - 1, transform.position.y, transform.position.z);
            }
            else
            {
                if (transform.position.x < -1)
                {
                    GetComponent<Transform>().position = new Vector3(transform.position.x + 1, transform.position.y, transform.position.z);
                }
                else
                {
                    // Inside the centre band the direction comes from stepChoice; exactly 50 means
                    // no step this time.
                    if (stepChoice > 50)
                    {
                        GetComponent<Transform>().position = new Vector3(transform.position.x - 1, transform.position.y, transform.position.z);
                    }
                    if (stepChoice < 50)
                    {
                        GetComponent<Transform>().position = new Vector3(transform.position.x + 1, transform.position.y, transform.position.z);
                    }
                }
            }
            // stepChoice is redrawn only after the step, so each step uses the value from the
            // previous call.
            stepChoice = Random.Range(0f, 100f);
        }

        if (GameObject.Find("UnderManager").GetComponent<UnderManager>().Mode == 2)
        {
            // From x 0 the enemy goes to 1.5 or -1.5 and the next call pulls it back to 0; from
            // 0.5 a left step lands on exactly -1, which still counts as inside the band.
            if (transform.position.x > 1)
            {
                GetComponent<Transform>().position = new Vector3(transform.position.x - 1.5f, transform.position.y, transform.position.z);
            }
            else
            {
                if (transform.position.x < -1)
                {
                    GetComponent<Transform>().position = new Vector3(transform.position.x + 1.5f, transform.position.y, transform.position.z);
                }
                else
                {
                    if (stepChoice > 50)
                    {
                        GetComponent<Transform>().position = new Vector3(transform.position.x - 1.5f, transform.position.y, transform.position.z);
                    }
                    if (stepChoice < 50)
                    {
                        GetComponent<Transform>().position = new Vector3(transform.position.x + 1.5f, transform.position.y, transform.position.z);
                    }
                }
            }
            stepChoice = Random.Range(0f, 100f);
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, which matches no branch, so the sprite set
    /// in Start stays; a change to the key shows on the next Update.
    /// </summary>
    public void EWG()
    {
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN1;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 2)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN2;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 3)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN3;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 4)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN4;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 5)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN5;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 6)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN6;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 7)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN7;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 8)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN8;
        }
        if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 9)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN9;
        }
    }
}

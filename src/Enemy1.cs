/*
 * Runs a tough enemy that moves once it nears the player, takes damage from bullets, shields and
 * bombs, and pays out gold when killed. Start chooses a sprite from ModeManager's GUAIWUWAIGUAN.
 * Update then calls EWG every frame, which re-picks the sprite from the saved preference whenever
 * it holds 1 to 9. OnTriggerEnter2D only lowers HP; the death check, gold reward and final
 * Ebullet2 spawn all happen in the next Update.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
    public Sprite WAIGUAN1, WAIGUAN2, WAIGUAN3, WAIGUAN4, WAIGUAN5, WAIGUAN6, WAIGUAN7, WAIGUAN8, WAIGUAN9;// Start is called before the first frame update
    public float HP;
    float Walk;
    public GameObject Ebullet2;
    GameObject EB2;
    public GameObject Gold;
    GameObject GOLD;
    void Start()
    {
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 1f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN1;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 2f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN2;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 3f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN3;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 4f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN4;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 5f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN5;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 6f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN6;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 7f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN7;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 8f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN8;
        }
        if (GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN == 9f)
        {
            GetComponent<SpriteRenderer>().sprite = WAIGUAN9;
        }
        // Inspector HP is a base raised by 300; a base of 0 becomes 300, which takes three hits
        // from a player ATK of 100.
        HP += 300;
        Walk = Random.Range(-6f, 2f);
        // The second assignment fixes Walk at -1, so the local Translate in Update moves the enemy
        // down one unit per second.
        Walk = -1f;
        // The Ebullet2 and Gold copies are destroyed with zero delay, so they are removed at the
        // end of this frame.
        EB2 = Instantiate(Ebullet2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation);
        Destroy(EB2, 0);
        GOLD = Instantiate(Gold, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation);
        Destroy(GOLD, 0);
    }
    void Update()
    {
        EWG();
        if (HP <= 0)
        {
            GOLD = Instantiate(Gold, new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y + Random.Range(-0.5f, 0.5f), this.transform.position.z), transform.rotation);
            GOLD = Instantiate(Gold, new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y + Random.Range(-0.5f, 0.5f), this.transform.position.z), transform.rotation);
            // Two coins are spawned within 0.5 units of the enemy, and the player's _GoldNumber
            // rises by 2 to match.
            GameObject.Find("player").GetComponent<Player>()._GoldNumber = GameObject.Find("player").GetComponent<Player>()._GoldNumber + 2;
            // Ebullet2 is spawned only when the enemy dies more than 1 unit above the player, and
            // that copy lasts 3 seconds.
            if ((this.transform.position.y - GameObject.Find("player").transform.position.y )> 1f)
            {
                EB2 = Instantiate(Ebullet2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation);
                Destroy(EB2, 3);
            }
            // Destroy takes effect at the end of the frame, so the movement check below still runs
            // this frame.
            Destroy(this.gameObject);
        }
        // The enemy stays put until it is less than 7 units above the player, which includes any
        // position below the player.
        if ((this.transform.position.y - GameObject.Find("player").transform.position.y) < 7f)
        {
            this.transform.Translate(Vector3.up * Walk * Time.deltaTime);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Bullet hits count only within 8 units above the player, so enemies farther up ignore
        // shots.
        if (collision.tag == "Bullet"&& (this.transform.position.y - GameObject.Find("player").transform.position.y) < 8f)
        {
            HP -= GameObject.Find("player").GetComponent<Player>().ATK;
        }
        if (collision.tag == "DUN")
        {
            // Subtracting 10000 kills on the next Update whenever the inspector base HP is at most
            // 9700.
            HP -= 10000;

        }
        if (collision.tag == "Zhadan")
        {
            print("被炸死了");
            HP -= 10000f;
        }
    }
    /// <summary>
    /// Runs every frame from Update, so any change to the saved preference reskins living enemies
    /// at once.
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

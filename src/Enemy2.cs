/*
 * Runs a weaker enemy with a random walk speed that takes bullet and bomb damage like Enemy1 and
 * gives one coin per kill. Start takes its sprite from ModeManager and adds 101 to HP. Update
 * keeps re-skinning it from the saved GUAIWUWAIGUAN value through EWG, handles the HP death check,
 * and moves the enemy when it is near the player. A shield hit while the DUN sprite is visible
 * kills it directly in the trigger handler.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour
{
    public Sprite WAIGUAN1, WAIGUAN2, WAIGUAN3, WAIGUAN4, WAIGUAN5, WAIGUAN6, WAIGUAN7, WAIGUAN8, WAIGUAN9;// Start is called before the first frame update
    public float HP;
    float Walk;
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
        // With an inspector base of 0, HP is 101, so an ATK of 50 needs three hits: 101, 51, 1,
        // then -49.
        HP += 101;
        // Walk lies from -6 to 2, so each enemy moves down at up to 6 units per second or up at up
        // to 2; a value near 0 leaves it almost still.
        Walk = Random.Range(-6f, 2f);

        GOLD = Instantiate(Gold, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation);
        // This Gold copy is destroyed with zero delay, so it is removed at the end of this frame.
        Destroy(GOLD, 0);
    }
    void Update()
    {
        EWG();
        if (HP <= 0)
        {
            // One coin is spawned within 0.5 units of the enemy, and _GoldNumber rises by 1.
            GOLD = Instantiate(Gold, new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y + Random.Range(-0.5f, 0.5f), this.transform.position.z), transform.rotation);
            GameObject.Find("player").GetComponent<Player>()._GoldNumber = GameObject.Find("player").GetComponent<Player>()._GoldNumber + 1;
            Destroy(this.gameObject);
        }
        // Movement starts only once the enemy is less than 7 units above the player.
        if ((this.transform.position.y - GameObject.Find("player").transform.position.y) < 7f)
        {
            this.transform.Translate(Vector3.up * Walk * Time.deltaTime);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // As in Enemy1, shots at enemies more than 8 units above the player do no damage.
        if (collision.tag == "Bullet" && (this.transform.position.y - GameObject.Find("player").transform.position.y) < 8f)
        {
            HP -= GameObject.Find("player").GetComponent<Player>().ATK;
        }
        // The shield counts only while the object named DUN has its SpriteRenderer enabled; then
        // the kill and its coin happen here instead of through HP.
        if (collision.tag == "DUN" && GameObject.Find("DUN").GetComponent<SpriteRenderer>().enabled == true)
        {
            GOLD = Instantiate(Gold, new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y + Random.Range(-0.5f, 0.5f), this.transform.position.z), transform.rotation);
            GameObject.Find("player").GetComponent<Player>()._GoldNumber = GameObject.Find("player").GetComponent<Player>()._GoldNumber + 1;
            Destroy(this.gameObject);
            print("E2Hp-10000");
        }
        if (collision.tag == "Zhadan")
        {
            print("被炸死了");
            // Bomb damage goes through HP, so this death is handled by the next Update; 10000 is
            // enough for any base HP up to 9899.
            HP -= 10000f;
        }
    }
    /// <summary>
    /// Values outside 1 to 9 leave the sprite chosen in Start.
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

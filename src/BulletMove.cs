/*
 * Moves a player bullet straight up and skins it from the saved JUESEWAIGUAN value. It is removed
 * on hitting an Enemy-tagged collider, where it spawns the boom prefab, or after climbing 10 units
 * above the player.
 */
using UnityEngine;

public class BulletMove : MonoBehaviour
{
    public GameObject boom;
    GameObject Bo;
    public float MoveSpeed = 20;
    public Sprite J1, J2, J3, J4, J5, J6, J7, J8, J9;
    // Start is called before the first frame update
    void Start()
    {
        // This boom copy is destroyed with zero delay, so it is removed at the end of this frame.
        Bo = Instantiate(this.boom, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation);
        Destroy(Bo, 0);
        // Values 1 to 9 pick J1 to J9; any other value, including 0 when the key was never saved,
        // keeps the prefab's sprite.
        if (PlayerPrefs.GetInt("JUESEWAIGUAN")==1)
        {
            print(1);
            GetComponent<SpriteRenderer>().sprite = J1;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 2)
        {
            print(2);
            GetComponent<SpriteRenderer>().sprite = J2;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 3)
        {
            GetComponent<SpriteRenderer>().sprite = J3;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 4)
        {
            GetComponent<SpriteRenderer>().sprite = J4;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 5)
        {
            GetComponent<SpriteRenderer>().sprite = J5;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 6)
        {
            GetComponent<SpriteRenderer>().sprite = J6;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 7)
        {
            GetComponent<SpriteRenderer>().sprite = J7;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 8)
        {
            GetComponent<SpriteRenderer>().sprite = J8;
        }
        if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 9)
        {
            GetComponent<SpriteRenderer>().sprite = J9;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void FixedUpdate()
    {
        transform.Translate(Vector3.up * MoveSpeed * Time.deltaTime);
        // The limit follows the player, so bullets are culled relative to the player's current
        // height rather than a fixed screen edge.
        if (this.transform.position.y >= GameObject.Find("player").transform.position.y + 10f)
        {
            Destroy(this.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Enemy")
        {
            // Unlike the copy made in Start, this boom is not destroyed here.
            Bo = Instantiate(this.boom, new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z), transform.rotation);
            Destroy(this.gameObject);
        }
    }
}

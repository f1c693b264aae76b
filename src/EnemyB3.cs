/*
 * Runs a short-lived attack object that rises 3 units per second, blinks between two sprites, then
 * turns into a tall beam and removes itself. DAIJI follows a timeline on age: blinking until 3
 * seconds, a sound once after 2.8, the beam sprite, a 2 by 80 scale and camera shake from 3, shake
 * off after 3.3 and destruction after 3.5. Touching the player sets its IsHit flag only before 3.2
 * seconds.
 */
using UnityEngine;

public class EnemyB3 : MonoBehaviour
{


    private float blinkTime;
    private float age;
    bool showsMoren1 = true;
    bool soundPending = true;
    public AudioSource A;//火炮播放器
    public AudioClip B;//火炮
    public Sprite moren1;
    public Sprite moren2;
    public Sprite morenbao1;
    public Sprite morenbao2;

    // Start is called before the first frame update
    void Start()
    {
        blinkTime = 0;
        age = 0;
        showsMoren1 = true;
    }

    // Update is called once per frame
    void Update()
    {
        DAIJI();
    }

    private void FixedUpdate()
    {
        // Down times -3 gives upward motion in world space, unaffected by the object's rotation.
        transform.Translate(Vector3.down * -3 * Time.deltaTime, Space.World);
    }

    void DAIJI()
    {

        blinkTime += Time.deltaTime;
        age += Time.deltaTime;
        if (blinkTime > 0.5 && age < 3)
        {
            if (showsMoren1 == true)
            {
                GetComponent<SpriteRenderer>().sprite = moren2;
                showsMoren1 = false;
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = moren1;
                showsMoren1 = true;
            }
            blinkTime = 0;
        }
        if (age > 2.8 && soundPending == true)
        {
            A.Play();
            soundPending = false;
        }
        if (age > 3)
        {

            GameObject.Find("Main Camera").GetComponent<Canera>().HUANGDONG = true;
            GetComponent<SpriteRenderer>().sprite = morenbao1;
            GetComponent<Transform>().localScale = new Vector3(2, 80, 1);
        }
        // After 3.3 both this block and the one above run each frame, so the shake flag is set
        // true and then false, ending each frame false.
        if (age > 3.3)
        {
            GameObject.Find("Main Camera").GetComponent<Canera>().HUANGDONG = false;
            GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, 100);
        }
        if (age > 3.5)
        {

            Destroy(gameObject);
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player" && age < 3.2 && transform.position.y - GameObject.Find("player").GetComponent<Transform>().position.y < 9)
        {

            GameObject.Find("player").GetComponent<Player>().IsHit = true;
        }
    }
}

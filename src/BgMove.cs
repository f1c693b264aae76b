/*
 * Gives a background sprite a random size and drift and picks its image from the saved
 * BEIJINGWAIGUAN preference. Start rolls a scale of 0.1 to 0.3 and a speed, then assigns one of B1
 * to B9. The value 8 instead makes the sprite translucent and picks one of B81 to B89 at random.
 * Values outside 1 to 9 keep the prefab's sprite. FixedUpdate reapplies the scale and moves the
 * object each physics step.
 */
using UnityEngine;

public class BgMove : MonoBehaviour
{
    float Sj, Sj2;
    public Sprite B1, B2, B3, B4, B5, B6, B7, B81, B82, B83, B84, B85, B86, B87, B88, B89, B9;
    // Start is called before the first frame update
    void Start()
    {
        // Sj2 lies in -1 to 0 and is multiplied by Vector3.down, so the object moves up by up to
        // one unit per second; for example, -0.5 gives 0.5 units per second upward.
        Sj2 = Random.Range(-1f, 0f);
        Sj=Random.Range(0.1f,0.3f);
        GetComponent<Transform>().localScale = new Vector3(Sj, Sj, 1);
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = B1;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 2)
        {
            GetComponent<SpriteRenderer>().sprite = B2;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 3)
        {
            GetComponent<SpriteRenderer>().sprite = B3;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 4)
        {
            GetComponent<SpriteRenderer>().sprite = B4;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 5)
        {
            GetComponent<SpriteRenderer>().sprite = B5;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 6)
        {
            GetComponent<SpriteRenderer>().sprite = B6;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 7)
        {
            GetComponent<SpriteRenderer>().sprite = B7;
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 8)
        {
            // An alpha of 0.3 leaves these variant backgrounds mostly see-through.
            GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.3f);
            // The int overload of Random.Range excludes its upper bound, so variant is a whole
            // number from 1 to 9, one for each of B81 to B89.
            float variant = Random.Range(1, 10);
            if (variant == 1)
            {
                GetComponent<SpriteRenderer>().sprite = B81;
            }
            if (variant == 2)
            {
                GetComponent<SpriteRenderer>().sprite = B82;
            }
            if (variant == 3)
            {
                GetComponent<SpriteRenderer>().sprite = B83;
            }
            if (variant == 4)
            {
                GetComponent<SpriteRenderer>().sprite = B84;
            }
            if (variant == 5)
            {
                GetComponent<SpriteRenderer>().sprite = B85;
            }
            if (variant == 6)
            {
                GetComponent<SpriteRenderer>().sprite = B86;
            }
            if (variant == 7)
            {
                GetComponent<SpriteRenderer>().sprite = B87;
            }
            if (variant == 8)
            {
                GetComponent<SpriteRenderer>().sprite = B88;
            }
            if (variant == 9)
            {
                GetComponent<SpriteRenderer>().sprite = B89;
            }
        }
        if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 9)
        {
            GetComponent<SpriteRenderer>().sprite = B9;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
    void FixedUpdate()
    {
        GetComponent<Transform>().localScale = new Vector3(Sj, Sj, 1);
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, and Translate moves along
        // the object's local axes.
        this.transform.Translate(Vector3.down * Sj2 * Time.deltaTime);
    }
}

/*
 * A one-hit shield, hidden at start: DUNon shows it with Hp 1 and calls the player's
 * BulletSpeedON, and an Enemy-tagged trigger contact drains it.
 */
using UnityEngine;

public class DUN : MonoBehaviour
{

    public bool DUNON;
    public float Hp = 1f;


    void Start()
    {
        GetComponent<SpriteRenderer>().enabled = false;
    }


    void Update()
    {
        // Runs every frame while Hp stays at or below zero, so BulletSpeedOFF repeats until DUNon
        // resets Hp.
        if(Hp <= 0)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            DUNON = false;
            GameObject.Find("player").GetComponent<Bullet>().BulletSpeedOFF();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Enemy")
        {
            Hp = Hp - 1f;
        }
    }

    public void DUNon()
    {
        GameObject.Find("player").GetComponent<Bullet>().BulletSpeedON();
        Hp = 1f;
        GetComponent<SpriteRenderer>().enabled = true;
    }
}

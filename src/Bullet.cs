/*
 * Fires the bullet prefab from this object's position on a timer and plays Shoot each time, but
 * only while the player's GameStrat is true; BulletSpeedON and BulletSpeedOFF change the interval.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public float protime = 0.15f;
    public GameObject bullet;
    float prot;
    public AudioSource Shoot;
    // Start is called before the first frame update
    void Start()
    {
       
    }
    void Awake()
    {
        Shoot.playOnAwake = false;
    }
    // Update is called once per frame
    void Update()
    {
       
    }
    void FixedUpdate()
    {
        if (!GameObject.Find("player").GetComponent<Player>().GameStrat)
        {
            return;
        }
        prot += Time.deltaTime;
        if (prot >= protime)
        {
            Shoot.Play();
            Instantiate(bullet, this.transform.position, this.transform.rotation);
            // The timer resets to 0 instead of subtracting protime, so with a 0.02 s step and
            // protime 0.15 a shot comes every 8 steps, or 0.16 s.
            prot = 0;
        }
        
    }
    public void BulletSpeedON()
    {
        protime = 0.1f;
    }
    public void BulletSpeedOFF()
    {
        protime = 0.2f;
    }
}

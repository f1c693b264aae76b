/*
 * Moves an enemy bullet straight down in world space at MoveSpeed units per second and settles its
 * hits against the player and the shield. The shield counts as active while the SpriteRenderer on
 * the object named DUN is enabled.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour
{
    public GameObject boom;


    
    public float MoveSpeed = 5;
    private GameObject Bo;
    // Start is called before the first frame update
    void Start()
    {
        Bo = Instantiate(boom, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Destroy(Bo, 0f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {
        transform.Translate(Vector3.down * MoveSpeed * Time.deltaTime, Space.World);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // With the shield active a player hit is ignored and the bullet flies on until it
            // touches the DUN collider; otherwise it spawns boom, marks the player hit and removes
            // itself.
            if (GameObject.Find("DUN").GetComponent<SpriteRenderer>().enabled == false)
            {
                Bo = Instantiate(boom, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
                GameObject.Find("player").GetComponent<Player>().IsHit = true;
                Destroy(gameObject);
            }
        }

        if (collision.tag == "DUN")
        {
            if (GameObject.Find("DUN").GetComponent<SpriteRenderer>().enabled == true)//如果这个颜色组件处于启用状态
            {
                Destroy(gameObject);
            }
        }
    }
}

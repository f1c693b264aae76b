using UnityEngine;

/// <summary>
/// Coin that flies to the gold counter near the top left of the player's view.
/// </summary>
public class GoldManager : MonoBehaviour
{
    private float MoveSpeed;
    public AudioSource A;

    // Start is called before the first frame update
    void Start()
    {
        // A random delay of up to 0.2 seconds keeps many coins from playing their sound at once.
        Invoke("p", Random.Range(0f, 0.2f));

        MoveSpeed = 10;
    }

    // Update is called once per frame
    void Update()
    {
        // Removed once x reaches -2.04 or less, just short of the -2.24 target.
        if (transform.position.x + 2.24f <= 0.2)
        {
            Destroy(gameObject);
        }
        gameObject.transform.localPosition =
            Vector3.MoveTowards(gameObject.transform.localPosition, new Vector3(-2.24f, GameObject.Find("player").GetComponent<Player>().transform.position.y + 8.2f, 0), MoveSpeed * Time.deltaTime);// 移动到目标位置

        // Called every frame, so the coin is removed 3 seconds after its last Update.
        Destroy(gameObject, 3f);
    }

    void p()
    {
        A.Play();
    }
}

/*
 * Keeps the camera at x 0 and 4 units above the player, quits on Escape, and drags the BEIJINGBU
 * object along with it.
 */
using UnityEngine;

public class Canera : MonoBehaviour
{
    public GameObject pl;
    public bool HUANGDONG;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        // BEIJINGBU is placed before the camera moves, so it uses last frame's camera position and
        // trails by one frame.
        GameObject.Find("BEIJINGBU").GetComponent<Transform>().position = new Vector3(this.GetComponent<Transform>().position.x, this.GetComponent<Transform>().position.y, 0f);
        this.transform.position = new Vector3(0, pl.transform.position.y + 4, -10);
        if (HUANGDONG)
        {
            this.transform.position = new Vector3(Random.Range(-0.2f, 0.2f), pl.transform.position.y + Random.Range(3.5f, 4.5f), -10);
        }
    }
}

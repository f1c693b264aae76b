/*
 * Shows the logo, starts fading it about two seconds in and loads Scene1 about five seconds after
 * the first frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LOGO : MonoBehaviour
{
    private float alpha;
    // Start is called before the first frame update
    void Start()
    {
        alpha = GameObject.Find("LOGO").GetComponent<SpriteRenderer>().color.a;
    }

    // Update is called once per frame
    void Update()
    {

        Invoke("S", 5);

        alpha = GameObject.Find("LOGO").GetComponent<SpriteRenderer>().color.a;
        if (alpha > 0.01)
        {
            Invoke("L", 2);
        }

    }

    void S()
    {
        SceneManager.LoadScene("Scene1");
    }

    void L()
    {
        if (alpha != 0)
        {
            // Each call moves alpha toward 0 by 3 times deltaTime of what remains, so at 0.016
            // seconds 1 becomes 0.952, and the colour is reset to white.
            GameObject.Find("LOGO").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Mathf.Lerp(alpha, 0, 3 * Time.deltaTime));
        }
    }
}

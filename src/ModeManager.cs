/*
 * Holds appearance choices and a mode number as public fields for other scripts; its lifecycle
 * methods do nothing.
 */
using UnityEngine;

public class ModeManager : MonoBehaviour
{
    public float JUESEWAIGUAN;
    public float GUAIWUWAIGUAN;
    public float BEIJINGWAIGUAN;
    public float Mode = 1;
    void Awake()
    {
    }

    void Start()
    {
    }
    void Update()
    {

    }
}

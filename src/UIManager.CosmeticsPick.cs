/*
 * Nine public methods follow the same pattern: each moves the scene object named
 * "WAIGUANXUANZHONG" onto the world position of the matching object "WAIGUAN1" to "WAIGUAN9", then
 * stores that number as a float in wgN. The methods share only that marker object and wgN, so the
 * last one called decides both, and they can run in any order.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.UI;

public partial class UIManager : MonoBehaviour
{
    public void WAIGUAN1()
        {
            // This copies the world position, so the marker lands on the target even if the two
            // objects have different parents. GameObject.Find only returns active objects, so both
            // must be active, or this line throws.
            GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
            // Because this runs after the move, a failed lookup above leaves wgN at its previous
            // value.
            wgN = 1f;
        }
        
    public void WAIGUAN2()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
        wgN = 2f;
    }
    
    public void WAIGUAN3()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
        wgN = 3f;
    }
    
    public void WAIGUAN4()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
        wgN = 4f;
    }
    
    public void WAIGUAN5()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
        wgN = 5f;
    }
    
    public void WAIGUAN6()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
        wgN = 6f;
    }
    
    public void WAIGUAN7()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
        wgN = 7f;
    }
    
    public void WAIGUAN8()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
        wgN = 8f;
    }
    
    public void WAIGUAN9()
    {
        GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
        // This is the highest value any of these methods stores in wgN.
        wgN = 9f;
    }
}

/*
 * Grants one random reward by picking a category from 1 to 4 and an item from 1 to 9, which
 * selects one of 36 PlayerPrefs keys, then adds a drawn quantity of 1 to 3 to that key. If the
 * chosen key holds -1, nothing is added and a runaway sprite and notice are shown instead. Any
 * other stored value is increased and saved at once, including the 0 that GetInt returns for a
 * missing key. In both cases the result sprite goes on the Image of the scene object named ZHANSHI
 * and the quantity or notice goes on the Text of ZHANSHIT, and then HUODETISHI is called. Both
 * objects are found by name on every use, so they must be active in the loaded scene when the
 * method runs.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class UIManager : MonoBehaviour
{
    #region 游戏结束UI
    #region 广告奖励2
    /// <summary>
    /// Takes no input and returns nothing. All of its effect lands in PlayerPrefs and on the two UI
    /// objects. Each call makes a fresh draw, so two calls can grant two rewards, or the same key
    /// twice.
    /// </summary>
    public void GUANGGAOJIANGLI2()
    {
        // The float overload of Random.Range can return its upper bound, so the value is at most
        // 100 and this test passes on every call. The whole draw below therefore runs each time
        // the method is called.
        if (UnityEngine.Random.Range(0f, 100f) <= 100f)
        {
            // The int overload of Random.Range excludes its upper bound, so itemIndex is a whole
            // number from 1 to 9 held in a float. Because it holds an exact whole value, the ==
            // comparisons below match exactly.
            float itemIndex = UnityEngine.Random.Range(1, 10);
            // Likewise, category is 1, 2, 3 or 4. For example, a draw of 3 selects the BEIJING
            // keys and the B sprites.
            float category = UnityEngine.Random.Range(1, 5);
            // count is 1, 2 or 3, because 4 is excluded. The same value is both shown on screen
            // and added to the stored value.
            int count = UnityEngine.Random.Range(1, 4);
            // This text is written before the key is checked. On a grant it stays on screen, while
            // the runaway branch overwrites it.
            GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "数量：" + count;
            // This first family uses the JUESE1 to JUESE9 keys. The blocks are separate ifs, not
            // else-ifs. itemIndex and category are never reassigned, so exactly one item block
            // across all four families runs per call.
            if (category == 1)
            {
                // Each item block pairs one key with the sprite field of the same number, here
                // JUESE1 with J1. A new item number would need both a new block and a wider upper
                // bound on the itemIndex draw.
                if (itemIndex == 1)
                {
                    // GetInt returns 0 for a key that was never set, so only an explicitly stored
                    // -1 takes this branch. A stored 0 or any positive value goes to the grant.
                    if (PlayerPrefs.GetInt("JUESE1") == -1)
                    {
                        // Replaces the quantity text set earlier, so the player does not see a
                        // count that was not granted.
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        // TOUPAOLE is shown instead of the item's own sprite. All 36 blocks use
                        // this same sprite for the runaway case.
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        // In both branches HUODETISHI is called only after the sprite and text are
                        // set, so it runs with the final result of this draw already on screen.
                        HUODETISHI();
                        // Logs to the console only. The key stays at -1, so every later draw of
                        // JUESE1 lands in this branch again.
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // Reads the current value and writes it back plus count. For example,
                        // JUESE1 at 2 with count = 1 becomes 3.
                        PlayerPrefs.SetInt("JUESE1", PlayerPrefs.GetInt("JUESE1") + count);
                        // Save writes PlayerPrefs to storage immediately, so the grant persists
                        // even if the app closes before any later save.
                        PlayerPrefs.Save();
                        // J1 is set only on this branch, so this sprite appears only when the
                        // grant was actually stored.
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J1;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 2)
                {
                    if (PlayerPrefs.GetInt("JUESE2") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE2", PlayerPrefs.GetInt("JUESE2") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J2;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 3)
                {
                    if (PlayerPrefs.GetInt("JUESE3") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE3", PlayerPrefs.GetInt("JUESE3") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J3;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 4)
                {
                    if (PlayerPrefs.GetInt("JUESE4") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE4", PlayerPrefs.GetInt("JUESE4") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J4;
                        HUODETISHI();
                    }
                }
                // Within a family each itemIndex value has a one-in-nine chance, and each family
                // has a one-in-four chance. So JUESE5 is picked on about one call in 36, and the
                // same holds for every key.
                if (itemIndex == 5)
                {
                    if (PlayerPrefs.GetInt("JUESE5") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE5", PlayerPrefs.GetInt("JUESE5") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J5;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 6)
                {
                    if (PlayerPrefs.GetInt("JUESE6") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE6", PlayerPrefs.GetInt("JUESE6") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J6;
                        HUODETISHI();
                    }
                }
                // The category test keeps the other families from running. Within this family, all
                // nine itemIndex tests still run even after one has matched.
                if (itemIndex == 7)
                {
                    if (PlayerPrefs.GetInt("JUESE7") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE7", PlayerPrefs.GetInt("JUESE7") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J7;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 8)
                {
                    if (PlayerPrefs.GetInt("JUESE8") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE8", PlayerPrefs.GetInt("JUESE8") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J8;
                        HUODETISHI();
                    }
                }
                // 9 is the highest value the itemIndex draw can give, so this is the last block of
                // the family.
                if (itemIndex == 9)
                {
                    if (PlayerPrefs.GetInt("JUESE9") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("JUESE9", PlayerPrefs.GetInt("JUESE9") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J9;
                        HUODETISHI();
                    }
                }
            }
            // This second family uses the GUAIWU1 to GUAIWU9 keys and follows the same rule. A
            // stored -1 shows the runaway notice, and any other value gains the drawn count.
            if (category == 2)
            {
                // itemIndex takes the same values as above. Here the keys switch to GUAIWU and the
                // sprites to G1 to G9.
                if (itemIndex == 1)
                {
                    if (PlayerPrefs.GetInt("GUAIWU1") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // As an example, GUAIWU1 stored as 0 with count = 3 becomes 3. Save
                        // follows at once so the count persists.
                        PlayerPrefs.SetInt("GUAIWU1", PlayerPrefs.GetInt("GUAIWU1") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G1;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 2)
                {
                    if (PlayerPrefs.GetInt("GUAIWU2") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU2", PlayerPrefs.GetInt("GUAIWU2") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G2;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 3)
                {
                    // On the grant path GUAIWU3 is read twice, once here and once inside SetInt.
                    // Nothing between the two reads changes it, so the check and the sum use the
                    // same value.
                    if (PlayerPrefs.GetInt("GUAIWU3") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU3", PlayerPrefs.GetInt("GUAIWU3") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G3;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 4)
                {
                    if (PlayerPrefs.GetInt("GUAIWU4") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU4", PlayerPrefs.GetInt("GUAIWU4") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G4;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 5)
                {
                    if (PlayerPrefs.GetInt("GUAIWU5") == -1)
                    {
                        // The notice and sprite here are the same ones the JUESE blocks use. Only
                        // the key that was checked differs.
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // count is added with no upper limit, so repeated grants keep raising
                        // GUAIWU5 by 1 to 3 each time.
                        PlayerPrefs.SetInt("GUAIWU5", PlayerPrefs.GetInt("GUAIWU5") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G5;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 6)
                {
                    if (PlayerPrefs.GetInt("GUAIWU6") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU6", PlayerPrefs.GetInt("GUAIWU6") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G6;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 7)
                {
                    if (PlayerPrefs.GetInt("GUAIWU7") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU7", PlayerPrefs.GetInt("GUAIWU7") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G7;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 8)
                {
                    if (PlayerPrefs.GetInt("GUAIWU8") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU8", PlayerPrefs.GetInt("GUAIWU8") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G8;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 9)
                {
                    if (PlayerPrefs.GetInt("GUAIWU9") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("GUAIWU9", PlayerPrefs.GetInt("GUAIWU9") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G9;
                        HUODETISHI();
                    }
                }
            }
            // This third family uses the BEIJING1 to BEIJING9 keys with the B1 to B9 sprites. It
            // applies the same -1 rule as the other families.
            if (category == 3)
            {
                if (itemIndex == 1)
                {
                    // For example, if BEIJING1 holds -1 and count = 3, the key stays at -1 and the
                    // notice replaces the quantity text.
                    if (PlayerPrefs.GetInt("BEIJING1") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING1", PlayerPrefs.GetInt("BEIJING1") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B1;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 2)
                {
                    if (PlayerPrefs.GetInt("BEIJING2") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING2", PlayerPrefs.GetInt("BEIJING2") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B2;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 3)
                {
                    if (PlayerPrefs.GetInt("BEIJING3") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING3", PlayerPrefs.GetInt("BEIJING3") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B3;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 4)
                {
                    // The key string here must match the one in SetInt below. If the two differed,
                    // the check would read one entry and the grant would write another.
                    if (PlayerPrefs.GetInt("BEIJING4") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING4", PlayerPrefs.GetInt("BEIJING4") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B4;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 5)
                {
                    if (PlayerPrefs.GetInt("BEIJING5") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // As an example, with category = 3, itemIndex = 5 and count = 2, a stored
                        // BEIJING5 of 4 becomes 6 and the B5 sprite is shown.
                        PlayerPrefs.SetInt("BEIJING5", PlayerPrefs.GetInt("BEIJING5") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B5;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 6)
                {
                    if (PlayerPrefs.GetInt("BEIJING6") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // The B6 sprite shown below belongs to BEIJING6, following the same number
                        // pairing as the other families.
                        PlayerPrefs.SetInt("BEIJING6", PlayerPrefs.GetInt("BEIJING6") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B6;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 7)
                {
                    if (PlayerPrefs.GetInt("BEIJING7") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING7", PlayerPrefs.GetInt("BEIJING7") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B7;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 8)
                {
                    if (PlayerPrefs.GetInt("BEIJING8") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING8", PlayerPrefs.GetInt("BEIJING8") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B8;
                        HUODETISHI();
                    }
                }
                // This is the last block of the BEIJING family, for the highest possible
                // itemIndex.
                if (itemIndex == 9)
                {
                    if (PlayerPrefs.GetInt("BEIJING9") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BEIJING9", PlayerPrefs.GetInt("BEIJING9") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B9;
                        HUODETISHI();
                    }
                }
            }
            // This fourth family uses the BGM1 to BGM9 keys. category is never above 4, so no draw
            // falls outside these four families.
            if (category == 4)
            {
                // BGM1 pairs with the M1 sprite. Here the sprite letter does not match the key
                // prefix, unlike the J, G and B pairings.
                if (itemIndex == 1)
                {
                    if (PlayerPrefs.GetInt("BGM1") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // For example, BGM1 stored as 0 with count = 1 becomes 1. A key that was
                        // never set gives the same result, because GetInt returns 0 for it.
                        PlayerPrefs.SetInt("BGM1", PlayerPrefs.GetInt("BGM1") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M1;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 2)
                {
                    if (PlayerPrefs.GetInt("BGM2") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BGM2", PlayerPrefs.GetInt("BGM2") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M2;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 3)
                {
                    if (PlayerPrefs.GetInt("BGM3") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BGM3", PlayerPrefs.GetInt("BGM3") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M3;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 4)
                {
                    if (PlayerPrefs.GetInt("BGM4") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // As in the other families, the stored value grows by the drawn count on
                        // each grant, for example 5 plus 3 gives 8.
                        PlayerPrefs.SetInt("BGM4", PlayerPrefs.GetInt("BGM4") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M4;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 5)
                {
                    if (PlayerPrefs.GetInt("BGM5") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BGM5", PlayerPrefs.GetInt("BGM5") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M5;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 6)
                {
                    if (PlayerPrefs.GetInt("BGM6") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        // The read, the add and the Save happen in that order. Save runs after
                        // SetInt, so the new value is the one written to storage.
                        PlayerPrefs.SetInt("BGM6", PlayerPrefs.GetInt("BGM6") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M6;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 7)
                {
                    if (PlayerPrefs.GetInt("BGM7") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BGM7", PlayerPrefs.GetInt("BGM7") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M7;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 8)
                {
                    if (PlayerPrefs.GetInt("BGM8") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BGM8", PlayerPrefs.GetInt("BGM8") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M8;
                        HUODETISHI();
                    }
                }
                if (itemIndex == 9)
                {
                    // This is the final runaway check the method can reach, for category 4 with
                    // itemIndex 9.
                    if (PlayerPrefs.GetInt("BGM9") == -1)
                    {
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else
                    {
                        print("展示抽到的奖品");
                        PlayerPrefs.SetInt("BGM9", PlayerPrefs.GetInt("BGM9") + count);
                        PlayerPrefs.Save();
                        // M9 is the last grant sprite in the method. After this block only the
                        // debug prints remain.
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M9;
                        HUODETISHI();
                    }
                }
            }
            // Logs the two drawn values after all the blocks have run. Both print as whole
            // numbers, for example 7 and 2, which name the key that was used: GUAIWU7 in this
            // example.
            print(itemIndex);
            print(category);
        }
    }
    #endregion
    #endregion
}

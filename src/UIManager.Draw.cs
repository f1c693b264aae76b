/*
 * Runs a paid lottery draw. Each draw costs 300 from the "gold" float in PlayerPrefs. With too
 * little gold, it hands off to JINBIBUZU and stops. Otherwise it rolls a category from 1 to 4, an
 * item index from 1 to 9 and a count from 1 to 3. The category selects one key family (JUESE,
 * GUAIWU, BEIJING or BGM) and its matching sprite fields (J, G, B or M). A key holding -1 gets
 * nothing and the TOUPAOLE sprite is shown; any other value has the count added and saved, and the
 * item sprite is shown. Both outcomes end in HUODETISHI, and all text and images are reached by
 * looking up GoldText, ZHANSHIT and ZHANSHI by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 
//UI管理器类
public partial class UIManager : MonoBehaviour
{
    // 买卡的匹配,使用具体实现,点击某个功能的点击事件
    

    // 抽奖
    public void CHOUJIANG()
    {
        // PlayerPrefs.GetFloat returns 0 for a "gold" key that was never set, so a fresh save
        // always takes the insufficient branch. Exactly 300 passes, because the test is
        // greater-or-equal. For example, 450 gold leaves 150 after this draw, while 299 goes to
        // JINBIBUZU.
        if (PlayerPrefs.GetFloat("gold") >= 300)
        {
            // The gold value is read again rather than reused from the check above. It is charged
            // before anything is rolled, so the 300 stays spent even when the reward later turns
            // out to be the -1 "escaped" case.
            PlayerPrefs.SetFloat("gold", PlayerPrefs.GetFloat("gold") - 300);//金币减少300
            // Writes PlayerPrefs to disk immediately, so the reduced balance persists even if the
            // application closes before any prize key is updated further down.
            PlayerPrefs.Save(); // 保存金币设置
            // GoldT is a field shared with the rest of the partial UIManager class. Refreshing it
            // from the stored value keeps it equal to what was just written, instead of tracking
            // its own arithmetic.
            GoldT = PlayerPrefs.GetFloat("gold");
            
            
            // GameObject.Find only returns active objects with this exact name. If GoldText is
            // missing or inactive, Find gives null and GetComponent throws. The method then stops
            // before any item is rolled, but the gold has already been saved as spent.
            GameObject.Find("GoldText").GetComponent<Text>().text = "金币:" + GoldT;
        }
        else
        {
            // JINBIBUZU handles the not-enough-gold feedback. At this point no prize key has been
            // read or written, and the gold value is unchanged.
            JINBIBUZU();
            print("金币不足");
            // The return matters because the draw block below does not re-check gold. Without it,
            // a player with too little gold would still receive an item.
            return;     // 跳出接下来的抽奖判断
        }

        // The float overload of Random.Range yields a value from 0 to 100 inclusive. So this test
        // holds on every call, and every paid draw reaches the roll below.
        if (Random.Range(0f, 100f) <= 100)
        {//一定抽到奖励！为了减少重复的奖励出现
            // The int overload of Random.Range excludes its upper bound, so this gives 1 through
            // 9, matching the nine item checks in every category. The whole number is stored in a
            // float, where it is represented exactly, so the == comparisons below match reliably.
            float itemIndex = Random.Range(1, 10);
            // With the same exclusive bound this gives 1 through 4, one value per category block
            // below. Category and itemIndex each hold a single value, so exactly one category
            // block and one item block inside it run per draw.
            float category = Random.Range(1, 5);
            // Likewise gives 1 through 3, never 0 or 4. This is both the amount added to the
            // chosen key and the number shown after "数量：".
            int count = Random.Range(1, 4);//每次抽都会抽到1~3个物品
            // The count text is written before the chosen key is checked. It stays on screen for a
            // normal win, but is overwritten by the escaped message whenever that key holds -1.
            GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "数量：" + count;
            // Category 1 reads and writes the keys JUESE1 to JUESE9 and shows the sprites J1 to
            // J9. The other three categories repeat exactly the same shape with their own key
            // prefix and sprite fields.
            if (category == 1)
            {//判断抽到的物品所属item
                // The nine item checks are separate if statements rather than else-if. They stay
                // exclusive only because itemIndex holds one value. Editing a block means changing
                // the key name and the sprite field together, or a win would credit one key but
                // show another item's picture.
                if (itemIndex == 1)
                {//判断抽到的物品具体,拥有个数小于0 即 -1 未拥有 抽到不会被匹配得到,
                    // Only the exact value -1 takes this branch. GetInt returns 0 for a key that
                    // was never set, so an unset key is not treated as -1. It goes to the else
                    // branch and ends up at 1 to 3.
                    if (PlayerPrefs.GetInt("JUESE1") == -1)
                    {
                        // Replaces the count text written earlier, so in this case no quantity is
                        // shown to the player.
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        // ZHANSHI and ZHANSHIT are two different objects: this one must carry an
                        // Image, the other a Text. Swapping the names would make GetComponent
                        // return null and throw on the property access.
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        // Called only after both the text and the sprite are set, so whatever
                        // HUODETISHI shows reflects the final result of this draw.
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else 
                    {
                        print("展示抽到的奖品");
                        // Adds to the current stored value rather than replacing it. For example,
                        // a key at 2 with a rolled count of 3 becomes 5.
                        PlayerPrefs.SetInt("JUESE1", PlayerPrefs.GetInt("JUESE1") + count);
                        // Saving right after each credit means the gain is on disk even if the
                        // game exits before PlayerPrefs would otherwise be flushed.
                        PlayerPrefs.Save();
                        // The sprite changes only after the stored value is updated, so the
                        // picture shown always corresponds to the key that was just credited.
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = J1;
                        HUODETISHI();
                    }
                }
                    
                // Items 2 through 9 copy the item 1 block exactly. They differ only in the digit
                // of the key name and in the sprite field, for example JUESE2 with J2.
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
            // Category 2 uses the GUAIWU1 to GUAIWU9 keys and the G1 to G9 sprite fields. The gold
            // has already been charged, and the -1 and count rules are the same as in category 1.
            if (category == 2) {
                if (itemIndex == 1)
                {
                    // Example: if GUAIWU1 holds -1, this draw leaves it at -1, shows TOUPAOLE and
                    // the escaped text, and the 300 gold stays deducted.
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
                        // Example: GUAIWU1 at 0 with a rolled count of 2 becomes 2, and the G1
                        // sprite is shown with the text "数量：2".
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
                        // Any value other than -1 is credited, including other negative numbers. A
                        // key at -3 with a count of 3 would become 0.
                        PlayerPrefs.SetInt("GUAIWU2", PlayerPrefs.GetInt("GUAIWU2") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = G2;
                        HUODETISHI();
                    }

                }
                if (itemIndex == 3)
                {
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
                        GameObject.Find("ZHANSHIT").GetComponent<Text>().text = "奖励偷偷跑掉了！";
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = TOUPAOLE;
                        HUODETISHI();
                        print("抽到了已拥有的奖品");
                    }
                    else 
                    {
                        print("展示抽到的奖品");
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
                // The last item check in category 2. An index outside 1 to 9 cannot occur, so
                // every category 2 draw ends in one of these nine blocks.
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

            // Category 3 uses the BEIJING1 to BEIJING9 keys and the sprite fields B1 to B9, with
            // the same per-item pattern.
            if (category == 3)
            {
                if (itemIndex == 1)
                {
                    // Only the key for the rolled index is read. Other BEIJING keys are never
                    // touched by this draw, whatever values they hold.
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
                        // The read, add and write happen in one expression on the same key. Any
                        // other code that writes BEIJING1 between draws is simply added to.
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
                        // As in every block, the stored value is overwritten before Save. If the
                        // object named ZHANSHI is not found on the next line, the credit is
                        // already stored and saved, but no sprite is shown.
                        PlayerPrefs.SetInt("BEIJING3", PlayerPrefs.GetInt("BEIJING3") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = B3;
                        HUODETISHI();
                    }

                }
                if (itemIndex == 4)
                {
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
                // BEIJING9 is the final index in category 3 and is paired with the B9 sprite
                // field. Keeping this pairing is what makes the displayed image match the credited
                // key.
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

            // Category 4 uses BGM1 to BGM9 and the sprite fields M1 to M9. It is the last
            // category, since category never reaches 5.
            if (category == 4)
            {
                if (itemIndex == 1)
                {
                    // The same -1 check applies here. The gold deducted at the top is never
                    // refunded, even when this branch is taken.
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
                        // Example: BGM1 at 1 with a count of 1 becomes 2. The count shown on
                        // screen is the amount added in this draw, not the new total.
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
                // The same pattern holds for the BGM8 key and the M8 sprite field. The count shown
                // in ZHANSHIT was set before the branch, so it is not repeated here.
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
                // 9 is the highest value Random.Range(1, 10) can return, so this is the last item
                // check that can be reached.
                if (itemIndex == 9)
                {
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
                        // Saving is done inside each win branch instead of once at the end. This
                        // ensures only a draw that actually credits a key triggers a second save
                        // after the gold save.
                        PlayerPrefs.SetInt("BGM9", PlayerPrefs.GetInt("BGM9") + count);
                        PlayerPrefs.Save();
                        GameObject.Find("ZHANSHI").GetComponent<Image>().sprite = M9;
                        HUODETISHI();
                    }
                }
            }

            
            // These prints run after whichever block handled the draw and log the rolled item
            // index and category to the Unity console. The count is not logged here, though it was
            // shown on screen.
            print(itemIndex);
            print(category);
        }

    }
}

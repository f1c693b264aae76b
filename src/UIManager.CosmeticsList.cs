/*
 * Refreshes a shared grid of nine slot images and nine labels from one of four groups of saved
 * PlayerPrefs integers. The group is picked by which of four tab buttons currently has an Image
 * tinted exactly Color.green. For the picked group the code puts that group's sprites into the
 * slots and reads a selection key to move two marker objects onto the chosen slot, recording its
 * number in wgN. It then fills each slot's label from a per-slot key. The four blocks are plain
 * ifs rather than else-ifs, so if several tabs are green, later blocks overwrite earlier ones and
 * the last green tab wins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class UIManager : MonoBehaviour
{
    /// <summary>
    /// Every GameObject.Find here looks up an object by name across the loaded scenes and returns
    /// only active objects. Each lookup is dereferenced straight away. The tab buttons, WAIGUAN1 to
    /// WAIGUAN9, WAIGUAN1T to WAIGUAN9T, WAIGUANXUANZHONG and WGXZ must all exist and be active, or
    /// the call throws a NullReferenceException partway through and leaves the grid half updated.
    /// The tab tint is the only input taken from the scene. Any code that recolours a tab must call
    /// this method afterwards, or the slots keep showing the previous group.
    /// </summary>
    public void WAIGUANLIEBIAOGENGXIN()//外观列表更新
    {
        // First group. The tab object is named JUESEWAIGUANANNIU, but its keys are "JUESEWAIGUAN"
        // and "JUESE1" to "JUESE9", without the ANNIU suffix. The test needs an exact green tint,
        // so a tab tinted any other colour, even one close to green, skips this whole block and
        // leaves the slots untouched by it.
        if(GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color == Color.green)
        {
            // Slot i receives sprite field Ji, so slot 1 gets J1 and slot 9 gets J9. All nine are
            // written before any selection or label work, so the marker placed below always sits
            // over a slot already showing this group.
            GameObject.Find("WAIGUAN1").GetComponent<Image>().sprite = J1;
            GameObject.Find("WAIGUAN2").GetComponent<Image>().sprite = J2;
            GameObject.Find("WAIGUAN3").GetComponent<Image>().sprite = J3;
            GameObject.Find("WAIGUAN4").GetComponent<Image>().sprite = J4;
            GameObject.Find("WAIGUAN5").GetComponent<Image>().sprite = J5;
            GameObject.Find("WAIGUAN6").GetComponent<Image>().sprite = J6;
            GameObject.Find("WAIGUAN7").GetComponent<Image>().sprite = J7;
            GameObject.Find("WAIGUAN8").GetComponent<Image>().sprite = J8;
            GameObject.Find("WAIGUAN9").GetComponent<Image>().sprite = J9;
            // PlayerPrefs.GetInt returns 0 when the key was never saved. A missing key, 0, or any
            // value outside 1 to 9 matches none of the nine tests below. In that case the markers,
            // WGXZ's tint and wgN all keep whatever an earlier call or another group left in them.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 1)
            {
                // Transform.position is a world-space Vector3 struct, so this copies the slot's
                // current position. The marker overlays the slot whatever its parent is, but it
                // will not follow the slot if the slot moves later.
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                // WGXZ is placed on the same slot as WAIGUANXUANZHONG. Both markers move together
                // in every branch, so they stay aligned as long as only this method moves them.
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                // WGXZ's tint is only ever set to green here and never reset. If nothing else
                // changes it, it stays green after the first successful selection, even when a
                // later call finds no valid selection.
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
                // wgN holds the selected slot as a 1-based number matching the slot name suffix.
                // For example, a saved value of 1 gives wgN = 1 and slot WAIGUAN1.
                wgN = 1;
            }
            // Each value gets its own if rather than an else-if chain. Because the values are
            // distinct integers, at most one branch runs. Trace: a saved "JUESEWAIGUAN" of 2 skips
            // branch 1, runs this one, and fails the tests for 3 to 9.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 2)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                // Here wgN is written between the two marker moves, while in branch 1 it is
                // written last. Neither step reads the other, so the order makes no difference to
                // the result.
                wgN = 2;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // Slot 3 follows the same pattern. The selection key is read again for each test, but
            // nothing in between writes it, so every test sees the same value.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 3)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                wgN = 3;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 4 places both markers on WAIGUAN4 and sets wgN to 4.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 4)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                wgN = 4;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // This branch is the middle slot of the nine.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 5)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                wgN = 5;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 6 sends both markers to WAIGUAN6.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 6)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                wgN = 6;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 7 selects WAIGUAN7.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 7)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                wgN = 7;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 8 selects WAIGUAN8.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 8)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                wgN = 8;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // This is the last valid selection value. A saved 10, for example, falls past this
            // test and leaves the selection state unchanged.
            if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 9)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                wgN = 9;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // Each slot label is built from its own key. A value of -1 shows "永久", 0 shows "未获得",
            // and any other value shows "剩余：" followed by the number. A key that was never saved
            // reads as 0 and so shows "未获得".
            if (PlayerPrefs.GetInt("JUESE1") == -1)
            {
                // The -1 test comes first, so the exact value -1 is the only one that produces
                // this text.
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE1") == 0)
            {
                // A never-saved "JUESE1" reaches this branch as well, because GetInt defaults to
                // 0.
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                // The key is read a third time and the int is converted to text by string
                // concatenation. For example, "JUESE1" = 3 gives "剩余：3".
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE1");
            }
            // Slot 2 uses the same three-way rule with key "JUESE2" and label WAIGUAN2T. Labels
            // are written for all nine slots whatever the selection is, so an unselected slot
            // still shows its own state.
            if (PlayerPrefs.GetInt("JUESE2") == -1)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE2") == 0)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                // Trace: "JUESE2" = 12 is neither -1 nor 0, so the label reads "剩余：12".
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE2");
            }
            // Slot 3's label depends only on "JUESE3". The selection key and wgN play no part in
            // label text.
            if (PlayerPrefs.GetInt("JUESE3") == -1)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE3") == 0)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE3");
            }
            // The fourth label uses key "JUESE4".
            if (PlayerPrefs.GetInt("JUESE4") == -1)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE4") == 0)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE4");
            }
            // The fifth label uses key "JUESE5".
            if (PlayerPrefs.GetInt("JUESE5") == -1)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE5") == 0)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE5");
            }
            // The sixth label uses key "JUESE6".
            if (PlayerPrefs.GetInt("JUESE6") == -1)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE6") == 0)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE6");
            }
            // The seventh label uses key "JUESE7".
            if (PlayerPrefs.GetInt("JUESE7") == -1)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE7") == 0)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE7");
            }
            // The eighth label uses key "JUESE8".
            if (PlayerPrefs.GetInt("JUESE8") == -1)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE8") == 0)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE8");
            }
            // This is the last label of the first group. After it, control goes on to test the
            // next tab even though this block ran.
            if (PlayerPrefs.GetInt("JUESE9") == -1)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("JUESE9") == 0)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("JUESE9");
            }
        }
        // Second group. This is a separate if, not an else, so it is tested even when the first
        // block ran. If both tabs are green, this block rewrites every sprite and label, and it
        // moves the markers again if its own selection key is 1 to 9. Here the tab object name and
        // the selection key are both "GUAIWUWAIGUAN".
        if (GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color == Color.green)
        {
            // Slot i receives sprite field Gi, in the same slot order as the first group.
            GameObject.Find("WAIGUAN1").GetComponent<Image>().sprite = G1;
            GameObject.Find("WAIGUAN2").GetComponent<Image>().sprite = G2;
            GameObject.Find("WAIGUAN3").GetComponent<Image>().sprite = G3;
            GameObject.Find("WAIGUAN4").GetComponent<Image>().sprite = G4;
            GameObject.Find("WAIGUAN5").GetComponent<Image>().sprite = G5;
            GameObject.Find("WAIGUAN6").GetComponent<Image>().sprite = G6;
            GameObject.Find("WAIGUAN7").GetComponent<Image>().sprite = G7;
            GameObject.Find("WAIGUAN8").GetComponent<Image>().sprite = G8;
            GameObject.Find("WAIGUAN9").GetComponent<Image>().sprite = G9;
            // This group keeps its own saved selection, so switching tabs can move the markers to
            // a different slot. The missing-key and out-of-range rule is the same: no branch runs
            // and the earlier marker state remains.
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 1)
            {
                // Same marker pair and world-position copy as the first group. WAIGUANXUANZHONG,
                // WGXZ and wgN are shared by all four groups, so the last branch that runs decides
                // where they end up.
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                wgN = 1;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved "GUAIWUWAIGUAN" of 2 selects WAIGUAN2.
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 2)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                wgN = 2;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 3)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                wgN = 3;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 4 selects WAIGUAN4.
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 4)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                wgN = 4;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 5)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                wgN = 5;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 6 selects WAIGUAN6.
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 6)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                wgN = 6;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 7)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                wgN = 7;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 8 selects WAIGUAN8.
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 8)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                wgN = 8;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // Value 9 is the last slot. Values above it leave the selection as it was.
            if (PlayerPrefs.GetInt("GUAIWUWAIGUAN") == 9)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                wgN = 9;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // The labels in this group read keys "GUAIWU1" to "GUAIWU9" with the same mapping: -1
            // gives "永久", 0 or never saved gives "未获得", and anything else gives "剩余：" plus the
            // value.
            if (PlayerPrefs.GetInt("GUAIWU1") == -1)
            {
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU1") == 0)
            {
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                // Trace: "GUAIWU1" = 5 gives "剩余：5" on WAIGUAN1T.
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU1");
            }
            // WAIGUAN2T now reflects "GUAIWU2" and replaces any text the first group wrote.
            if (PlayerPrefs.GetInt("GUAIWU2") == -1)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU2") == 0)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU2");
            }
            if (PlayerPrefs.GetInt("GUAIWU3") == -1)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU3") == 0)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU3");
            }
            // The fourth label uses key "GUAIWU4".
            if (PlayerPrefs.GetInt("GUAIWU4") == -1)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU4") == 0)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU4");
            }
            if (PlayerPrefs.GetInt("GUAIWU5") == -1)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU5") == 0)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU5");
            }
            // The sixth label uses key "GUAIWU6".
            if (PlayerPrefs.GetInt("GUAIWU6") == -1)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU6") == 0)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU6");
            }
            if (PlayerPrefs.GetInt("GUAIWU7") == -1)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU7") == 0)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU7");
            }
            // The eighth label uses key "GUAIWU8".
            if (PlayerPrefs.GetInt("GUAIWU8") == -1)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU8") == 0)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU8");
            }
            // This is the last label of the second group, read from "GUAIWU9".
            if (PlayerPrefs.GetInt("GUAIWU9") == -1)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("GUAIWU9") == 0)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("GUAIWU9");
            }
        }
        // Third group. The tab object name and the selection key are both "BEIJINGWAIGUAN", and
        // the per-slot keys are "BEIJING1" to "BEIJING9". Like the others it runs independently,
        // so it overrides the earlier groups whenever its tab is green.
        if (GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color == Color.green)
        {
            // Slot i receives sprite field Bi.
            GameObject.Find("WAIGUAN1").GetComponent<Image>().sprite = B1;
            GameObject.Find("WAIGUAN2").GetComponent<Image>().sprite = B2;
            GameObject.Find("WAIGUAN3").GetComponent<Image>().sprite = B3;
            GameObject.Find("WAIGUAN4").GetComponent<Image>().sprite = B4;
            GameObject.Find("WAIGUAN5").GetComponent<Image>().sprite = B5;
            GameObject.Find("WAIGUAN6").GetComponent<Image>().sprite = B6;
            GameObject.Find("WAIGUAN7").GetComponent<Image>().sprite = B7;
            GameObject.Find("WAIGUAN8").GetComponent<Image>().sprite = B8;
            GameObject.Find("WAIGUAN9").GetComponent<Image>().sprite = B9;
            // The same nine-way selection applies to the saved "BEIJINGWAIGUAN" value. Values
            // other than 1 to 9 keep the markers and wgN from before.
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 1)
            {
                // The markers snap to slot 1's current world position and wgN becomes 1.
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                wgN = 1;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 2)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                wgN = 2;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 3 selects WAIGUAN3.
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 3)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                wgN = 3;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 4)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                wgN = 4;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 5 selects WAIGUAN5.
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 5)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                wgN = 5;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 6)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                wgN = 6;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 7 selects WAIGUAN7.
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 7)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                wgN = 7;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 8)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                wgN = 8;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // Value 9 is the last slot this group can select.
            if (PlayerPrefs.GetInt("BEIJINGWAIGUAN") == 9)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                wgN = 9;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // The labels read keys "BEIJING1" to "BEIJING9" with the same three-way text rule as
            // the other groups.
            if (PlayerPrefs.GetInt("BEIJING1") == -1)
            {
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING1") == 0)
            {
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                // Trace: "BEIJING1" = 2 gives "剩余：2".
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING1");
            }
            if (PlayerPrefs.GetInt("BEIJING2") == -1)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING2") == 0)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING2");
            }
            // The third label uses key "BEIJING3".
            if (PlayerPrefs.GetInt("BEIJING3") == -1)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING3") == 0)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING3");
            }
            if (PlayerPrefs.GetInt("BEIJING4") == -1)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING4") == 0)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING4");
            }
            // The fifth label uses key "BEIJING5".
            if (PlayerPrefs.GetInt("BEIJING5") == -1)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING5") == 0)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING5");
            }
            if (PlayerPrefs.GetInt("BEIJING6") == -1)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING6") == 0)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING6");
            }
            // The seventh label uses key "BEIJING7".
            if (PlayerPrefs.GetInt("BEIJING7") == -1)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING7") == 0)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING7");
            }
            if (PlayerPrefs.GetInt("BEIJING8") == -1)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING8") == 0)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING8");
            }
            // This is the last label of the third group.
            if (PlayerPrefs.GetInt("BEIJING9") == -1)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BEIJING9") == 0)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BEIJING9");
            }
        }
        // Fourth and final group. The tab object name and the selection key are both "BGMWAIGUAN",
        // and the per-slot keys are "BGM1" to "BGM9". Because this block is evaluated last, it
        // wins over every other group whenever its tab is green.
        if (GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color == Color.green)
        {
            // Slot i receives sprite field Mi.
            GameObject.Find("WAIGUAN1").GetComponent<Image>().sprite = M1;
            GameObject.Find("WAIGUAN2").GetComponent<Image>().sprite = M2;
            GameObject.Find("WAIGUAN3").GetComponent<Image>().sprite = M3;
            GameObject.Find("WAIGUAN4").GetComponent<Image>().sprite = M4;
            GameObject.Find("WAIGUAN5").GetComponent<Image>().sprite = M5;
            GameObject.Find("WAIGUAN6").GetComponent<Image>().sprite = M6;
            GameObject.Find("WAIGUAN7").GetComponent<Image>().sprite = M7;
            GameObject.Find("WAIGUAN8").GetComponent<Image>().sprite = M8;
            GameObject.Find("WAIGUAN9").GetComponent<Image>().sprite = M9;
            // Selection follows the same nine-way rule using the saved "BGMWAIGUAN" value.
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 1)
            {
                // After this group, wgN holds this group's selected slot, unless no branch here
                // runs.
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                wgN = 1;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN1").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 2)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                wgN = 2;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN2").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 3 selects WAIGUAN3.
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 3)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                wgN = 3;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN3").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 4)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                wgN = 4;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN4").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 5 selects WAIGUAN5.
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 5)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                wgN = 5;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN5").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 6)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                wgN = 6;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN6").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // A saved value of 7 selects WAIGUAN7.
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 7)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                wgN = 7;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN7").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 8)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                wgN = 8;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN8").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // Value 9 is the last slot. A saved 0 or a missing key leaves the selection from
            // whichever earlier call or group last set it.
            if (PlayerPrefs.GetInt("BGMWAIGUAN") == 9)
            {
                GameObject.Find("WAIGUANXUANZHONG").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                wgN = 9;
                GameObject.Find("WGXZ").GetComponent<Transform>().position = GameObject.Find("WAIGUAN9").GetComponent<Transform>().position;
                GameObject.Find("WGXZ").GetComponent<Image>().color = Color.green;
            }
            // The labels read keys "BGM1" to "BGM9" using the same mapping: -1, 0, or any other
            // count.
            if (PlayerPrefs.GetInt("BGM1") == -1)
            {
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM1") == 0)
            {
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                // Trace: "BGM1" = 7 gives "剩余：7".
                GameObject.Find("WAIGUAN1T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM1");
            }
            if (PlayerPrefs.GetInt("BGM2") == -1)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM2") == 0)
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN2T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM2");
            }
            // The third label uses key "BGM3".
            if (PlayerPrefs.GetInt("BGM3") == -1)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM3") == 0)
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN3T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM3");
            }
            if (PlayerPrefs.GetInt("BGM4") == -1)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM4") == 0)
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN4T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM4");
            }
            // The fifth label uses key "BGM5".
            if (PlayerPrefs.GetInt("BGM5") == -1)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM5") == 0)
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN5T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM5");
            }
            if (PlayerPrefs.GetInt("BGM6") == -1)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM6") == 0)
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN6T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM6");
            }
            // The seventh label uses key "BGM7".
            if (PlayerPrefs.GetInt("BGM7") == -1)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM7") == 0)
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN7T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM7");
            }
            if (PlayerPrefs.GetInt("BGM8") == -1)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM8") == 0)
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                GameObject.Find("WAIGUAN8T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM8");
            }
            // The ninth label uses key "BGM9". This is the final write of the method, so with this
            // tab green it is the text WAIGUAN9T keeps.
            if (PlayerPrefs.GetInt("BGM9") == -1)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "永久";
            }
            else if (PlayerPrefs.GetInt("BGM9") == 0)
            {
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "未获得";
            }
            else
            {
                // No value is returned. All results are left in the slot images, the labels, the
                // two markers and wgN.
                GameObject.Find("WAIGUAN9T").GetComponent<Text>().text = "剩余：" + PlayerPrefs.GetInt("BGM9");
            }
        }
    }
}

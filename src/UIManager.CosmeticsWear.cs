/*
 * Applies the cosmetic selected in slot wgN in up to four categories: character look, monster
 * look, background and background music. A category is handled only when its tab object's Image
 * colour equals Color.green. For a handled category, nine availability flags are refreshed from
 * PlayerPrefs keys ending in 1 to 9, and then the flag for slot wgN is checked. An available slot
 * is written to the scene's ModeManager (for music, to the clip of GUANQIABGM) and to PlayerPrefs.
 * An unavailable slot reveals the WEIYONGYOU object and raises the shared WGOPEN flag, which WGOFF
 * lowers again.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UIManager : MonoBehaviour
{
    /// <summary>
    /// The four category blocks are separate ifs, not else-ifs, so every tab that is green on this
    /// call is processed, all with the same wgN. Each tab is looked up with GameObject.Find, which
    /// returns null for a missing or inactive object; the chained GetComponent call then throws a
    /// NullReferenceException, and any category after that tab is skipped. The method returns
    /// nothing: its results are the flag fields, the ModeManager fields, the music clip,
    /// PlayerPrefs and the WEIYONGYOU display.
    /// </summary>
    public void CHUANDAI()
    {
        //穿戴角色外观
        if (GameObject.Find("JUESEWAIGUANANNIU").GetComponent<Image>().color == (Color.green))
        {
            //J1穿戴
            if (PlayerPrefs.GetInt("JUESE1") != 0)
            {
                // PlayerPrefs.GetInt returns 0 for a key that was never stored, so a slot with no
                // saved entry gets a false flag. All nine flags are rewritten on every call, even
                // though only slot wgN is consulted below. They are fields, so their values remain
                // in place for other code after this method returns.
                J1B = true;
            }
            else
            {
                // The test is "!= 0" rather than "== 1", so any nonzero value counts as available,
                // including negatives and values above 1. For example, a stored JUESE1 of 2 gives
                // J1B = true, while a stored or missing 0 gives false.
                J1B = false;
            }
            //J2穿戴
            if (PlayerPrefs.GetInt("JUESE2") != 0)
            {
                J2B = true;
            }
            else
            {
                J2B = false;
            }
            //J3穿戴
            if (PlayerPrefs.GetInt("JUESE3") != 0)
            {
                J3B = true;
            }
            else
            {
                J3B = false;
            }
            //J4穿戴
            if (PlayerPrefs.GetInt("JUESE4") != 0)
            {
                J4B = true;
            }
            else
            {
                J4B = false;
            }
            //J5穿戴
            if (PlayerPrefs.GetInt("JUESE5") != 0)
            {
                J5B = true;
            }
            else
            {
                J5B = false;
            }
            //J6穿戴
            if (PlayerPrefs.GetInt("JUESE6") != 0)
            {
                J6B = true;
            }
            else
            {
                J6B = false;
            }
            //J7穿戴
            if (PlayerPrefs.GetInt("JUESE7") != 0)
            {
                J7B = true;
            }
            else
            {
                J7B = false;
            }
            //J8穿戴
            if (PlayerPrefs.GetInt("JUESE8") != 0)
            {
                J8B = true;
            }
            else
            {
                J8B = false;
            }
            //J9穿戴
            if (PlayerPrefs.GetInt("JUESE9") != 0)
            {
                J9B = true;
            }
            else
            {
                // All nine character flags must be filled in before the wgN checks that follow,
                // because those checks read the flags rather than PlayerPrefs. If this order were
                // reversed, the checks would see the values left by an earlier call.
                J9B = false;
            }
            //按穿戴配置角色外观
            if (wgN == 1)
            {
                //J1配置
                if (J1B == false)
                {
                    // Unavailable slot: the object is moved to the fixed position (532, 400, 0)
                    // and made fully opaque through its CanvasGroup. Nothing is written to
                    // ModeManager or PlayerPrefs, so the character look stays as it was before
                    // this call.
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    // WGOPEN is shared with WGOFF, which sets it back to false. This method only
                    // ever raises it and never lowers it.
                    WGOPEN = true;
                }
                // J1B is a bool, so exactly one of this block and the one above runs whenever wgN
                // is 1.
                if (J1B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 1;

                    //本地角色外观设置为1
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 1);
                    // Save writes the change to disk straight away rather than waiting for the
                    // application to quit. The ModeManager field and the PlayerPrefs key receive
                    // the same number, so the live value and the stored value agree after an
                    // available slot is chosen.
                    PlayerPrefs.Save();
                }

            }

            // wgN is not changed anywhere in these checks, so at most one of the nine branches
            // matches. A wgN of 0, a negative value or anything above 9 matches none of them. In
            // that case the flags are still refreshed and the list refresh below still runs, but
            // nothing else changes.
            if (wgN == 2)
            {
                //J2配置
                if (J2B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J2B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 2;

                    //本地角色外观设置为2
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 2);
                    PlayerPrefs.Save();
                }

            }

            // Worked case: with wgN = 3 and a stored JUESE3 of 1, J3B is true, so
            // ModeManager.JUESEWAIGUAN and the JUESEWAIGUAN key both become 3. With JUESE3 missing
            // or 0, WEIYONGYOU is shown and both keep their earlier values.
            if (wgN == 3)
            {
                //J3配置
                if (J3B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J3B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 3;

                    //本地角色外观设置为3
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 3);
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 4)
            {
                //J4配置
                if (J4B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J4B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 4;

                    //本地角色外观设置为4
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 4);
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 5)
            {
                //J5配置
                if (J5B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J5B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 5;

                    //本地角色外观设置为5
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 5);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 6)
            {
                //J6配置
                if (J6B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J6B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 6;

                    //本地角色外观设置为6
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 6);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 7)
            {
                //J7配置
                if (J7B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J7B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 7;

                    //本地角色外观设置为7
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 7);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 8)
            {
                //J8配置
                if (J8B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J8B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 8;

                    //本地角色外观设置为8
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 8);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 9)
            {
                //J9配置
                if (J9B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (J9B == true)
                {
                    //此处修改角色外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().JUESEWAIGUAN = 9;

                    //本地角色外观设置为9
                    PlayerPrefs.SetInt("JUESEWAIGUAN", 9);
                    // After this last branch, WAIGUANLIEBIAOGENGXIN is called regardless of wgN or
                    // of whether the slot was available, so it runs after any PlayerPrefs write
                    // above. Only the character block makes this call; the monster, background and
                    // music blocks do not.
                    PlayerPrefs.Save();
                }
            }


            //外观目录信息刷新
            WAIGUANLIEBIAOGENGXIN();
        }//角色穿戴结束



        //怪物穿戴
        if (GameObject.Find("GUAIWUWAIGUAN").GetComponent<Image>().color == (Color.green))
        {
            //G1穿戴
            if (PlayerPrefs.GetInt("GUAIWU1") != 0)
            {
                // The monster block reads the keys GUAIWU1 to GUAIWU9 into G1B to G9B by the same
                // nonzero rule as the character block. It runs independently of that block: if
                // both tabs are green, one wgN selects slot N in both categories.
                G1B = true;
            }
            else
            {
                G1B = false;
            }
            //G2穿戴
            if (PlayerPrefs.GetInt("GUAIWU2") != 0)
            {
                G2B = true;
            }
            else
            {
                G2B = false;
            }
            //G3穿戴
            if (PlayerPrefs.GetInt("GUAIWU3") != 0)
            {
                G3B = true;
            }
            else
            {
                G3B = false;
            }
            //G4穿戴
            if (PlayerPrefs.GetInt("GUAIWU4") != 0)
            {
                G4B = true;
            }
            else
            {
                G4B = false;
            }
            //G5穿戴
            if (PlayerPrefs.GetInt("GUAIWU5") != 0)
            {
                G5B = true;
            }
            else
            {
                G5B = false;
            }
            //G6穿戴
            if (PlayerPrefs.GetInt("GUAIWU6") != 0)
            {
                G6B = true;
            }
            else
            {
                G6B = false;
            }
            //G7穿戴
            if (PlayerPrefs.GetInt("GUAIWU7") != 0)
            {
                G7B = true;
            }
            else
            {
                G7B = false;
            }
            //G8穿戴
            if (PlayerPrefs.GetInt("GUAIWU8") != 0)
            {
                G8B = true;
            }
            else
            {
                G8B = false;
            }
            //G9穿戴
            if (PlayerPrefs.GetInt("GUAIWU9") != 0)
            {
                G9B = true;
            }
            else
            {
                // Like the character flags, all nine monster flags are set before the wgN checks
                // below, which read these fields and not PlayerPrefs.
                G9B = false;
            }
            //按穿戴配置怪物外观
            if (wgN == 1)
            {
                //G1配置
                if (G1B == false)
                {
                    // When the monster slot is unavailable, the same WEIYONGYOU object and WGOPEN
                    // flag are used as for the character block. If the character tab was also
                    // green with an unavailable slot, this branch sets the same position and alpha
                    // again, with the same result.
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // Available monster slot: the number written equals wgN, so the stored value
                // always lies between 1 and 9 here.
                if (G1B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 1;

                    //本地怪物外观设置为1
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 1);
                    // The GUAIWUWAIGUAN key is saved apart from JUESEWAIGUAN, so a failure in a
                    // later block (for example a missing tab object) leaves this write already on
                    // disk.
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 2)
            {
                //G2配置
                if (G2B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G2B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 2;

                    //本地怪物外观设置为2
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 2);
                    PlayerPrefs.Save();
                }

            }

            // wgN = 3 with GUAIWU3 stored as 0 takes the branch below: no value is stored, and the
            // earlier GUAIWUWAIGUAN setting remains.
            if (wgN == 3)
            {
                //G3配置
                if (G3B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G3B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 3;

                    //本地怪物外观设置为3
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 3);
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 4)
            {
                //G4配置
                if (G4B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G4B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 4;

                    //本地怪物外观设置为4
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 4);
                    PlayerPrefs.Save();
                }

            }

            // Worked case: wgN = 5 with a stored GUAIWU5 of 1 sets G5B true, so
            // ModeManager.GUAIWUWAIGUAN and the GUAIWUWAIGUAN key both become 5 and are saved.
            if (wgN == 5)
            {
                //G5配置
                if (G5B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G5B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 5;

                    //本地怪物外观设置为5
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 5);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 6)
            {
                //G6配置
                if (G6B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G6B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 6;

                    //本地怪物外观设置为6
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 6);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 7)
            {
                //G7配置
                if (G7B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G7B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 7;

                    //本地怪物外观设置为7
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 7);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 8)
            {
                //G8配置
                if (G8B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G8B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 8;

                    //本地怪物外观设置为8
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 8);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 9)
            {
                //G9配置
                if (G9B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (G9B == true)
                {
                    //此处修改怪物外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().GUAIWUWAIGUAN = 9;

                    //本地怪物外观设置为9
                    PlayerPrefs.SetInt("GUAIWUWAIGUAN", 9);
                    // The monster block ends here without a list refresh, unlike the character
                    // block.
                    PlayerPrefs.Save();
                }
            }
        }//怪物穿戴结束


        //背景穿戴
        if (GameObject.Find("BEIJINGWAIGUAN").GetComponent<Image>().color == (Color.green))
        {
            //B1穿戴
            if (PlayerPrefs.GetInt("BEIJING1") != 0)
            {
                // The background block reads the keys BEIJING1 to BEIJING9 into B1B to B9B. As
                // above, a missing key reads as 0 and gives false.
                B1B = true;
            }
            else
            {
                B1B = false;
            }

            //B2穿戴
            if (PlayerPrefs.GetInt("BEIJING2") != 0)
            {
                B2B = true;
            }
            else
            {
                B2B = false;
            }

            //B3穿戴
            if (PlayerPrefs.GetInt("BEIJING3") != 0)
            {
                B3B = true;
            }
            else
            {
                B3B = false;
            }

            //B4穿戴
            if (PlayerPrefs.GetInt("BEIJING4") != 0)
            {
                B4B = true;
            }
            else
            {
                B4B = false;
            }

            //B5穿戴
            if (PlayerPrefs.GetInt("BEIJING5") != 0)
            {
                B5B = true;
            }
            else
            {
                B5B = false;
            }

            //B6穿戴
            if (PlayerPrefs.GetInt("BEIJING6") != 0)
            {
                B6B = true;
            }
            else
            {
                B6B = false;
            }

            //B7穿戴
            if (PlayerPrefs.GetInt("BEIJING7") != 0)
            {
                B7B = true;
            }
            else
            {
                B7B = false;
            }

            //B8穿戴
            if (PlayerPrefs.GetInt("BEIJING8") != 0)
            {
                B8B = true;
            }
            else
            {
                B8B = false;
            }

            //B9穿戴
            if (PlayerPrefs.GetInt("BEIJING9") != 0)
            {
                B9B = true;
            }
            else
            {
                // The wgN checks below depend on these nine background flags being filled first.
                B9B = false;
            }
            //按穿戴配置背景外观
            if (wgN == 1)
            {
                //B1配置
                if (B1B == false)
                {
                    // An unavailable background slot shows WEIYONGYOU and raises WGOPEN, and
                    // leaves BEIJINGWAIGUAN in ModeManager and PlayerPrefs untouched.
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // Available background slot: the ModeManager field is set first and PlayerPrefs
                // afterwards. If the Mode lookup throws, the stored background key is not changed.
                if (B1B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 1;

                    //本地背景外观设置为1
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 1);
                    // The background choice is saved under its own key, BEIJINGWAIGUAN, separate
                    // from the character and monster keys.
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 2)
            {
                //B2配置
                if (B2B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B2B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 2;

                    //本地背景外观设置为2
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 2);
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 3)
            {
                //B3配置
                if (B3B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B3B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 3;

                    //本地背景外观设置为3
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 3);
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 4)
            {
                //B4配置
                if (B4B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B4B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 4;

                    //本地背景外观设置为4
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 4);
                    PlayerPrefs.Save();
                }

            }

            // Worked case: wgN = 5 with BEIJING5 missing gives B5B false, so the branch below
            // shows WEIYONGYOU and no background value is stored.
            if (wgN == 5)
            {
                //B5配置
                if (B5B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B5B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 5;

                    //本地背景外观设置为5
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 5);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 6)
            {
                //B6配置
                if (B6B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B6B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 6;

                    //本地背景外观设置为6
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 6);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 7)
            {
                //B7配置
                if (B7B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B7B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 7;

                    //本地背景外观设置为7
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 7);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 8)
            {
                //B8配置
                if (B8B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B8B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 8;

                    //本地背景外观设置为8
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 8);
                    PlayerPrefs.Save();
                }
            }

            // wgN = 9 is the highest case handled. A wgN of 10 would refresh all nine background
            // flags and then change nothing.
            if (wgN == 9)
            {
                //B9配置
                if (B9B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (B9B == true)
                {
                    //此处修改背景外观
                    GameObject.Find("Mode").GetComponent<ModeManager>().BEIJINGWAIGUAN = 9;

                    //本地背景外观设置为9
                    PlayerPrefs.SetInt("BEIJINGWAIGUAN", 9);
                    // After this save the background block is finished; it triggers no refresh of
                    // its own.
                    PlayerPrefs.Save();
                }
            }
        }







        //BGM穿戴
        if(GameObject.Find("BGMWAIGUAN").GetComponent<Image>().color == (Color.green))
        {
            //M1穿戴
            if (PlayerPrefs.GetInt("BGM1") != 0)
            {
                // The music block reads the keys BGM1 to BGM9 into M1B to M9B by the same nonzero
                // rule. Its result is a clip change on GUANQIABGM rather than a ModeManager field.
                M1B = true;
            }
            else
            {
                M1B = false;
            }

            //M2穿戴
            if (PlayerPrefs.GetInt("BGM2") != 0)
            {
                M2B = true;
            }
            else
            {
                M2B = false;
            }

            //M3穿戴
            if (PlayerPrefs.GetInt("BGM3") != 0)
            {
                M3B = true;
            }
            else
            {
                M3B = false;
            }

            //M4穿戴
            if (PlayerPrefs.GetInt("BGM4") != 0)
            {
                M4B = true;
            }
            else
            {
                M4B = false;
            }

            //M5穿戴
            if (PlayerPrefs.GetInt("BGM5") != 0)
            {
                M5B = true;
            }
            else
            {
                M5B = false;
            }

            //M6穿戴
            if (PlayerPrefs.GetInt("BGM6") != 0)
            {
                M6B = true;
            }
            else
            {
                M6B = false;
            }

            //M7穿戴
            if (PlayerPrefs.GetInt("BGM7") != 0)
            {
                M7B = true;
            }
            else
            {
                M7B = false;
            }

            //M8穿戴
            if (PlayerPrefs.GetInt("BGM8") != 0)
            {
                M8B = true;
            }
            else
            {
                M8B = false;
            }

            //M9穿戴
            if (PlayerPrefs.GetInt("BGM9") != 0)
            {
                M9B = true;
            }
            else
            {
                // These nine music flags must be in place before the wgN checks below, which read
                // them.
                M9B = false;
            }



            //按穿戴配置BGM
            if (wgN == 1)
            {
                //M1配置
                if (M1B == false)
                {
                    // An unavailable music slot shows WEIYONGYOU and raises WGOPEN, leaving the
                    // current clip and the BGMWAIGUAN key as they were.
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // Only the clip reference is replaced here; this code makes no Play or Stop call
                // on GUANQIABGM.
                if (M1B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM1;

                    //本地BGM设置为1
                    PlayerPrefs.SetInt("BGMWAIGUAN", 1);
                    // BGMWAIGUAN stores the slot number (here 1), not the clip itself, so the same
                    // nine clip fields must be in place when the value is read back.
                    PlayerPrefs.Save();

                   // The print writes to the Unity console only and has no effect on game state.
                   print("已配置BGM1");
                }

            }

            if (wgN == 2)
            {
                //M2配置
                if (M2B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // With wgN = 2 and a stored BGM2 of 1, the clip becomes BGM2 and the key
                // BGMWAIGUAN becomes 2.
                if (M2B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM2;

                    //本地BGM设置为2
                    PlayerPrefs.SetInt("BGMWAIGUAN", 2);
                    PlayerPrefs.Save();
                }

               print("已配置BGM2");
            }

            if (wgN == 3)
            {
                //M3配置
                if (M3B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (M3B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM3;

                    //本地BGM设置为3
                    PlayerPrefs.SetInt("BGMWAIGUAN", 3);
                    PlayerPrefs.Save();

                   print("已配置BGM3");
                }

            }

            if (wgN == 4)
            {
                //M4配置
                if (M4B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // Worked case: wgN = 4 with BGM4 stored as 3 still counts as available, because
                // only zero is rejected. The clip becomes BGM4 and the key becomes 4.
                if (M4B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM4;

                    //本地BGM设置为4
                    PlayerPrefs.SetInt("BGMWAIGUAN", 4);
                    PlayerPrefs.Save();
                }

            }

            if (wgN == 5)
            {
                //M5配置
                if (M5B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (M5B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM5;

                    //本地BGM设置为5
                    PlayerPrefs.SetInt("BGMWAIGUAN", 5);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 6)
            {
                //M6配置
                if (M6B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // Slot 6 follows the same pattern: the clip field BGM6 and the stored number 6
                // always match wgN.
                if (M6B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM6;

                    //本地BGM设置为6
                    PlayerPrefs.SetInt("BGMWAIGUAN", 6);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 7)
            {
                //M7配置
                if (M7B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (M7B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM7;

                    //本地BGM设置为7
                    PlayerPrefs.SetInt("BGMWAIGUAN", 7);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 8)
            {
                //M8配置
                if (M8B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                if (M8B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM8;

                    //本地BGM设置为8
                    PlayerPrefs.SetInt("BGMWAIGUAN", 8);
                    PlayerPrefs.Save();
                }
            }

            if (wgN == 9)
            {
                //M9配置
                if (M9B == false)
                {
                    GameObject.Find("WEIYONGYOU").GetComponent<Transform>().position = new Vector3(532, 400, 0);
                    GameObject.Find("WEIYONGYOU").GetComponent<CanvasGroup>().alpha = 1;
                    WGOPEN = true;
                }
                // Slot 9 is the last music case. After it, the method returns without any
                // music-list refresh.
                if (M9B == true)
                {
                    //修改BGM
                    GUANQIABGM.clip = BGM9;

                    //本地BGM设置为9
                    PlayerPrefs.SetInt("BGMWAIGUAN", 9);
                    // This is the final PlayerPrefs write the method can make. Every write in the
                    // method saves right away, so each chosen category is on disk as soon as its
                    // branch finishes.
                    PlayerPrefs.Save();
                }
            }
        }
    }






    /// <summary>
    /// Resets the state that CHUANDAI sets when a slot is unavailable. It is private, so it is
    /// reached only from within UIManager, including its other partial files.
    /// </summary>
    private void WGOFF()
    {
        // Lowering WGOPEN lets code that checks this shared flag treat the WEIYONGYOU display as
        // closed.
        WGOPEN = false;
        // This disables the Text component of WEIYONGYOU. The position and the CanvasGroup alpha
        // that CHUANDAI set are left unchanged. If the object is missing or inactive,
        // GameObject.Find returns null and this line throws, after WGOPEN has already been
        // cleared.
        GameObject.Find("WEIYONGYOU").GetComponent<Text>().enabled = false;
    }
}

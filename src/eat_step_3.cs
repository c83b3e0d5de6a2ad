/*
 * Checks a served cup of cream when this object's trigger meets Ly_1, Ly_2 or Ly_3, against the
 * order in RD_Characters.rand. Ly_1 accepts rand 0 to 2, Ly_2 accepts 3, 4 and 7, and Ly_3 accepts
 * 5 and 6; any other rand on a cup fails. Each cup reads its own static state class (vc_cream_1,
 * vc_cream_2_1, vc_cream_3_1), which holds cream names as strings and topping flags. A match calls
 * AN_DUNG_1, 2 or 3, which score, clear that cup and hide its cream, then schedule AN_DUNG, SUONG
 * and MIENG_1. A mismatch calls AN_SAI, which MIENG_2 undoes a second later.
 */
using UnityEngine;

public class eat_step_3 : MonoBehaviour
{

    /// <summary>
    /// Component from the object named BG, cached in Start and used for every collider and icon
    /// toggle by name.
    /// </summary>
    Icon_Collider_Step_1 CC_Step_3;
    RD_Characters rd_think;
    /// <summary>
    /// Correct servings for the current character. MIENG_1 checks it for 2, and LOAD_CHECK zeroes
    /// it one second later.
    /// </summary>
    public int check_thuc_an;
    RD_nhan_vat rd_nv;
    void Start()
    {
        // All three objects must be active when Start runs, since GameObject.Find only sees active
        // objects.
        CC_Step_3 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
        rd_think = GameObject.Find("Thinks").GetComponent<RD_Characters>();
        rd_nv = GameObject.Find("Nhan_Vat").GetComponent<RD_nhan_vat>();
    }
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // The three cup tests are separate ifs, but a collider has a single name, so at most one
        // of them runs per contact.
        if (other.name == "Ly_1")
        {
            // Ly_1 compares kem_1 with one fixed cream name and always needs ong_hut. A topping
            // the order wants false must be absent: for example, rand 1 fails if anh_dao is set.
            if (RD_Characters.rand == 0 && vc_cream_1.kem_1 == "coll_cream_do" && vc_cream_1.anh_dao && vc_cream_1.dau_tay && vc_cream_1.ong_hut)
            {
                AN_DUNG_1(other.gameObject);
            }
            else if (RD_Characters.rand == 1 && vc_cream_1.kem_1 == "coll_cream_vang" && !vc_cream_1.anh_dao && vc_cream_1.dau_tay && vc_cream_1.ong_hut)
            {
                AN_DUNG_1(other.gameObject);
            }
            else if (RD_Characters.rand == 2 && vc_cream_1.kem_1 == "coll_cream_hong" && vc_cream_1.anh_dao && !vc_cream_1.dau_tay && vc_cream_1.ong_hut)
            {
                AN_DUNG_1(other.gameObject);
            }
            else
            {
                AN_SAI();
            }
        }
        if (other.name == "Ly_2")
        {
            if (RD_Characters.rand == 3)
            {
                // Two creams match in either order, so tim then xanh and xanh then tim both pass
                // for rand 3.
                if ((vc_cream_2_1.kem_1 == "coll_cream_tim" && vc_cream_2_1.kem_2 == "coll_cream_xanh") ||
                    (vc_cream_2_1.kem_1 == "coll_cream_xanh" && vc_cream_2_1.kem_2 == "coll_cream_tim"))
                {
                    if (vc_cream_2_1.ong_hut_2 && vc_cream_2_1.anh_dao_2 && vc_cream_2_1.dau_tay_2)
                    {
                        AN_DUNG_2(other.gameObject);
                    }
                    else
                        AN_SAI();
                }
                else
                    AN_SAI();
            }
            else if (RD_Characters.rand == 4)
            {
                if ((vc_cream_2_1.kem_1 == "coll_cream_cam" && vc_cream_2_1.kem_2 == "coll_cream_do") ||
                    (vc_cream_2_1.kem_1 == "coll_cream_do" && vc_cream_2_1.kem_2 == "coll_cream_cam"))
                {
                    // Rand 4 requires dau_tay_2 false, while rand 3 and 7 require it true.
                    if (vc_cream_2_1.ong_hut_2 && vc_cream_2_1.anh_dao_2 && !vc_cream_2_1.dau_tay_2)
                    {
                        AN_DUNG_2(other.gameObject);
                    }
                    else
                        AN_SAI();
                }
                else
                    AN_SAI();
            }
            else if (RD_Characters.rand == 7)
            {
                // Rand 7 uses the xanh and do pair in either order, with all three toppings set.
                if ((vc_cream_2_1.kem_1 == "coll_cream_xanh" && vc_cream_2_1.kem_2 == "coll_cream_do") ||
                    (vc_cream_2_1.kem_1 == "coll_cream_do" && vc_cream_2_1.kem_2 == "coll_cream_xanh"))
                {
                    if (vc_cream_2_1.ong_hut_2 && vc_cream_2_1.anh_dao_2 && vc_cream_2_1.dau_tay_2)
                    {
                        AN_DUNG_2(other.gameObject);
                    }
                    else
                        AN_SAI();
                }
                else
                    AN_SAI();
            }
            else
                AN_SAI();
        }
        if (other.name == "Ly_3")
        {
            if (RD_Characters.rand == 5)
            {
                // Only three of the six orderings of the three creams are listed. For example,
                // hong, do, cam in kem_1 to kem_3 does not match and leads to AN_SAI.
                if ((vc_cream_3_1.kem_1 == "coll_cream_hong" && vc_cream_3_1.kem_2 == "coll_cream_cam" && vc_cream_3_1.kem_3 == "coll_cream_do") ||
                    (vc_cream_3_1.kem_1 == "coll_cream_cam" && vc_cream_3_1.kem_2 == "coll_cream_hong" && vc_cream_3_1.kem_3 == "coll_cream_do" ||
                    (vc_cream_3_1.kem_1 == "coll_cream_do" && vc_cream_3_1.kem_2 == "coll_cream_hong" && vc_cream_3_1.kem_3 == "coll_cream_cam")))
                {
                    // No straw flag is read for Ly_3. Rand 5 needs anh_dao_3 false and dau_tay_3
                    // true.
                    if (!vc_cream_3_1.anh_dao_3 && vc_cream_3_1.dau_tay_3)
                    {
                        AN_DUNG_3(other.gameObject);
                    }
                    else
                        AN_SAI();
                }
                else
                    AN_SAI();
            }
            else if (RD_Characters.rand == 6)
            {
                if ((vc_cream_3_1.kem_1 == "coll_cream_tim" && vc_cream_3_1.kem_2 == "coll_cream_cam" && vc_cream_3_1.kem_3 == "coll_cream_xanh") ||
                    (vc_cream_3_1.kem_1 == "coll_cream_cam" && vc_cream_3_1.kem_2 == "coll_cream_tim" && vc_cream_3_1.kem_3 == "coll_cream_xanh" ||
                    (vc_cream_3_1.kem_1 == "coll_cream_xanh" && vc_cream_3_1.kem_2 == "coll_cream_tim" && vc_cream_3_1.kem_3 == "coll_cream_cam")))
                {
                    // Rand 6 uses tim, cam and xanh in one of three listed orders and needs both
                    // toppings set.
                    if (vc_cream_3_1.anh_dao_3 && vc_cream_3_1.dau_tay_3)
                    {
                        AN_DUNG_3(other.gameObject);
                    }
                    else
                        AN_SAI();
                }
                else
                    AN_SAI();
            }
            else
                AN_SAI();
        }
    }

    /// <summary>
    /// Counts and scores before anything else, so a serving is recorded even though the visual
    /// reset happens later.
    /// </summary>
    void AN_DUNG_1(GameObject other)
    {
        check_thuc_an++;
        eat_step_1._Score++;
        foreach (Transform t in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform t1 in t.transform)
            {
                if (t1.tag == "mieng_an")
                {
                    t1.gameObject.SetActive(true);
                }
                if (t1.tag == "mieng_vui")
                {
                    t1.gameObject.SetActive(false);
                }

            }
        }
        vc_cream_1.kem_1 = "";
        // FindChild searches direct children, so the cream must sit at Ly_1_ht/Cream under the cup
        // that was collided with.
        other.transform.FindChild("Ly_1_ht").FindChild("Cream").gameObject.GetComponent<vc_cream_1>().showCream(false);

        CC_Step_3.icon_controler_false("anh_dao_1");
        CC_Step_3.icon_controler_false("dau_tay_1");
        CC_Step_3.icon_controler_false("ong_hut_1");
        vc_cream_1.anh_dao = false;
        vc_cream_1.ong_hut = false;
        vc_cream_1.dau_tay = false;
        // Three timed calls: AN_DUNG plays the eating clip at 0.3 s, SUONG re-enables the cream
        // colliders and plays suong_C at 0.5 s, and MIENG_1 restores the mouth at 2 s.
        Invoke("MIENG_1", 2);
        Invoke("SUONG", 0.5f);
        Invoke("AN_DUNG", 0.3f);
    }
    void AN_DUNG_2(GameObject other)
    {
        check_thuc_an++;
        eat_step_1._Score++;
        foreach (Transform t in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform t1 in t.transform)
            {
                if (t1.tag == "mieng_an")
                {
                    t1.gameObject.SetActive(true);
                }
                if (t1.tag == "mieng_vui")
                {
                    t1.gameObject.SetActive(false);
                }

            }
        }
        // Both cream names are cleared so the next Ly_2 serving starts its comparison from a fresh
        // pair.
        vc_cream_2_1.kem_1 = "";
        vc_cream_2_1.kem_2 = "";
        // Each of the two cream layers carries its own vc_cream_2_1 component, and both are
        // hidden.
        other.transform.FindChild("Ly_2_ht").FindChild("cream_1").gameObject.GetComponent<vc_cream_2_1>().showCream(false);
        other.transform.FindChild("Ly_2_ht").FindChild("cream_2").gameObject.GetComponent<vc_cream_2_1>().showCream(false);
        CC_Step_3.icon_controler_false("anh_dao_2");
        CC_Step_3.icon_controler_false("dau_tay_2");
        CC_Step_3.icon_controler_false("ong_hut_2");
        vc_cream_2_1.anh_dao_2 = false;
        vc_cream_2_1.ong_hut_2 = false;
        vc_cream_2_1.dau_tay_2 = false;
        Invoke("MIENG_1", 2);
        Invoke("SUONG", 0.5f);
        Invoke("AN_DUNG", 0.3f);

    }
    void AN_DUNG_3(GameObject other)
    {
        check_thuc_an++;
        eat_step_1._Score++;
        foreach (Transform t in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform t1 in t.transform)
            {
                if (t1.tag == "mieng_an")
                {
                    t1.gameObject.SetActive(true);
                }
                if (t1.tag == "mieng_vui")
                {
                    t1.gameObject.SetActive(false);
                }

            }
        }
        vc_cream_3_1.kem_1 = "";
        vc_cream_3_1.kem_2 = "";
        vc_cream_3_1.kem_3 = "";
        // All three layers under Ly_3_ht are hidden through their own vc_cream_3_1 components.
        other.transform.FindChild("Ly_3_ht").FindChild("Cream_1").gameObject.GetComponent<vc_cream_3_1>().showCream(false);
        other.transform.FindChild("Ly_3_ht").FindChild("Cream_2").gameObject.GetComponent<vc_cream_3_1>().showCream(false);
        other.transform.FindChild("Ly_3_ht").FindChild("Cream_3").gameObject.GetComponent<vc_cream_3_1>().showCream(false);
        CC_Step_3.icon_controler_false("anh_dao_3");
        CC_Step_3.icon_controler_false("dau_tay_3");
        CC_Step_3.icon_controler_false("ong_hut_3");
        // Only anh_dao_3 and dau_tay_3 are reset among the flags; the three cream names are
        // cleared above.
        vc_cream_3_1.anh_dao_3 = false;
        vc_cream_3_1.dau_tay_3 = false;
        Invoke("MIENG_1", 2);
        Invoke("SUONG", 0.5f);
        Invoke("AN_DUNG", 0.3f);

    }
    /// <summary>
    /// Plays sai_mon_an, shows mieng_buon and hides the other mouth tags. Nothing about the cup is
    /// reset, so it can be served again after changes.
    /// </summary>
    void AN_SAI()
    {
        GameObject.Find("shound").transform.FindChild("sai_mon_an").gameObject.GetComponent<AudioSource>().Play();
        foreach (Transform t in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform t1 in t.transform)
            {
                if (t1.tag == "mieng_vui")
                {
                    t1.gameObject.SetActive(false);
                }
                if (t1.tag == "mieng_an")
                {
                    t1.gameObject.SetActive(false);
                }
                if (t1.tag == "mieng_buon")
                {
                    t1.gameObject.SetActive(true);
                }

            }
        }
        // One second later MIENG_2 brings mieng_vui back.
        Invoke("MIENG_2", 1);
    }
    void MIENG_1()
    {
        foreach (Transform t in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform t1 in t.transform)
            {
                if (t1.tag == "mieng_an")
                {
                    t1.gameObject.SetActive(false);
                }
                if (t1.tag == "mieng_buon")
                {
                    t1.gameObject.SetActive(false);
                }
                if (t1.tag == "mieng_vui")
                {
                    t1.gameObject.SetActive(true);
                }
            }
        }
        // Picks the next order. Unlike the burger step, no ingredient state is reset here, because
        // AN_DUNG_1 to 3 already cleared the served cup.
        rd_think.randomThink();
        // Example: after two correct cups check_thuc_an is 2, so a new character is drawn and
        // LOAD_CHECK zeroes the count one second later.
        if (check_thuc_an == 2)
        {
            rd_nv.randomNhanVat();
            Invoke("LOAD_CHECK", 1);
        }
        // Evaluated after randomNhanVat in the same call. When i_count_NV is 4 on the second
        // serving, the Select scene is loaded.
        if (RD_nhan_vat.i_count_NV == 4 && check_thuc_an == 2)
        {
            Application.LoadLevel("Select");
        }
    }
    void MIENG_2()
    {
        // Resets all tagged mouths under Nhan_Vat's children to the mieng_vui state.
        foreach (Transform t in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform t1 in t.transform)
            {
                if (t1.tag == "mieng_an")
                {
                    t1.gameObject.SetActive(false);
                }
                if (t1.tag == "mieng_buon")
                {
                    t1.gameObject.SetActive(false);
                }
                if (t1.tag == "mieng_vui")
                {
                    t1.gameObject.SetActive(true);
                }
            }
        }
    }
    void LOAD_CHECK()
    {
        // Runs one second after MIENG_1 sees a second correct serving.
        check_thuc_an = 0;
    }
    void SUONG()
    {
        // Re-enables the colliders for every cream object name of all three cups, whichever cup
        // was served.
        CC_Step_3.collider_controler("Cream");
        CC_Step_3.collider_controler("cream_1");
        CC_Step_3.collider_controler("cream_2");
        CC_Step_3.collider_controler("Cream_1");
        CC_Step_3.collider_controler("Cream_2");
        CC_Step_3.collider_controler("Cream_3");
        GameObject.Find("shound").transform.FindChild("suong_C").gameObject.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Chooses the eating clip by rand; values 5, 6 and 7 reuse the clips of 0, 1 and 2, and values
    /// outside 0 to 7 play nothing.
    /// </summary>
    void AN_DUNG()
    {
        if (RD_Characters.rand == 0)//AAA
        {

            GameObject.Find("shound").transform.FindChild("an_A").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 1)//BBB
        {

            GameObject.Find("shound").transform.FindChild("an_B").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 2)//CCC
        {

            GameObject.Find("shound").transform.FindChild("an_C").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 3)//DDD
        {

            GameObject.Find("shound").transform.FindChild("an_D").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 4)//EEE
        {

            GameObject.Find("shound").transform.FindChild("an_E").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 5)//AAA
        {

            GameObject.Find("shound").transform.FindChild("an_A").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 6)//BBB
        {

            GameObject.Find("shound").transform.FindChild("an_B").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 7)//CCC
        {

            GameObject.Find("shound").transform.FindChild("an_C").gameObject.GetComponent<AudioSource>().Play();
        }
    }
}

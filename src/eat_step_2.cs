/*
 * Builds a served burger check around this object's trigger collider. When it meets one of four
 * mouth objects, it compares the static vc_buger ingredient flags with the exact set required for
 * the current RD_Characters.rand value (0 to 7) and calls AN_DUNG on a match or AN_SAI otherwise.
 * AN_DUNG raises the shared score and this component's serving count, swaps mouth children by tag,
 * and schedules SUONG after 0.5 seconds and MIENG_1 after 2 seconds. MIENG_1 clears the flags,
 * restores the icons, requests a new think and, after two correct servings, a new character.
 * Meeting icon_thung_rac discards the burger at once without scoring.
 */
using UnityEngine;

public class eat_step_2 : MonoBehaviour
{
    /// <summary>
    /// Component found on the object named BG and cached in Start; every collider and icon toggle
    /// below goes through it by object name.
    /// </summary>
    Icon_Collider_Step_1 CC_Step_2;
    RD_Characters rd_think;
    RD_nhan_vat rd_nv;
    /// <summary>
    /// Correct servings for the current character. MIENG_1 acts when it reaches 2, and LOAD_CHECK
    /// sets it back to 0 one second later.
    /// </summary>
    public int check_thuc_an;
    void Start()
    {
        // GameObject.Find returns null when no active object has the name, so BG, Thinks and
        // Nhan_Vat must exist and be active when Start runs, or the later calls through these
        // fields throw.
        CC_Step_2 = GameObject.Find("BG").transform.GetComponent<Icon_Collider_Step_1>();
        rd_think = GameObject.Find("Thinks").GetComponent<RD_Characters>();
        rd_nv = GameObject.Find("Nhan_Vat").GetComponent<RD_nhan_vat>();
    }
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Each branch below demands an exact set: the listed flags true and every other flag
        // false, so one extra ingredient fails the order.
        if (other.name == "mieng_cho_vui" || other.name == "mieng_cao_vui" || other.name == "mieng_meo_vui" || other.name == "mieng_dog_vui")
        {
            // Example: with rand 0, a burger with xa_lach, thit_bam, tuong_tim and banh_tren set
            // and nothing else passes. Adding ca_chua makes this test false, no later branch
            // accepts rand 0, and control reaches AN_SAI.
            if (RD_Characters.rand == 0 && vc_buger.xa_lach && vc_buger.thit_bam && vc_buger.tuong_tim && vc_buger.banh_tren && !vc_buger.ca_chua && !vc_buger.dau && !vc_buger.hanh && !vc_buger.thit_heo && !vc_buger.trung && !vc_buger.tuong_do && !vc_buger.tuong_vang && !vc_buger.xuc_xich)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 1 && vc_buger.ca_chua && vc_buger.trung && vc_buger.banh_tren && !vc_buger.tuong_tim && !vc_buger.dau && !vc_buger.hanh && !vc_buger.thit_heo && !vc_buger.thit_bam && !vc_buger.tuong_do && !vc_buger.tuong_vang && !vc_buger.xuc_xich && !vc_buger.xa_lach)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 2 && vc_buger.xa_lach && vc_buger.hanh && vc_buger.xuc_xich && vc_buger.banh_tren && !vc_buger.tuong_tim && !vc_buger.dau && !vc_buger.ca_chua && !vc_buger.thit_heo && !vc_buger.thit_bam && !vc_buger.tuong_do && !vc_buger.tuong_vang && !vc_buger.trung)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 3 && vc_buger.thit_heo && vc_buger.tuong_vang && vc_buger.xa_lach && vc_buger.banh_tren && !vc_buger.tuong_tim && !vc_buger.dau && !vc_buger.ca_chua && !vc_buger.hanh && !vc_buger.thit_bam && !vc_buger.tuong_do && !vc_buger.xuc_xich && !vc_buger.trung)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 4 && vc_buger.xa_lach && vc_buger.thit_bam && vc_buger.banh_tren && !vc_buger.thit_heo && !vc_buger.tuong_tim && !vc_buger.dau && !vc_buger.ca_chua && !vc_buger.hanh && !vc_buger.tuong_vang && !vc_buger.tuong_do && !vc_buger.xuc_xich && !vc_buger.trung)
            {
                // Rand 4 asks for the same xa_lach, thit_bam and banh_tren as rand 0, but it
                // requires tuong_tim false where rand 0 requires it true.
                AN_DUNG();
            }
            else if (RD_Characters.rand == 5 && vc_buger.xa_lach && vc_buger.dau && vc_buger.banh_tren && !vc_buger.thit_heo && !vc_buger.tuong_tim && !vc_buger.thit_bam && !vc_buger.ca_chua && !vc_buger.hanh && !vc_buger.tuong_vang && !vc_buger.tuong_do && !vc_buger.xuc_xich && !vc_buger.trung)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 6 && vc_buger.xa_lach && vc_buger.thit_heo && vc_buger.tuong_do && vc_buger.banh_tren && !vc_buger.dau && !vc_buger.tuong_tim && !vc_buger.thit_bam && !vc_buger.ca_chua && !vc_buger.hanh && !vc_buger.tuong_vang && !vc_buger.xuc_xich && !vc_buger.trung)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 7 && vc_buger.xuc_xich && vc_buger.dau && vc_buger.banh_tren && !vc_buger.ca_chua && !vc_buger.hanh && !vc_buger.thit_bam && !vc_buger.thit_heo && !vc_buger.trung && !vc_buger.tuong_do && !vc_buger.tuong_tim && !vc_buger.tuong_vang && !vc_buger.xa_lach)
            {
                AN_DUNG();
            }
            else
            {
                // Also reached for any rand value outside 0 to 7, since no branch accepts it.
                AN_SAI();
            }
        }
        else if (other.name == "icon_thung_rac")
        {
            // The bin path hides every child of Banh_HT, clears all twelve flags and restores the
            // icons. It does not touch the score or check_thuc_an.
            GameObject.Find("shound").transform.FindChild("thung_rac").gameObject.GetComponent<AudioSource>().Play();
            foreach (Transform t in GameObject.Find("Banh_HT").transform)
            {
                t.gameObject.SetActive(false);
            }
            vc_buger.banh_tren = false;
            vc_buger.xuc_xich = false;
            vc_buger.xa_lach = false;
            vc_buger.tuong_vang = false;
            vc_buger.tuong_tim = false;
            vc_buger.tuong_do = false;
            vc_buger.trung = false;
            vc_buger.thit_heo = false;
            vc_buger.thit_bam = false;
            vc_buger.hanh = false;
            vc_buger.dau = false;
            vc_buger.ca_chua = false;
            CC_Step_2.collider_controler_false("Banh_HT");
            CC_Step_2.collider_controler("icon_dia");
            // Beyond what MIENG_1 does, this path also calls icon_controler_false on icon_banh_up
            // and puts icon_banh back at a fixed local position under Dung_Cu.
            CC_Step_2.icon_controler_false("icon_banh_up");
            CC_Step_2.icon_controler("icon_banh");

            GameObject.Find("Dung_Cu").transform.FindChild("icon_banh").localPosition = new Vector2(-4.17f, 2.77f);
            CC_Step_2.icon_controler("icon_xa_lach");
            CC_Step_2.icon_controler("icon_dau");
            CC_Step_2.icon_controler("icon_ca_chua");
            CC_Step_2.icon_controler("icon_thit_bam");
            CC_Step_2.icon_controler("icon_hanh");
            CC_Step_2.icon_controler("icon_trung");
            CC_Step_2.icon_controler("icon_xuc_xich");
            CC_Step_2.icon_controler("icon_heo");
            CC_Step_2.icon_controler("icon_tuong_vang");
            CC_Step_2.icon_controler("icon_tuong_ot");
            CC_Step_2.icon_controler("icon_tuong_ca_chua");
        }
    }
    void OnMouseDown()
    {
        // Pressing on this object calls collider_controler_false for banh_duoi, and releasing
        // calls collider_controler for it again.
        CC_Step_2.collider_controler_false("banh_duoi");
    }
    void OnMouseUp()
    {
        CC_Step_2.collider_controler("banh_duoi");
    }
    /// <summary>
    /// Plays an eating clip chosen by rand, then scores. Rand 5, 6 and 7 reuse the clips of 0, 1
    /// and 2.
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

        // _Score is a static on eat_step_1, so every step adds to the same total.
        eat_step_1._Score++;
        check_thuc_an++;
        // Only the visible burger is hidden here; the ingredient flags stay set until MIENG_1
        // clears them two seconds later.
        foreach (Transform t in GameObject.Find("Banh_HT").transform)
        {
            t.gameObject.SetActive(false);
        }
        // Only grandchildren of Nhan_Vat are scanned, so tagged mouth objects must sit exactly two
        // levels below it.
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
        // Invoke resolves the method name from the string at run time, so renaming MIENG_1 or
        // SUONG also needs these strings changed. SUONG fires first, at 0.5 s.
        Invoke("MIENG_1", 2);
        Invoke("SUONG", 0.5f);

    }
    /// <summary>
    /// Sets the static RD_nhan_vat.eating to true until MIENG_2 clears it one second later. It
    /// shows mieng_buon, hides the other two mouth tags, and leaves the score and the count
    /// unchanged.
    /// </summary>
    void AN_SAI()
    {
        GameObject.Find("shound").transform.FindChild("sai_mon_an").gameObject.GetComponent<AudioSource>().Play();
        RD_nhan_vat.eating = true;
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
        Invoke("MIENG_2", 1);
    }
    /// <summary>
    /// Runs two seconds after a correct serving. It puts mieng_vui back, resets the burger state
    /// and icons, and then moves the order on.
    /// </summary>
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
        vc_buger.banh_tren = false;
        vc_buger.xuc_xich = false;
        vc_buger.xa_lach = false;
        vc_buger.tuong_vang = false;
        vc_buger.tuong_tim = false;
        vc_buger.tuong_do = false;
        vc_buger.trung = false;
        vc_buger.thit_heo = false;
        vc_buger.thit_bam = false;
        vc_buger.hanh = false;
        vc_buger.dau = false;
        vc_buger.ca_chua = false;
        CC_Step_2.collider_controler_false("Banh_HT");
        CC_Step_2.collider_controler("icon_dia");
        CC_Step_2.icon_controler("icon_banh");
        CC_Step_2.icon_controler("icon_xa_lach");
        CC_Step_2.icon_controler("icon_dau");
        CC_Step_2.icon_controler("icon_ca_chua");
        CC_Step_2.icon_controler("icon_thit_bam");
        CC_Step_2.icon_controler("icon_hanh");
        CC_Step_2.icon_controler("icon_trung");
        CC_Step_2.icon_controler("icon_xuc_xich");
        CC_Step_2.icon_controler("icon_heo");
        CC_Step_2.icon_controler("icon_tuong_vang");
        CC_Step_2.icon_controler("icon_tuong_ot");
        CC_Step_2.icon_controler("icon_tuong_ca_chua");
        rd_think.randomThink();
        // Example: the first correct serving leaves check_thuc_an at 1, so only randomThink runs.
        // The second makes it 2, so randomNhanVat also runs and LOAD_CHECK returns the count to 0
        // one second later.
        if (check_thuc_an == 2)
        {
            rd_nv.randomNhanVat();
            Invoke("LOAD_CHECK", 1);
        }
        // Tested after randomNhanVat in the same call, so i_count_NV holds whatever that call
        // left. At 4, the Select scene is loaded.
        if (RD_nhan_vat.i_count_NV == 4 && check_thuc_an == 2)
        {
            Application.LoadLevel("Select");
        }
    }
    void MIENG_2()
    {
        // Ends the wrong-order reaction started in AN_SAI by clearing eating and showing mieng_vui
        // again.
        RD_nhan_vat.eating = false;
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
        // Delayed by one second from MIENG_1, so a serving in between still counts toward the old
        // pair.
        check_thuc_an = 0;
    }
    void SUONG()
    {
        // Plays suong_B half a second after a correct serving.
        GameObject.Find("shound").transform.FindChild("suong_B").gameObject.GetComponent<AudioSource>().Play();
    }
}

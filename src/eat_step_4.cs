/*
 * Runs a feeding check when an object named "DIA" enters this object's 2D trigger. The check
 * compares RD_Characters.rand with shared static flags on vc_khoai_gio and action_step_4. On a
 * match, AN_DUNG plays a sound, adds to eat_step_1._Score, clears those flags and their icons,
 * then schedules SUONG at 0.5 s and MIENG_1 at 2 s. On no match, AN_SAI shows the mieng_buon mouth
 * and schedules MIENG_2 at 1 s. Both delayed methods restore the mieng_vui mouth, and only MIENG_1
 * picks a new think and character.
 */
using UnityEngine;

public class eat_step_4 : MonoBehaviour
{
    /// <summary>
    /// Cached in Start. AN_DUNG uses it to switch colliders and hide the selection icons.
    /// </summary>
    private Icon_Collider_Step_1 CC_Step_4;
    private RD_Characters rd_think;
    public int check_thuc_an;
    private RD_nhan_vat rd_nv;
    // Use this for initialization
    void Start()
    {
        // Each lookup needs an active object with that exact name that carries the component. If
        // one is missing, Start throws a NullReferenceException, and the later uses in AN_DUNG and
        // MIENG_1 fail too.
        CC_Step_4 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
        rd_think = GameObject.Find("Thinks").GetComponent<RD_Characters>();
        rd_nv = GameObject.Find("Nhan_Vat").GetComponent<RD_nhan_vat>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only a collider named "DIA" is handled, and every other contact is ignored.
        if (other.name == "DIA")
        {
            // Each rand value needs its own pair of flags: 0 needs gio_1 and tuong_ca_chua, 1
            // needs gio_2 and tuong_ot, 2 needs gio_1 and tuong_xanh, and 3 needs gio_2 and
            // tuong_tim. For example, rand 1 with gio_1 and tuong_ot set goes to AN_SAI because
            // gio_2 is false. A rand outside 0–3 always goes to AN_SAI.
            if (RD_Characters.rand == 0 && vc_khoai_gio.gio_1 == true && action_step_4.tuong_ca_chua == true)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 1 && vc_khoai_gio.gio_2 == true && action_step_4.tuong_ot == true)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 2 && vc_khoai_gio.gio_1 == true && action_step_4.tuong_xanh == true)
            {
                AN_DUNG();
            }
            else if (RD_Characters.rand == 3 && vc_khoai_gio.gio_2 == true && action_step_4.tuong_tim == true)
            {
                AN_DUNG();
            }
            else
                AN_SAI();
        }
    }
    //-----------------------------------------------------------
    //mở cơ động vật và ăn đúng thức ăn
    void AN_DUNG()
    {
        // The sound follows rand, from 0 for an_A to 3 for an_D.
        if (RD_Characters.rand == 0)
        {
            GameObject.Find("shound").transform.FindChild("an_A").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 1)
        {
            GameObject.Find("shound").transform.FindChild("an_B").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 2)
        {
            GameObject.Find("shound").transform.FindChild("an_C").gameObject.GetComponent<AudioSource>().Play();
        }
        if (RD_Characters.rand == 3)
        {
            GameObject.Find("shound").transform.FindChild("an_D").gameObject.GetComponent<AudioSource>().Play();
        }
        // The score is shared static state, and each correct match adds one.
        eat_step_1._Score += 1;
        CC_Step_4.collider_controler("collider_hop");
        //hien thi khi an xong
        // Only grandchildren of Nhan_Vat are checked, so a mouth must sit two levels down and
        // carry the right tag.
        foreach (Transform newchild in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform newchild1 in newchild.transform)
            {
                //meng an
                if (newchild1.tag == "mieng_an")
                {
                    newchild1.gameObject.SetActive(true);
                }
                //mieng vui
                if (newchild1.tag == "mieng_vui")
                {
                    newchild1.gameObject.SetActive(false);
                }
            }
        }
        //reset cac gio va collider
        vc_khoai_gio.gio_1 = false;
        vc_khoai_gio.gio_2 = false;
        action_step_4.tuong_ca_chua = false;
        action_step_4.tuong_ot = false;
        action_step_4.tuong_tim = false;
        action_step_4.tuong_xanh = false;
        // The flags and their icons are cleared together. A second DIA contact before new
        // selections therefore fails every condition and goes to AN_SAI.
        CC_Step_4.icon_controler_false("gio_1_ht");
        CC_Step_4.icon_controler_false("gio_2_ht");
        CC_Step_4.icon_controler_false("tuong_ot");
        CC_Step_4.icon_controler_false("tuong_ca_chua");
        CC_Step_4.icon_controler_false("tuong_tim");
        CC_Step_4.icon_controler_false("tuong_xanh");

        // Invoke finds these methods by string name, so renaming MIENG_1 or SUONG breaks the call
        // without a compile error. SUONG runs first at 0.5 s, and the mieng_an mouth stays shown
        // until MIENG_1 runs at 2 s.
        Invoke("MIENG_1", 2f);
        Invoke("SUONG", 0.5f);
    }
    //-----------------------------------------------------------
    //mở cơ động vật và ăn sai thức ăn
    void AN_SAI()
    {
        // This path changes no score or flags, so the current selections stay set and a later
        // contact can still succeed.
        GameObject.Find("shound").transform.FindChild("sai_mon_an").gameObject.GetComponent<AudioSource>().Play();
        //hien thi khi an xong
        foreach (Transform newchild in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform newchild1 in newchild.transform)
            {
                //mieng vui
                if (newchild1.tag == "mieng_vui")
                {
                    newchild1.gameObject.SetActive(false);
                }
                //meng an
                if (newchild1.tag == "mieng_an")
                {
                    newchild1.gameObject.SetActive(false);
                }

                //mieng buon
                if (newchild1.tag == "mieng_buon")
                {
                    newchild1.gameObject.SetActive(true);
                }
            }
        }
        // The sad mouth stays for one second before MIENG_2 restores mieng_vui.
        Invoke("MIENG_2", 1f);
    }
    //-----------------------------------------------------------
    void MIENG_1()
    {
        foreach (Transform newchild in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform newchild1 in newchild.transform)
            {
                //meng an
                if (newchild1.tag == "mieng_an")
                {
                    newchild1.gameObject.SetActive(false);
                }
                //mieng buon
                if (newchild1.tag == "mieng_buon")
                {
                    newchild1.gameObject.SetActive(false);
                }
                //mieng vui
                if (newchild1.tag == "mieng_vui")
                {
                    newchild1.gameObject.SetActive(true);
                }
            }
        }
        // A new think and character are picked only here, after a correct answer and its 2-second
        // delay.
        rd_think.randomThink();
        rd_nv.randomNhanVat();

        // The count is read after randomNhanVat runs, so it reflects that call. A value of exactly
        // 4 loads the "Select" scene, and any other value keeps play going.
        if (RD_nhan_vat.i_count_NV == 4)
        {
            Application.LoadLevel("Select");
        }
    }
    //-----------------------------------------------------------
    void MIENG_2()
    {

        // Same mouth toggles as MIENG_1, but without new random picks, so the current order stays
        // after a wrong answer.
        foreach (Transform newchild in GameObject.Find("Nhan_Vat").transform)
        {
            foreach (Transform newchild1 in newchild.transform)
            {
                //meng an
                if (newchild1.tag == "mieng_an")
                {
                    newchild1.gameObject.SetActive(false);
                }
                //mieng buon
                if (newchild1.tag == "mieng_buon")
                {
                    newchild1.gameObject.SetActive(false);
                }
                //mieng vui
                if (newchild1.tag == "mieng_vui")
                {
                    newchild1.gameObject.SetActive(true);
                }
            }
        }

    }
    void SUONG()
    {
        // The sound object is looked up by name each time this plays.
        GameObject.Find("shound").transform.FindChild("suong_A").gameObject.GetComponent<AudioSource>().Play();
    }
}

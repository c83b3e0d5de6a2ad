/*
 * Takes toppings dropped on the second cream. It follows the same pattern as the first: a drop of
 * one of the three topping icons sets its _2 static flag, passes the icon to icon_controler_false
 * and its _2 variant to icon_controler, and schedules ICON 2 s later to return the topping icons
 * to the Dung_Cu tray.
 */
using UnityEngine;

public class vc_cream_2_1 : MonoBehaviour {

	// Use this for initialization
    private Icon_Collider_Step_1 CC_Step_3;
    /// <summary>
    /// Static, so the flags outlive this instance and can be read without it. Nothing in this class
    /// sets them back to false.
    /// </summary>
    public static bool ong_hut_2;
    public static bool anh_dao_2;
    public static bool dau_tay_2;
    public static string kem_1;
    public static string kem_2;
    
	
	void Start () {
        CC_Step_3 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "icon_dau_tay")
        {
            dau_tay_2 = true;
            CC_Step_3.icon_controler_false("icon_dau_tay");
            CC_Step_3.icon_controler("dau_tay_2");

            Invoke("ICON", 2);

        }
        if (other.name == "icon_anh_dao")
        {
            anh_dao_2 = true;
            CC_Step_3.icon_controler_false("icon_anh_dao");
            CC_Step_3.icon_controler("anh_dao_2");

            Invoke("ICON", 2);

        }
        if (other.name == "icon_ong_hut")
        {
            ong_hut_2 = true;
            CC_Step_3.icon_controler_false("icon_ong_hut");
            CC_Step_3.icon_controler("ong_hut_2");

            Invoke("ICON", 2);

        }

    }
    /// <summary>
    /// Switches every direct child of this cream on or off in one call.
    /// </summary>
    public void showCream(bool val)
    {
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(val);
        }
    }

    private void ICON()
    {
        // Uses the same tray positions as the other creams' ICON, so all creams return the icons
        // to one layout. A drop here restores all three icons, not just the one that was placed.
        GameObject dau_tay = GameObject.Find("Dung_Cu").transform.FindChild("icon_dau_tay").gameObject;
        dau_tay.SetActive(true);
        dau_tay.transform.localPosition = new Vector2(-4.606f, 2.74f);
        GameObject anh_dao = GameObject.Find("Dung_Cu").transform.FindChild("icon_anh_dao").gameObject;
        anh_dao.SetActive(true);
        anh_dao.transform.localPosition = new Vector2(-5.542f, 1.964f);
        GameObject ong_hut = GameObject.Find("Dung_Cu").transform.FindChild("icon_ong_hut").gameObject;
        ong_hut.SetActive(true);
        ong_hut.transform.localPosition = new Vector2(4.576f, 3.026f);

    }
}

/*
 * Takes toppings dropped on the first cream. Each of the three topping icons that enters the
 * trigger sets its static flag and is passed to icon_controler_false. Its _1 variant is passed to
 * icon_controler on the Icon_Collider_Step_1 from BG, and ICON is scheduled 2 s later to put the
 * topping icons back in the Dung_Cu tray.
 */
using UnityEngine;

public class vc_cream_1 : MonoBehaviour {
	private Icon_Collider_Step_1 CC_Step_3;
    public static bool ong_hut;
    public static bool anh_dao;
    public static bool dau_tay;
    public static string kem_1;
	// Use this for initialization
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
            dau_tay = true;
            CC_Step_3.icon_controler_false("icon_dau_tay");
            CC_Step_3.icon_controler("dau_tay_1");

            // Every drop schedules its own ICON call without cancelling any earlier one, so close
            // drops restore the tray more than once.
            Invoke("ICON", 2);
          
        }
        if (other.name == "icon_anh_dao")
        {
            anh_dao = true;
            CC_Step_3.icon_controler_false("icon_anh_dao");
            CC_Step_3.icon_controler("anh_dao_1");

            Invoke("ICON", 2);
          
        }
        if (other.name == "icon_ong_hut")
        {
            ong_hut = true;
            CC_Step_3.icon_controler_false("icon_ong_hut");
            CC_Step_3.icon_controler("ong_hut_1");

            Invoke("ICON", 2);
           
        }
     

    }
    /// <summary>
    /// Sets each direct child active or inactive together. Deeper descendants follow through their
    /// parent's active state.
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
        // These locals are GameObjects that share names with the static bools above, so assigning
        // them leaves the flags unchanged. Each icon is reactivated before it is moved to its
        // fixed local spot.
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

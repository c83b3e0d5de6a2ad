/*
 * Takes toppings dropped on the third cream. Only icon_dau_tay and icon_anh_dao are handled, so an
 * icon_ong_hut entering this trigger changes nothing. Each handled drop sets its _3 flag, hands
 * the _3 variant to icon_controler, and schedules ICON 2 s later to bring both icons back to the
 * Dung_Cu tray.
 */
using UnityEngine;

public class vc_cream_3_1 : MonoBehaviour
{

    // Use this for initialization
    private Icon_Collider_Step_1 CC_Step_3;
    public static bool anh_dao_3;
    public static bool dau_tay_3;
    public static string kem_1;
    public static string kem_2;
    public static string kem_3;

    void Start()
    {
        CC_Step_3 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "icon_dau_tay")
        {
            dau_tay_3 = true;
            CC_Step_3.icon_controler_false("icon_dau_tay");
            CC_Step_3.icon_controler("dau_tay_3");

            Invoke("ICON", 2);

        }
        if (other.name == "icon_anh_dao")
        {
            anh_dao_3 = true;
            CC_Step_3.icon_controler_false("icon_anh_dao");
            CC_Step_3.icon_controler("anh_dao_3");

            Invoke("ICON", 2);

        }
     

    }
    /// <summary>
    /// Sets every direct child of this object to the given active state.
    /// </summary>
    public void showCream(bool val)
    {
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(val);
        }
    }

    /// <summary>
    /// Restores only the two icons this cream accepts, at the same positions the other creams use.
    /// </summary>
    private void ICON()
    {
        GameObject dau_tay = GameObject.Find("Dung_Cu").transform.FindChild("icon_dau_tay").gameObject;
        dau_tay.SetActive(true);
        dau_tay.transform.localPosition = new Vector2(-4.606f, 2.74f);
        GameObject anh_dao = GameObject.Find("Dung_Cu").transform.FindChild("icon_anh_dao").gameObject;
        anh_dao.SetActive(true);
        anh_dao.transform.localPosition = new Vector2(-5.542f, 1.964f);

    }
}

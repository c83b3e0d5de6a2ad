/*
 * Fills one of two baskets with potatoes. A drop zone named colli_vc_gio_1 or colli_vc_gio_2
 * entering this trigger turns off collider_hop, records the chosen basket, and passes
 * khoai_tay_mau and that basket to icon_controler_false and its _ht variant to icon_controler. One
 * second later, KHOAI moves khoai_tay_mau back to its spot.
 */
using UnityEngine;

public class vc_khoai_gio : MonoBehaviour {
    private Icon_Collider_Step_1 CC_Step_4;
    public static bool gio_1;
    public static bool gio_2;
    
	// Use this for initialization
	void Start () {
        CC_Step_4 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.name == "colli_vc_gio_1")
        {
            CC_Step_4.collider_controler_false("collider_hop"); 
            // The flags are always written as a pair, so after a drop at most one of them is true,
            // and the latest basket wins.
            gio_1 = true;
            gio_2 = false;
            CC_Step_4.icon_controler_false("khoai_tay_mau");
            CC_Step_4.icon_controler_false("gio_1");
            CC_Step_4.icon_controler("gio_1_ht");

            Invoke("KHOAI", 1f);
          
        }
        if (other.name == "colli_vc_gio_2")
        {
            CC_Step_4.collider_controler_false("collider_hop");
            gio_1 = false;
            gio_2 = true;
            CC_Step_4.icon_controler_false("khoai_tay_mau");
            CC_Step_4.icon_controler_false("gio_2");
            CC_Step_4.icon_controler("gio_2_ht");

            Invoke("KHOAI", 1f);


        }
    }

    private void KHOAI()
    {
        // Only resets the local position. khoai_tay_mau is not passed to icon_controler here.
        GameObject.Find("Dung_Cu").transform.FindChild("khoai_tay_mau").localPosition = new Vector2(2.86f, 2.76f);
    }
}

/*
 * Builds the burger on this drop target. When an ingredient or sauce icon enters the trigger, its
 * name selects a static flag to set and an icon to pass to icon_controler_false, and the matching
 * layer goes to icon_controler on the Icon_Collider_Step_1 found on BG. Each drop then schedules
 * TUONG, 1.5 s later for ingredients and 3 s later for sauces. TUONG puts every icon back at a
 * fixed tray position and re-enables the sauce icons and the banh_duoi collider, so the next drop
 * starts from one known layout.
 */
using UnityEngine;

public class vc_buger : MonoBehaviour {
	
	// Use this for initialization
    private Icon_Collider_Step_1 CC_step_2;

     
   
   /// <summary>
   /// Static, so other code can read which layers were placed without a reference to this instance,
   /// and the values last across scene loads. This class only ever sets them to true.
   /// </summary>
   public static bool  xa_lach;
   public static bool  dau;
   public static bool  ca_chua;
   public static bool  thit_bam;
   public static bool  hanh;
   public static bool  trung;
   public static bool  xuc_xich;
   public static bool  thit_heo;
   public static bool tuong_do;
   public static bool tuong_vang;
   public static bool tuong_tim;
   public static bool banh_tren;

	void Start () {
        CC_step_2 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	
	}
	
	// Update is called once per frame
	void Update () {

	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Names are matched exactly, and each if is tested on its own. An object whose name
        // matches none of them is ignored.
        if (other.name == "icon_dau")
        {
            dau = true;
            CC_step_2.icon_controler_false("icon_dau");
            CC_step_2.icon_controler("nguyen_lieu_dau");
            // Ingredient drops add a TUONG call without cancelling earlier ones. Two drops at 0 s
            // and 1 s therefore run TUONG at 1.5 s and 2.5 s, and the second run repeats the same
            // layout.
            Invoke("TUONG", 1.5f);

        }
        if (other.name == "icon_xa_lach")
        {
            xa_lach = true;
            CC_step_2.icon_controler_false("icon_xa_lach");
            CC_step_2.icon_controler("nguyen_lieu_rau");
            Invoke("TUONG", 1.5f);
        }
        if (other.name == "icon_ca_chua")
        {
            ca_chua = true;
            CC_step_2.icon_controler_false("icon_ca_chua");
            CC_step_2.icon_controler("nguyen_lieu_chua");
            Invoke("TUONG", 1.5f);
        }
        if (other.name == "icon_thit_bam")
        {
            thit_bam = true;
            CC_step_2.icon_controler_false("icon_thit_bam");
            CC_step_2.icon_controler("nguyen_lieu_thit_bam");
            Invoke("TUONG", 1.5f);
        }
        if (other.name == "icon_hanh")
        {
            hanh = true;
            CC_step_2.icon_controler_false("icon_hanh");
            CC_step_2.icon_controler("nguyen_lieu_hanh");
            Invoke("TUONG", 1.5f);
        }
        if (other.name == "icon_trung")
        {
            trung = true;
            CC_step_2.icon_controler_false("icon_trung");
            CC_step_2.icon_controler("nguyen_lieu_trung");
            Invoke("TUONG", 1.5f);
        }
        if (other.name == "icon_xuc_xich")
        {
            xuc_xich = true;
            CC_step_2.icon_controler_false("icon_xuc_xich");
            CC_step_2.icon_controler("nguyen_lieu_xuc_xich");
            Invoke("TUONG", 1.5f);
        }
        if (other.name == "icon_heo")
        {
            thit_heo = true;
            CC_step_2.icon_controler_false("icon_heo");
            CC_step_2.icon_controler("nguyen_lieu_heo");
            Invoke("TUONG", 1.5f);
        }

        if (other.name == "icon_banh_up")
        {
            banh_tren = true;
            CC_step_2.icon_controler_false("icon_banh_up");
            CC_step_2.icon_controler("banh_tren");
            Invoke("TUONG", 1.5f);
        }

        // Sauces disable the lower bun's collider during their 3 s animation, so nothing else can
        // be dropped until TUONG turns it back on. A reset still pending from an earlier drop is
        // cancelled first, so it cannot cut the animation short.
        if (other.name == "icon_tuong_ot")
        {
            // The icon_tuong_ca_chua sauce sets tuong_tim and shows Animi_tuong_tim, so the flag
            // and animation names differ from the icon name.
            tuong_do = true;
            CC_step_2.icon_controler_false("icon_tuong_ot");
            CC_step_2.icon_controler("Animi_tuong_do");
            CC_step_2.collider_controler_false("banh_duoi");
            CancelInvoke("TUONG");
            Invoke("TUONG", 3);
        }
        if (other.name == "icon_tuong_vang")
        {
            tuong_vang = true;
            CC_step_2.icon_controler_false("icon_tuong_vang");
            CC_step_2.icon_controler("Animi_tuong_vang");
            CC_step_2.collider_controler_false("banh_duoi");
            CancelInvoke("TUONG");
            Invoke("TUONG", 3);
        }
        if (other.name == "icon_tuong_ca_chua")
        {
            tuong_tim = true;
            CC_step_2.icon_controler_false("icon_tuong_ca_chua");
            CC_step_2.icon_controler("Animi_tuong_tim");
            CC_step_2.collider_controler_false("banh_duoi");
            CancelInvoke("TUONG");
            Invoke("TUONG", 3);
        }
    }

    /// <summary>
    /// Restores the tray after a drop. It calls icon_controler only for the three sauce icons. The
    /// other ingredient icons and the bun are only moved back to their spots and are never passed
    /// to icon_controler here.
    /// </summary>
    private void TUONG()
    {
        CC_step_2.collider_controler("banh_duoi");
        CC_step_2.icon_controler("icon_tuong_ot");
        CC_step_2.icon_controler("icon_tuong_vang");
        CC_step_2.icon_controler("icon_tuong_ca_chua");

        // Sauce icons go to fixed points in Nguyen_Lieu's local space. If a child with that name
        // is missing, FindChild returns null and this line throws.
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_tuong_ot").localPosition = new Vector2(3.98f, 2.46f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_tuong_vang").localPosition = new Vector2(4.53f, 3.29f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_tuong_ca_chua").localPosition = new Vector2(3.26f, 3.21f);

        // These fixed local positions set the ingredient tray layout. Moving an icon in the scene
        // without changing these values makes it jump here after the next drop.
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_dau").localPosition = new Vector2(-2.3f, 0.83f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_xa_lach").localPosition = new Vector2(1.67f, 0.82f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_ca_chua").localPosition = new Vector2(-0.28f, 0.86f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_thit_bam").localPosition = new Vector2(3.76f, 0.82f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_hanh").localPosition = new Vector2(-2.54f, -0.11f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_trung").localPosition = new Vector2(-0.42f, -0.11f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_xuc_xich").localPosition = new Vector2(1.83f, -0.13f);
        GameObject.Find("Nguyen_Lieu").transform.FindChild("icon_heo").localPosition = new Vector2(4.13f, -0.13f);

        // The bun icon is a child of Dung_Cu rather than Nguyen_Lieu, so it is looked up there.
        GameObject.Find("Dung_Cu").transform.FindChild("icon_banh").localPosition = new Vector2(-4.17f, 2.77f);

    }
}

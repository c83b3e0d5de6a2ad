/*
 * Acts as a trash can that resets whatever is dropped on it, choosing the work by the loaded
 * scene's name. In Step_3, a cup named Ly_1, Ly_2 or Ly_3 has its static cream slots set back to
 * string.Empty, its cream children hidden through showCream(false), and its topping icons and
 * flags cleared, which lets vc_muc_cream fill it again. In Step_4, the object DIA has the static
 * flags on vc_khoai_gio and action_step_4 cleared and their icons switched off.
 */
using UnityEngine;

public class vc_thung_rac : MonoBehaviour {
	/// <summary>
	/// Both fields hold the same component from BG; the two names only separate the Step_3 and
	/// Step_4 uses.
	/// </summary>
	private Icon_Collider_Step_1 CC_Step_3;
	private Icon_Collider_Step_1 CC_Step_4;
	// Use this for initialization
	void Start () {
		CC_Step_3 =  GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
		CC_Step_4 =  GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// Compares the active scene name, so at most one of the two blocks runs per trigger.
		if(Application.loadedLevelName == "Step_3")
		{
			// These six calls run for any object entering, before the cup name is checked.
			CC_Step_3.collider_controler("Cream");
			CC_Step_3.collider_controler("cream_1");
			CC_Step_3.collider_controler("cream_2");
			CC_Step_3.collider_controler("Cream_1");
			CC_Step_3.collider_controler("Cream_2");
			CC_Step_3.collider_controler("Cream_3");
			
			if (other.name == "Ly_1") 
				{
				GameObject.Find("shound").transform.FindChild("thung_rac").gameObject.GetComponent<AudioSource>().Play();
				// string.Empty counts as free for the IsNullOrEmpty checks in vc_muc_cream, so the
				// cup accepts cream again.
				vc_cream_1.kem_1 = string.Empty;
				other.transform.FindChild("Ly_1_ht").FindChild("Cream").gameObject.GetComponent<vc_cream_1>().showCream(false);
				CC_Step_3.icon_controler_false("anh_dao_1");
				CC_Step_3.icon_controler_false("dau_tay_1");
				CC_Step_3.icon_controler_false("ong_hut_1");
				vc_cream_1.anh_dao = false;
				vc_cream_1.ong_hut = false;
				vc_cream_1.dau_tay = false;
				}
			if (other.name == "Ly_2") 
				{
				GameObject.Find("shound").transform.FindChild("thung_rac").gameObject.GetComponent<AudioSource>().Play();
				vc_cream_2_1.kem_1 = string.Empty;
				vc_cream_2_1.kem_2 = string.Empty;

				// Each cream child carries its own vc_cream_2_1 component, so each is hidden
				// separately.
				other.transform.FindChild("Ly_2_ht").FindChild("cream_1").gameObject.GetComponent<vc_cream_2_1>().showCream(false);
				other.transform.FindChild("Ly_2_ht").FindChild("cream_2").gameObject.GetComponent<vc_cream_2_1>().showCream(false);
				CC_Step_3.icon_controler_false("anh_dao_2");
				CC_Step_3.icon_controler_false("dau_tay_2");
				CC_Step_3.icon_controler_false("ong_hut_2");
				vc_cream_2_1.anh_dao_2 = false;
				vc_cream_2_1.ong_hut_2 = false;
				vc_cream_2_1.dau_tay_2 = false;

				}
			if (other.name == "Ly_3") 
				{
				GameObject.Find("shound").transform.FindChild("thung_rac").gameObject.GetComponent<AudioSource>().Play();
				vc_cream_3_1.kem_1 = string.Empty;
				vc_cream_3_1.kem_2 = string.Empty;
				vc_cream_3_1.kem_3 = string.Empty;

				other.transform.FindChild("Ly_3_ht").FindChild("Cream_1").gameObject.GetComponent<vc_cream_3_1>().showCream(false);
				other.transform.FindChild("Ly_3_ht").FindChild("Cream_2").gameObject.GetComponent<vc_cream_3_1>().showCream(false);
				other.transform.FindChild("Ly_3_ht").FindChild("Cream_3").gameObject.GetComponent<vc_cream_3_1>().showCream(false);
				CC_Step_3.icon_controler_false("anh_dao_3");
				CC_Step_3.icon_controler_false("dau_tay_3");
				vc_cream_3_1.anh_dao_3 = false;
				vc_cream_3_1.dau_tay_3 = false;
				}
		}
		
		
		if(Application.loadedLevelName == "Step_4")
		{
			if(other.name == "DIA")
			{
				GameObject.Find("shound").transform.FindChild("thung_rac").gameObject.GetComponent<AudioSource>().Play();
				
				CC_Step_4.collider_controler("collider_hop");
				// These flags are static, so clearing them resets state shared by every instance
				// of those classes.
				vc_khoai_gio.gio_1 = false;
				vc_khoai_gio.gio_2 = false;
				action_step_4.tuong_ca_chua = false;
				action_step_4.tuong_ot = false;
				action_step_4.tuong_tim = false;
				action_step_4.tuong_xanh = false;
				
				CC_Step_4.icon_controler_false("gio_1_ht");
				CC_Step_4.icon_controler_false("gio_2_ht");
				CC_Step_4.icon_controler_false("tuong_ot");
				CC_Step_4.icon_controler_false("tuong_ca_chua");
				CC_Step_4.icon_controler_false("tuong_tim");
				CC_Step_4.icon_controler_false("tuong_xanh");
			}
		}
	}

}

/*
 * Handles clicks on the icons of one cooking step. The four tuong icons act as a single choice:
 * clicking one sets its static flag and shows its object, and clears and hides the other three.
 * Clicking icon_thia pauses the chien_khoai_tay sound, turns off its own collider and starts
 * animi_do_khoai. Three seconds later XONG brings icon_thia back and enables the next stage.
 */
using UnityEngine;

public class action_step_4 : MonoBehaviour {
	/// <summary>
	/// Static, so these flags keep their values across scene loads; after any tuong click exactly
	/// one of the four is true.
	/// </summary>
	public static bool tuong_ot;
	public static bool tuong_ca_chua;
	public static bool tuong_tim;
	public static bool tuong_xanh;
	Icon_Collider_Step_1 CC_Step_4; 
	// Use this for initialization
	void Start () {
		// BG must carry Icon_Collider_Step_1 before any click reaches OnMouseDown.
		CC_Step_4 = GameObject.Find ("BG").GetComponent<Icon_Collider_Step_1> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();
		// Each branch tests this object's own name, so a script instance only runs the branch
		// matching the object it sits on.
		if(this.name == "icon_tuong_ot"){
			tuong_ot =true;
			tuong_ca_chua = false;
			tuong_tim = false;
			tuong_xanh = false;
			CC_Step_4.icon_controler ("tuong_ot");
			CC_Step_4.icon_controler_false ("tuong_ca_chua");
			CC_Step_4.icon_controler_false ("tuong_tim");
			CC_Step_4.icon_controler_false ("tuong_xanh");
		}	
		if(this.name == "icon_tuong_ca_chua"){
			tuong_ca_chua =true;
			tuong_ot =false;
			tuong_tim = false;
			tuong_xanh = false;
			CC_Step_4.icon_controler ("tuong_ca_chua");
			CC_Step_4.icon_controler_false ("tuong_ot");
			CC_Step_4.icon_controler_false ("tuong_tim");
			CC_Step_4.icon_controler_false ("tuong_xanh");
		}	
		if(this.name == "icon_tuong_tim"){
			tuong_tim =true;
			tuong_ot =false;
			tuong_ca_chua = false;
			tuong_xanh = false;
			CC_Step_4.icon_controler ("tuong_tim");
			CC_Step_4.icon_controler_false ("tuong_ot");
			CC_Step_4.icon_controler_false ("tuong_ca_chua");
			CC_Step_4.icon_controler_false ("tuong_xanh");
		}	
		if(this.name == "icon_tuong_xanh"){
			tuong_xanh =true;
			tuong_ot =false;
			tuong_ca_chua = false;
			tuong_tim = false;
			CC_Step_4.icon_controler ("tuong_xanh");
			CC_Step_4.icon_controler_false ("tuong_ot");
			CC_Step_4.icon_controler_false ("tuong_ca_chua");
			CC_Step_4.icon_controler_false ("tuong_tim");
		}	
		if(this.name == "icon_thia"){
			GameObject.Find("shound").transform.FindChild("chien_khoai_tay").gameObject.GetComponent<AudioSource>().Pause();
			// OnMouseDown needs an enabled collider, so disabling it first blocks repeat clicks
			// during the three-second animation.
			CC_Step_4.collider_controler_false ("icon_thia");
			CC_Step_4.icon_controler ("animi_do_khoai");
			CC_Step_4.icon_controler_false ("icon_thia");
			CC_Step_4.icon_controler_false ("khoai_tay_thia");
			Invoke ("XONG",3);
		}
	}
	void XONG(){
		// GameObject.Find skips inactive objects, so the hidden icon_thia is reached as a child of
		// Dung_Cu.
		GameObject.Find ("Dung_Cu").transform.FindChild ("icon_thia").gameObject.SetActive (true);
		CC_Step_4.collider_controler("icon_khoai_tay");
		CC_Step_4.icon_controler ("khoai_tay_mau");
		CC_Step_4.icon_controler_false ("animi_do_khoai");
		CC_Step_4.icon_controler_false ("khoai_tay_thia_chin");
	}
}

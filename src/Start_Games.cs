/*
 * Handles button clicks and one drop step. A click plays a button sound and loads the scene tied
 * to this object's name, and every level pick also destroys Music-tagged objects. When icon_banh
 * enters this trigger, icons and colliders are switched through the Icon_Collider_Step_1 on BG,
 * and two seconds later icon_banh_up is shown at a fixed position.
 */
using UnityEngine;

public class Start_Games : MonoBehaviour {
	Icon_Collider_Step_1 CC_step_2; 

	// Use this for initialization
	void Start () {
		// An object named BG with Icon_Collider_Step_1 must exist when Start runs, or every later
		// call on CC_step_2 fails.
		CC_step_2 = GameObject.Find ("BG").GetComponent<Icon_Collider_Step_1> ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D other) {
		if(other.name == "icon_banh"){
			CC_step_2.collider_controler("Banh_HT");
			CC_step_2.icon_controler_false("icon_banh");
			CC_step_2.icon_controler("banh_duoi");
			CC_step_2.collider_controler_false("icon_dia");
			// Invoke goes by the method name, so the string must match BANH_UP exactly.
			Invoke("BANH_UP",2);
		}
	}
	void BANH_UP(){
		CC_step_2.icon_controler ("icon_banh_up");
		GameObject.Find("Dung_Cu").transform.FindChild("icon_banh_up").localPosition = new Vector2 (-4.17F,2.77F);
	}
	void OnMouseDown(){
		// Requires shound to have a direct child normal_button with an AudioSource.
		GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();
		if(this.name == "bt_play"){
			Application.LoadLevel("Select");
		}
		if(this.name == "select_1"){
			Application.LoadLevel("Step_1");
			Des_Mu();
		}
		if(this.name == "select_2"){
			Application.LoadLevel("Step_3");
			Des_Mu();
		}
		if(this.name == "select_3"){
			Application.LoadLevel("Step_4");
			Des_Mu();
		}
		if(this.name == "select_4"){
			Application.LoadLevel("Step_2");
			Des_Mu();
		}
	}
	/// <summary>
	/// FindObjectsOfType returns only active objects, so an inactive Music object stays.
	/// </summary>
	void Des_Mu(){
		foreach ( GameObject gameobj in  FindObjectsOfType(typeof(GameObject))  ){
			if(gameobj.tag == "Music"){
				Destroy(gameobj);
			}
		}
	}
}

/*
 * Shows or hides the objects in icon, and switches the Collider2D of the objects in collider on or
 * off, by matching each entry's name; other scripts reach it on the object named BG.
 */
using UnityEngine;

public class Icon_Collider_Step_1 : MonoBehaviour {
	public GameObject[] icon;
	public GameObject[] collider;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Every entry whose name equals a is switched, so duplicate names all change, and a name with
	/// no match changes nothing.
	/// </summary>
	public void icon_controler(string a){
		foreach(GameObject g in icon){
			if(g.name == a){
				g.gameObject.SetActive(true);
			}
		}
	}
	public void icon_controler_false(string a){
		foreach(GameObject g in icon){
			if(g.name == a){
				g.gameObject.SetActive(false);
			}
		}
	}
	public void collider_controler(string a){
		foreach(GameObject g in collider){
			if(g.name == a){
				// Each matching entry must carry a Collider2D, or the call fails here.
				g.gameObject.GetComponent<Collider2D>().enabled = true;
			}
		}
	}
	public void collider_controler_false(string a){
		foreach(GameObject g in collider){
			if(g.name == a){
				g.gameObject.GetComponent<Collider2D>().enabled = false;
			}
		}
	}
}

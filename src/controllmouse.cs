/*
 * Lets the player drag a sprite with the mouse and springs it back to its start 0.1 s after
 * release. While held it draws at sorting order 100, and its own order is restored on release. In
 * the scene named Step_3, pressing certain named objects passes one to three names to
 * collider_controler_false on BG's Icon_Collider_Step_1, and releasing passes the same names to
 * collider_controler.
 */
using UnityEngine;
using System.Collections;
public class controllmouse : MonoBehaviour 
{
	
	/// <summary>
	/// Home position in parent space, captured in Start; POS returns the object here after each
	/// release.
	/// </summary>
	public Vector3 taget_old;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Sorting order read in Start and put back on release, after the press raised it to 100.
	/// </summary>
	int t;
	/// <summary>
	/// Public, so other code can freeze dragging; both mouse-down and mouse-up set it back to
	/// false.
	/// </summary>
	public bool cannotMove = false;
	Icon_Collider_Step_1 CC_Step_3;
	// Use this for initialization
	void Start () 
	{
		t = this.GetComponent<SpriteRenderer>().sortingOrder;
		taget_old = transform.localPosition;
		CC_Step_3 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	}
	void OnMouseDown()
	{
		GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();
		if(Application.loadedLevelName == "Step_3")
		{
			// Each object name maps to a fixed set of names; Ly_2 passes two and Ly_3 passes
			// three, exactly as spelled.
			if(this.name == "icon_dau_tay")
			{
				CC_Step_3.collider_controler_false("icon_dau_tay");
			}
			if(this.name == "icon_anh_dao")
			{
				CC_Step_3.collider_controler_false("icon_anh_dao");
			}
			if(this.name == "icon_ong_hut")
			{
				CC_Step_3.collider_controler_false("icon_ong_hut");
			}
			if(this.name == "Ly_1")
			{
				CC_Step_3.collider_controler_false("Cream");
			}
			if(this.name == "Ly_2")
			{
				CC_Step_3.collider_controler_false("cream_1");
				CC_Step_3.collider_controler_false("cream_2");
			}
			if(this.name == "Ly_3")
			{
				CC_Step_3.collider_controler_false("Cream_1");
				CC_Step_3.collider_controler_false("Cream_2");
				CC_Step_3.collider_controler_false("Cream_3");
			}
		}
		screenPoint= this.gameObject.transform.localPosition;
		// Offset between the object and the cursor's world point, so the grabbed spot stays under
		// the cursor instead of the object jumping to centre on it.
		offset = this.gameObject.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		cannotMove = false;
		this.GetComponent<SpriteRenderer>().sortingOrder = 100;	
	}
	void OnMouseDrag()
	{
		if(cannotMove == false)
		{
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.localPosition.z);	
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.localPosition = curPosition;
		}
	}
	void OnMouseUp()
	{
		// Mirrors OnMouseDown with the same names, so each press and release calls the false form
		// first and then the plain form.
		if(Application.loadedLevelName == "Step_3")
		{
			if(this.name == "icon_dau_tay")
			{
				CC_Step_3.collider_controler("icon_dau_tay");
			}
			if(this.name == "icon_anh_dao")
			{
				CC_Step_3.collider_controler("icon_anh_dao");
			}
			if(this.name == "icon_ong_hut")
			{
				CC_Step_3.collider_controler("icon_ong_hut");
			}
			if(this.name == "Ly_1")
			{
				CC_Step_3.collider_controler("Cream");
			}
			if(this.name == "Ly_2")
			{
				CC_Step_3.collider_controler("cream_1");
				CC_Step_3.collider_controler("cream_2");
			}
			if(this.name == "Ly_3")
			{
				CC_Step_3.collider_controler("Cream_1");
				CC_Step_3.collider_controler("Cream_2");
				CC_Step_3.collider_controler("Cream_3");
			}
		}
		cannotMove = false;
		this.GetComponent<SpriteRenderer>().sortingOrder = t;
		// The object stays at the drop point for 0.1 s before POS moves it home; any move made
		// during that wait is overwritten.
		StartCoroutine(POS());
	}
	IEnumerator POS()
	{
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = taget_old;
	}
}

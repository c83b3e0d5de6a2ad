/*
 * Drags a sprite with the mouse and returns it home 0.1 s after release. Its first child's
 * collider is turned on at release and off again when the object snaps back, so that collider is
 * live only during the short wait at the drop point.
 */
using UnityEngine;
using System.Collections;

public class contromouse_md : MonoBehaviour 
{
	
	public Vector3 taget_old;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Original sorting order, put back on release after the press raised it to 100.
	/// </summary>
	int t;
	public bool cannotMove = false;
	// Use this for initialization
	void Start () 
	{
		t = this.GetComponent<SpriteRenderer>().sortingOrder;
		taget_old = transform.localPosition;
	}
	void OnMouseDown()
	{
		GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();
		screenPoint= this.gameObject.transform.localPosition;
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
		cannotMove = false;
		this.GetComponent<SpriteRenderer>().sortingOrder = t;
		StartCoroutine(POS());
		// POS yields before moving anything, so this collider is turned on while the object still
		// sits at the drop point.
		transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
	}
	IEnumerator POS()
	{
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = taget_old;
		// Turned off after the move home, so the child collider never stays live at the home
		// position.
		transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
	}
}

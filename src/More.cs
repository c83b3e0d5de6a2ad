using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
		// Start overwrites any URL set in the Inspector.
		URL = "http://redirect.samplestudio.example/com.samplestudio.DeliciousSpagetti";
	}
	
	
	void OnMouseDown()
	{
	
		GameObject.Find("Sound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();
		StartCoroutine(WaitAndShoot ());
		
	}
	
	/// <summary>
	/// The scale pop runs for 0.2 s and the link opens after 0.5 s, so the animation finishes
	/// before the app loses focus.
	/// </summary>
	IEnumerator WaitAndShoot () {
		
		iTween.ScaleFrom(gameObject,new Vector3(0.5F,0.5F,0.0F),0.2F);
		yield return new WaitForSeconds(0.5F);
		// URL has no query string, so the device parameter starts one with "?".
		Application.OpenURL(URL + "?device=UNITY_ANDROID");
		
	}	
}

using UnityEngine;

public class rate_game : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The button's GameObject name picks which link opens; any other name does nothing.
    /// </summary>
    void OnMouseDown()
    {
        if (this.name == "btn_like")
            Application.OpenURL("https://www.facebook.com/samplestudio/");
        if (this.name == "btn_rate")
            Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");


      
    }
}

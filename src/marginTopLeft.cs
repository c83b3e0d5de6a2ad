using UnityEngine;

public class marginTopLeft : MonoBehaviour {

    public float marginTop;
    public float marginLeft;
    private float itemWidth, itemHeight;
    public static bool zooming = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Re-anchored each frame to the top-left corner of the main camera's view, so it follows
        // camera moves and aspect changes; itemWidth is never assigned, so it adds 0.
        transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + this.itemWidth + marginLeft, Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).y - marginTop);
	
	}
}

using UnityEngine;

public class marginTopRight : MonoBehaviour {
    public float marginTop = 80;
    public float marginRight = 80;
    void Awake()
    {
       

    }

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Top-right anchor: the viewport point (1,1) is moved left by marginRight and down by
        // marginTop world units, recomputed each frame.
        transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight, Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop);
	

	}
}

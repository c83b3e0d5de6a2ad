using UnityEngine;

public class music : MonoBehaviour {
    public GameObject Music;
	// Use this for initialization
	void Start () {
	    
        
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnMouseDown()
    {
        if (this.name == "bt_play")
        {
            // Runs the same find-or-create as the Awake call, so pressing play also keeps the
            // music object alive.
            Awake();
        }


    }
    

    /// <summary>
    /// At most one tagged "Music" object is created, so the music doesn't restart or double when
    /// scenes reload.
    /// </summary>
    private void Awake()
    {
        GameObject musicObj = GameObject.FindGameObjectWithTag("Music");
        if (!musicObj)
        {
            //chưa có music thì khởi tạo, tồn tại ở mọi scene
            musicObj = Instantiate(Music, transform.position, Quaternion.identity) as GameObject;
        }
        // Applied to the found or new object so the music carries on across scene loads.
        DontDestroyOnLoad(musicObj);
    }
}

/*
 * Mutes and unmutes all audio through AudioListener.pause when the object is named btn_music, and
 * shows musicoff while muted. The state lives in the static musicPause, so it outlasts scene
 * loads, and each new button reapplies it in Start.
 */
using UnityEngine;

public class btnSound : MonoBehaviour {
    public static bool musicPause = false;
	public static bool musicstop;
	public Sprite musicoff;
	/// <summary>
	/// Holds the sprite set on the button before any swap, used to restore the unmuted look.
	/// </summary>
	private Sprite oldSprite;
	private SpriteRenderer sprender;
	private int thisLevel;
	
	// Use this for initialization
	void Start () {
		sprender = GetComponent<SpriteRenderer>();
		oldSprite = sprender.sprite;
		if (this.name == "btn_music") {
			if(musicPause == false){
                sprender.sprite = oldSprite;
                UnityEngine.AudioListener.pause = musicPause; //gan trang thai music cho Audiolistener 
            }else{
                sprender.sprite = musicoff;
                UnityEngine.AudioListener.pause = musicPause;
            }
		}

	}
	
	// Update is called once per frame
	void Update () {
		// In main1 the stored state is applied again every frame, overriding any other change to
		// AudioListener.pause.
		if (Application.loadedLevelName == "main1") {
			if (this.name == "btn_music") {
				UnityEngine.AudioListener.pause = musicPause;
            }
		}

	}
	void OnMouseDown(){
		if (this.name == "btn_music") {
            // The value flips and is then applied; e.g. false becomes true, so the sprite turns to
            // musicoff and audio pauses.
            musicPause = !musicPause;
                if(musicPause == false){
                    sprender.sprite = oldSprite;
                    UnityEngine.AudioListener.pause = musicPause;//gan trang thai vao AudioListener pause
                }else{
                    sprender.sprite = musicoff;
                    UnityEngine.AudioListener.pause = musicPause;
                }
        }
	}
}

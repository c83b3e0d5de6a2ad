using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {
private Text _txt;
	// Use this for initialization
	void Start () {
		_txt = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Redraws every frame; format "0" rounds the score to a whole number.
		_txt.text = ""+eat_step_1._Score.ToString("0");
	}
}

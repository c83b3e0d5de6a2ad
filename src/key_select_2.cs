/*
 * Sells the second unlock for shared score at a cost of 10. A click on khoa_2 opens the False
 * panel or the Hop_Thoai dialog with price 10 and hides the other two dialogs' yes and no buttons.
 * A confirmed yes_2 spends the score and stores khoa_2 = 1 in PlayerPrefs. From then on, Update
 * calls collider_controler for select_3 on every frame.
 */
using UnityEngine;

public class key_select_2 : MonoBehaviour {

	private Icon_Collider_Step_1 CC_Select_Level;
	// Use this for initialization
	void Start () {
	    CC_Select_Level = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();

	}
	
	// Update is called once per frame
	void Update () {

        // Polled each frame, so the saved unlock applies as soon as it is written. A missing key
        // reads as 0.
        if (PlayerPrefs.GetInt("khoa_2") == 1)
        {
            CC_Select_Level.collider_controler("select_3");
            
            CC_Select_Level.icon_controler_false("khoa_2");
           

        }
	}

    void OnMouseDown()
    {
         GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();

        if (this.name == "khoa_2")
        {
            if (eat_step_1._Score < 10)
            {
                CC_Select_Level.icon_controler("black");
                CC_Select_Level.icon_controler("False");
            }
            if (eat_step_1._Score >= 10)
            {
                CC_Select_Level.icon_controler("black");
                CC_Select_Level.icon_controler("Hop_Thoai");
                CC_Select_Level.icon_controler("no_2");
                CC_Select_Level.icon_controler("yes_2");

                CC_Select_Level.icon_controler_false("no_1");
                CC_Select_Level.icon_controler_false("yes_1");
                CC_Select_Level.icon_controler_false("no_3");
                CC_Select_Level.icon_controler_false("yes_3");

                CC_Select_Level.icon_controler("10");
                CC_Select_Level.icon_controler_false("5");
                CC_Select_Level.icon_controler_false("15");
               
            }
        }
        if (this.name == "no_2")
        {
            CC_Select_Level.icon_controler_false("black");
            CC_Select_Level.icon_controler_false("Hop_Thoai");
        }
        if (this.name == "yes_2")
        {

            // The score is checked again on confirm, so the purchase only goes through while 10 is
            // still available. For example, 12 becomes 2, while 8 changes nothing and leaves the
            // dialog open.
            if (eat_step_1._Score >= 10)
            {
                eat_step_1._Score -= 10;
                PlayerPrefs.SetInt("khoa_2", 1);
                PlayerPrefs.Save();
                CC_Select_Level.icon_controler_false("Hop_Thoai");
                CC_Select_Level.icon_controler("Compelate");
            }
        }
    }
}

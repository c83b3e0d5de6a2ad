/*
 * Sells the third unlock for shared score at a cost of 15. A click on khoa_3 opens the False panel
 * or the Hop_Thoai dialog with price 15 and the no_3 and yes_3 buttons. A confirmed yes_3 spends
 * the score and stores khoa_3 = 1 in PlayerPrefs. Update then calls collider_controler for
 * select_4 on every frame.
 */
using UnityEngine;

public class key_select_3 : MonoBehaviour {

	private Icon_Collider_Step_1 CC_Select_Level;
	// Use this for initialization
	void Start () {
	    CC_Select_Level = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();

	}
	
	// Update is called once per frame
	void Update ()
    {

        // Runs each frame instead of once, so the saved key is picked up during the same scene.
        // GetInt returns 0 when khoa_3 has never been written.
        if (PlayerPrefs.GetInt("khoa_3") == 1)
        {
            CC_Select_Level.collider_controler("select_4");
         
            CC_Select_Level.icon_controler_false("khoa_3");
          

        }
	
	}

    void OnMouseDown()
    {
         GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();

          if (this.name == "khoa_3")
        {
            if (eat_step_1._Score < 15)
            {
                CC_Select_Level.icon_controler("black");
                CC_Select_Level.icon_controler("False");
            }
            if (eat_step_1._Score >= 15)
            {
                CC_Select_Level.icon_controler("black");
                CC_Select_Level.icon_controler("Hop_Thoai");
                CC_Select_Level.icon_controler("no_3");
                CC_Select_Level.icon_controler("yes_3");

                CC_Select_Level.icon_controler_false("no_2");
                CC_Select_Level.icon_controler_false("yes_2");
                CC_Select_Level.icon_controler_false("no_1");
                CC_Select_Level.icon_controler_false("yes_1");

                CC_Select_Level.icon_controler("15");
                CC_Select_Level.icon_controler_false("10");
                CC_Select_Level.icon_controler_false("5");
               
            }
        }
          if (this.name == "no_3")
          {
              CC_Select_Level.icon_controler_false("black");
              CC_Select_Level.icon_controler_false("Hop_Thoai");
          }
          if (this.name == "yes_3")
          {
              // Checked again at confirm time, so the cost comes out only while it is still
              // covered. For example, 20 becomes 5, and 14 leaves everything as it was.
              if (eat_step_1._Score >= 15)
              {
                  eat_step_1._Score -= 15;
                  PlayerPrefs.SetInt("khoa_3", 1);
                  PlayerPrefs.Save();
                  CC_Select_Level.icon_controler_false("Hop_Thoai");
                  CC_Select_Level.icon_controler("Compelate");
              }
          }


    }
}

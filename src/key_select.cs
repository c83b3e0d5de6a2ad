/*
 * Sells the first unlock for shared score. A click on khoa_1 compares the static eat_step_1._Score
 * with a cost of 5 and opens either the False panel or the Hop_Thoai dialog at price 5, using the
 * Icon_Collider_Step_1 on BG. A click on yes_1 spends the score and stores khoa_1 = 1 in
 * PlayerPrefs, which Update then keeps applying.
 */
using UnityEngine;

public class key_select : MonoBehaviour {
	/// <summary>
	/// Start takes this from the BG object, and every handler below calls through it.
	/// </summary>
	private Icon_Collider_Step_1 CC_Select_Level;
	// Use this for initialization
	void Start () {
	    CC_Select_Level = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();

	}
	
	// Update is called once per frame
	void Update ()
    {
       
        // Checked every frame, so the key written by yes_1 takes effect without reloading the
        // scene. GetInt gives 0 for a key that was never saved, so a new install starts locked.
        if (PlayerPrefs.GetInt("khoa_1") == 1)
        {
            CC_Select_Level.collider_controler("select_2");
           

            CC_Select_Level.icon_controler_false("khoa_1");
           

        }


	}

    void OnMouseDown()
    {
       
       GameObject.Find("shound").transform.FindChild("normal_button").gameObject.GetComponent<AudioSource>().Play();

       // One script serves several buttons, and this.name picks the branch that runs.
       if (this.name == "khoa_1")
       {
           if (eat_step_1._Score < 5)
           {
               CC_Select_Level.icon_controler("black");
               CC_Select_Level.icon_controler("False");
           }
           if (eat_step_1._Score >= 5)
           {
               CC_Select_Level.icon_controler("black");
               CC_Select_Level.icon_controler("Hop_Thoai");
               CC_Select_Level.icon_controler("no_1");
               CC_Select_Level.icon_controler("yes_1");

               CC_Select_Level.icon_controler_false("no_2");
               CC_Select_Level.icon_controler_false("yes_2");
               CC_Select_Level.icon_controler_false("no_3");
               CC_Select_Level.icon_controler_false("yes_3");
               
               CC_Select_Level.icon_controler("5");
               CC_Select_Level.icon_controler_false("10");
               CC_Select_Level.icon_controler_false("15");
             
           }
       }

        if (this.name == "close")
        {
               CC_Select_Level.icon_controler_false("False");
               CC_Select_Level.icon_controler_false("black");
         }
        if (this.name == "no_1")
        {
            CC_Select_Level.icon_controler_false("black");
            CC_Select_Level.icon_controler_false("Hop_Thoai");
        }
        if (this.name == "yes_1")
        {
            // Takes the cost out of the shared static score, so a score of 7 becomes 2.
            eat_step_1._Score -= 5;
            PlayerPrefs.SetInt("khoa_1", 1);
            PlayerPrefs.Save();
            CC_Select_Level.icon_controler_false("Hop_Thoai");
            CC_Select_Level.icon_controler("Compelate");
        }
        if (this.name == "done")
        {
            CC_Select_Level.icon_controler_false("black");
            CC_Select_Level.icon_controler_false("Compelate");
        }
    }
	
}

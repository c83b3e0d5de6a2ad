/*
 * Fries the potato in two timed stages. When icon_khoai_tay enters at t = 0, a sound plays,
 * khoai_tay_thia is shown and the icon is hidden. At 3 s, KHOAI_CHIN swaps in the cooked spoon,
 * turns off the icon's collider, puts the icon back and starts the first child's animation. At 6
 * s, TAT_SAO plays the second animation and enables the icon_thia collider.
 */
using UnityEngine;

public class vc_khoai : MonoBehaviour {
    private Icon_Collider_Step_1 CC_Step_4;
	// Use this for initialization
	void Start () {
	    CC_Step_4 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // The potato icon is hidden straight away; KHOAI_CHIN shows it again 3 s later.
        if (other.name == "icon_khoai_tay")
        {
            GameObject.Find("shound").transform.FindChild("chien_khoai_tay").gameObject.GetComponent<AudioSource>().Play();
            CC_Step_4.icon_controler("khoai_tay_thia");
		   CC_Step_4.icon_controler_false("icon_khoai_tay");
           
            
            Invoke("KHOAI_CHIN", 3f);
            

        }
       

    }

        private void KHOAI_CHIN()
        {
            GameObject.Find("shound").transform.FindChild("nuong_chin").gameObject.GetComponent<AudioSource>().Play();
            CC_Step_4.icon_controler_false("khoai_tay_thia");
            CC_Step_4.icon_controler("khoai_tay_thia_chin");
            // The icon's collider is switched off before the icon comes back, so it cannot be
            // fried again straight away.
            CC_Step_4.collider_controler_false("icon_khoai_tay");
      
            GameObject khoai_tay = GameObject.Find("Dung_Cu").transform.FindChild("icon_khoai_tay").gameObject;
            khoai_tay.SetActive(true);
            // Sets the world position, unlike the localPosition used by the other tray resets, so
            // this point does not depend on where Dung_Cu sits.
            khoai_tay.transform.position = new Vector2(2.97f, -0.34f);
            
            // The first child must carry an Animator that has states named animi_hien_sao and
            // animi_mo_sao.
            transform.GetChild(0).GetComponent<Animator>().Play("animi_hien_sao");
          
           
            Invoke("TAT_SAO", 3f);
           

        }

        private void TAT_SAO()
        {
            transform.GetChild(0).GetComponent<Animator>().Play("animi_mo_sao");
            CC_Step_4.collider_controler("icon_thia");
        }
}

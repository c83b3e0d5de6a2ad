using UnityEngine;

/// <summary>
/// Basket trigger. Dropping a basket icon shows that basket and hides the icon and the other
/// basket.
/// </summary>
public class vc_step_4 : MonoBehaviour {
	private Icon_Collider_Step_1 CC_Step_4;
	// Use this for initialization
	void Start () {
		CC_Step_4 =  GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
		void OnTriggerEnter2D(Collider2D other)
			{
				if(other.name =="icon_gio_1")
				{
					CC_Step_4.icon_controler("gio_1");
					CC_Step_4.icon_controler_false("icon_gio_1");
					CC_Step_4.icon_controler_false("gio_2");
					// After 2 s the icon returns to its fixed spot in Dung_Cu. Invoke calls by
					// name, so renaming GIO_1 breaks it.
					Invoke("GIO_1",2.0f);
				}
				
				if(other.name =="icon_gio_2")
				{
					CC_Step_4.icon_controler("gio_2");
					CC_Step_4.icon_controler_false("icon_gio_2");
					CC_Step_4.icon_controler_false("gio_1");
					Invoke("GIO_2",2.0f);
				}
				
			}// end trigger
			
			private void GIO_1()
			{
				GameObject gio_1 = GameObject.Find("Dung_Cu").transform.FindChild("icon_gio_1").gameObject;
				gio_1.SetActive(true);
				gio_1.transform.localPosition = new Vector2(-3.941f,2.65f);
			}
			private void GIO_2()
			{
				GameObject gio_2 = GameObject.Find("Dung_Cu").transform.FindChild("icon_gio_2").gameObject;
				gio_2.SetActive(true);
				gio_2.transform.localPosition = new Vector2(-5.017f,2.58f);
			}
	
}// end class

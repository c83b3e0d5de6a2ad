/*
 * Carries cream from a source to a scoop, then into one of three cups. Touching an object tagged
 * kem stores its name and shows the matching sibling. Touching a cup tagged coc_1, coc_2 or coc_3
 * while loaded writes that name into the first empty static slot of vc_cream_1, vc_cream_2_1 or
 * vc_cream_3_1, shows the cup's child of that name and empties the scoop.
 */
using UnityEngine;

public class vc_muc_cream : MonoBehaviour {
	/// <summary>
	/// Set once in Start from the object named BG; every cup branch calls through it.
	/// </summary>
	private Icon_Collider_Step_1 CC_Step_3;
	/// <summary>
	/// Name of the cream on the scoop; null or empty means the scoop is empty, and then cup touches
	/// are ignored.
	/// </summary>
	public string kem = null;
	/// <summary>
	/// Fills into the two-slot cup, reset to 0 once it reaches 2; coc_3 does the same for the
	/// three-slot cup at 3.
	/// </summary>
	public int coc_2 = 0;
	public int coc_3 = 0;
	
	void Start () {
		CC_Step_3 =  GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	}
	
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag =="kem")
			{
			SHOUND();
			// Only the first cream sticks: touching a second source while loaded keeps the old
			// name, so the loop shows the same child again.
			if(string.IsNullOrEmpty(kem))
				{
				kem = other.name;
				}
			// Shows the sibling named after the held cream, hides every other sibling and leaves
			// coll_vc_mup as it is.
			foreach(Transform item in this.transform.parent)
			{
				if(item.name == kem)
				{
					item.gameObject.SetActive(true);
				}
				else if (item.name == "coll_vc_mup")
				{
				continue;
				}
				else
				{
					item.gameObject.SetActive(false);
				}
				
			}//end foreach
			
		}
		else if(other.tag =="coc_1" && !string.IsNullOrEmpty(kem))
		{
			// These calls run whether or not the slot is free: cream names go through
			// collider_controler_false and the three topping icons through collider_controler.
			CC_Step_3.collider_controler_false("cream_1");
			CC_Step_3.collider_controler_false("cream_2");
			CC_Step_3.collider_controler_false("Cream_1");
			CC_Step_3.collider_controler_false("Cream_2");
			CC_Step_3.collider_controler_false("Cream_3");
			CC_Step_3.collider_controler("icon_dau_tay");
			CC_Step_3.collider_controler("icon_anh_dao");
			CC_Step_3.collider_controler("icon_ong_hut");
			
			
			SHOUND();
			// The one-slot cup takes cream only while kem_1 is null or empty; vc_thung_rac sets it
			// to string.Empty, which counts as free.
			if(string.IsNullOrEmpty(vc_cream_1.kem_1))
				{
				vc_cream_1.kem_1 = kem;
				foreach(Transform item in this.transform.parent)
				{
					if (item.name == "coll_vc_mup")
					{
					continue;
					}
					else
					{
						item.gameObject.SetActive(false);
					}
					
				}//end foreach
				
				// The cup must have a child named exactly like the cream source.
				other.transform.FindChild(kem).gameObject.SetActive(true);
				kem = null;
				
				}
			
		}//end coc_1
		
		
		else if(other.tag =="coc_2" && !string.IsNullOrEmpty(kem))
		{
			CC_Step_3.collider_controler_false("Cream");
			CC_Step_3.collider_controler_false("Cream_1");
			CC_Step_3.collider_controler_false("Cream_2");
			CC_Step_3.collider_controler_false("Cream_3");
			CC_Step_3.collider_controler("icon_dau_tay");
			CC_Step_3.collider_controler("icon_anh_dao");
			CC_Step_3.collider_controler("icon_ong_hut");
			
			
			
			// Fills kem_1 first, then kem_2; with both set, the cream stays on the scoop and only
			// the collider calls above take effect.
			if(string.IsNullOrEmpty(vc_cream_2_1.kem_1))
				{
				SHOUND();
				coc_2=coc_2+1;
				vc_cream_2_1.kem_1 = kem;
				foreach(Transform item in this.transform.parent)
				{
					if (item.name == "coll_vc_mup")
					{
					continue;
					}
					else
					{
						item.gameObject.SetActive(false);
					}

					
				}//end foreach
				
				other.transform.FindChild(kem).gameObject.SetActive(true);
				kem = null;
				other.gameObject.GetComponent<Collider2D>().enabled=false; // child nay co vam vu -> khoa lai
				}// end kem_1
			else if (string.IsNullOrEmpty(vc_cream_2_1.kem_2))
				{
					SHOUND();
					coc_2=coc_2+1;
					vc_cream_2_1.kem_2 = kem;
					foreach(Transform item in this.transform.parent)
					{
						if (item.name == "coll_vc_mup")
						{
							continue;
						}
						else
						{
							item.gameObject.SetActive(false);
						}

					}//end foreach
					
					other.transform.FindChild(kem).gameObject.SetActive(true);
					other.gameObject.GetComponent<Collider2D>().enabled=false;
					kem = null;
				}// end kem_2
			// Example: the first fill makes coc_2 1 and the second makes it 2, so cream_1 and
			// cream_2 go through collider_controler and the count restarts at 0.
			if(coc_2 >= 2)
			{
				CC_Step_3.collider_controler("cream_1");
				CC_Step_3.collider_controler("cream_2");
				coc_2=0;
			}
			
		}//end coc_2
		
		else if(other.tag =="coc_3" && !string.IsNullOrEmpty(kem))
		{
			CC_Step_3.collider_controler_false("Cream");
			CC_Step_3.collider_controler("cream_1");
			CC_Step_3.collider_controler("cream_2");
			CC_Step_3.collider_controler("icon_dau_tay");
			CC_Step_3.collider_controler("icon_anh_dao");
			CC_Step_3.collider_controler("icon_ong_hut");
			if(string.IsNullOrEmpty(vc_cream_3_1.kem_1))
				{
				SHOUND();
				coc_3=coc_3+1;
				vc_cream_3_1.kem_1 = kem;
				foreach(Transform item in this.transform.parent)
				{
					if (item.name == "coll_vc_mup")
					{
					continue;
					}
					else
					{
						item.gameObject.SetActive(false);
					}

					
				}//end foreach
				
				other.transform.FindChild(kem).gameObject.SetActive(true);
				other.gameObject.GetComponent<Collider2D>().enabled=false;
				kem = null;
				}// end 
			else if (string.IsNullOrEmpty(vc_cream_3_1.kem_2))
				{
					SHOUND();
					coc_3=coc_3+1;
					vc_cream_3_1.kem_2 = kem;
					foreach(Transform item in this.transform.parent)
					{
					if (item.name == "coll_vc_mup")
					{
					}
					else
					{
						item.gameObject.SetActive(false);
					}
					}//end foreach
					
					other.transform.FindChild(kem).gameObject.SetActive(true);
					other.gameObject.GetComponent<Collider2D>().enabled=false;
					kem = null;
				}// end kem_2
			else if (string.IsNullOrEmpty(vc_cream_3_1.kem_3))
				{
					SHOUND();
					coc_3=coc_3+1;
					vc_cream_3_1.kem_3 = kem;
					foreach(Transform item in this.transform.parent)
					{
					if (item.name == "coll_vc_mup")
					{
					}
					else
					{
						item.gameObject.SetActive(false);
					}
					}//end foreach
					
					other.transform.FindChild(kem).gameObject.SetActive(true);
					other.gameObject.GetComponent<Collider2D>().enabled=false;
					kem = null;
				}// end kem_3
			// After the third fill coc_3 is 3, so Cream_1 to Cream_3 go through collider_controler
			// and the count returns to 0.
			if(coc_3 >= 3)
			{
			CC_Step_3.collider_controler("Cream_1");
			CC_Step_3.collider_controler("Cream_2");
			CC_Step_3.collider_controler("Cream_3");
			coc_3=0;
			
			}
			
		}//end coc_3

	}//end trigger
	/// <summary>
	/// Plays the AudioSource on the muc_kem child of the object named shound; both must exist in
	/// the scene.
	/// </summary>
	private void SHOUND()
	{
				GameObject.Find("shound").transform.FindChild("muc_kem").gameObject.GetComponent<AudioSource>().Play();
	}
	
}// end class

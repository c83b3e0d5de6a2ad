/*
 * Handles what happens when this piece, a child of an object carrying collider_vc_nuong, touches
 * something in the scene. Touching one of the four mieng_*_vui colliders checks the piece's
 * nguyenlieu1, nguyenlieu2 and chin against the recipe chosen by RD_Characters.rand. A match is
 * scored through AN_DUNG, then MIENG two seconds later; anything else is rejected through AN_SAI,
 * then MIENG_2. Touching a seasoning stores it as nguyenlieu2 and attaches a mark prefab, and
 * touching icon_thung_rac discards the piece, with THUNG_RAC clearing it half a second later. The
 * static counters check_thuc_an and _Score are shared by every instance.
 */
using UnityEngine;

public class eat_step_1 : MonoBehaviour {

	/// <summary>
	/// Prefabs spawned as a mark when a seasoning is added: lo_tieu uses vet_den, lo_muoi uses
	/// vet_trang, ca_chua uses tuong_tim, and tuong_do and tuong_vang use the fields of the same
	/// name.
	/// </summary>
	public GameObject vet_trang;
	public GameObject vet_den;
	public GameObject tuong_do;
	public GameObject tuong_vang;
	public GameObject tuong_tim;
	
	public static bool b_eat_thit_heo;
    public static bool b_eat_thit_bo;
    public static bool b_eat_ca;
    public static bool b_eat_cua;
    public static bool b_eat_tom;
	public static bool b_eat_ngo;
    public static bool b_eat_thit_xien;
    public static bool b_eat_xuc_xich;
    public static bool b_eat_banh_mi;
	/// <summary>
	/// Static, so one value is shared by all instances, and each instance's Start sets it back to
	/// 0.
	/// </summary>
	public static int check_thuc_an ;
	/// <summary>
	/// Static count of correctly served dishes; AN_DUNG is the only place it changes, and it only
	/// goes up.
	/// </summary>
	public static int _Score;

	/// <summary>
	/// Looked up by object name in Start; if Thinks, Nhan_Vat or BG is missing, Start throws and
	/// these fields stay null.
	/// </summary>
	RD_Characters rdc ;
	RD_nhan_vat rd_nv ;
	Icon_Collider_Step_1 CC_step_1 ;

	void Start () {
		// Static fields keep their value across scene loads, so the counter is cleared here when
		// the scene starts.
		check_thuc_an= 0;
		rdc = GameObject.Find("Thinks").GetComponent<RD_Characters>();
		rd_nv = GameObject.Find("Nhan_Vat").GetComponent<RD_nhan_vat>() ;
		CC_step_1 =GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	}

	void Update () {
	}

	void OnTriggerEnter2D (Collider2D other) {
		// eat nguyen lieu 
		var check_name_nl1 = transform.parent.gameObject.GetComponent<collider_vc_nuong> ().nguyenlieu1;
		var check_name_nl2 = transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 ;

		// A match needs the current rand, both ingredient names and chin true; for example, rand 2
		// requires ngo_song with tuong_do on a piece whose chin is true. Anything else, including
		// chin false or no seasoning, goes to AN_SAI, which leaves the piece and its ingredients
		// unchanged.
		if ((other.name == "mieng_cho_vui" || other.name == "mieng_meo_vui" || other.name == "mieng_cao_vui" || other.name == "mieng_dog_vui")) {
			bool check_nguyenlieu_result = transform.parent.gameObject.GetComponent<collider_vc_nuong>().chin ;
				if (RD_Characters.rand == 0 && check_name_nl1 == "thit_bo_song" && check_name_nl2 == "lo_muoi" && check_nguyenlieu_result == true) {
					// Scale 0 hides the piece at once; MIENG sets it back to 1 two seconds later.
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 1 && check_name_nl1 == "mi_song" && check_name_nl2 == "ca_chua" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 2 && check_name_nl1 == "ngo_song" && check_name_nl2 == "tuong_do" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 3 && check_name_nl1 == "thit_xien_song" && check_name_nl2 == "ca_chua" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 4 && check_name_nl1 == "ca_song" && check_name_nl2 == "lo_tieu" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 5 && check_name_nl1 == "xuch_xich_song" && check_name_nl2 == "tuong_vang" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 6 && check_name_nl1 == "thit_heo_song" && check_name_nl2 == "lo_muoi" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 7 && check_name_nl1 == "tom_song" && check_name_nl2 == "lo_muoi" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else if (RD_Characters.rand == 8 && check_name_nl1 == "cua_song" && check_name_nl2 == "lo_tieu" && check_nguyenlieu_result == true) {
					gameObject.transform.parent.localScale= new Vector3 (0, 0, 1);
					AN_DUNG ();
				} else {
				AN_SAI ();
				}
		}
		// check nguyen lieu

		 if (other.name == "lo_tieu" && string.IsNullOrEmpty(check_name_nl2)) {
			GameObject.Find ("shound").transform.FindChild ("rac_gia_vi").gameObject.GetComponent<AudioSource> ().Play ();

			CC_step_1 .collider_controler_false ("icon_lo_tieu");
			GameObject vet_gv = (GameObject)Instantiate(vet_den, transform.parent.parent.localPosition, Quaternion.identity);
			vet_gv.transform.parent = transform ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = other.name ;
			
		}
		if (other.name == "lo_muoi" && string.IsNullOrEmpty(check_name_nl2)) {
			GameObject.Find ("shound").transform.FindChild ("rac_gia_vi").gameObject.GetComponent<AudioSource> ().Play ();

			CC_step_1 .collider_controler_false ("icon_lo_muoi");
			GameObject vet_gv = (GameObject)Instantiate(vet_trang, transform.parent.parent.localPosition, Quaternion.identity);
			vet_gv.transform.parent = transform ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = other.name ;

		}
		if (other.name == "ca_chua" && string.IsNullOrEmpty(check_name_nl2)) {
			GameObject.Find ("shound").transform.FindChild ("do_tuong").gameObject.GetComponent<AudioSource> ().Play ();

			CC_step_1 .collider_controler_false ("icon_ca_chua");
			GameObject vet_gv = (GameObject)Instantiate(tuong_tim, transform.parent.parent.localPosition, Quaternion.identity);
			vet_gv.transform.parent = transform ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = other.name ;
		}
		if (other.name == "tuong_do" && string.IsNullOrEmpty(check_name_nl2)) {
			GameObject.Find ("shound").transform.FindChild ("do_tuong").gameObject.GetComponent<AudioSource> ().Play ();

			// tuong_do turns off the icon named icon_tuong_ot, not icon_tuong_do.
			CC_step_1 .collider_controler_false ("icon_tuong_ot");
			GameObject vet_gv = (GameObject)Instantiate(tuong_do, transform.parent.parent.localPosition, Quaternion.identity);
			vet_gv.transform.parent = transform ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = other.name ;
		}
		if (other.name == "tuong_vang" && string.IsNullOrEmpty(check_name_nl2)) {
			GameObject.Find ("shound").transform.FindChild ("do_tuong").gameObject.GetComponent<AudioSource> ().Play ();

			CC_step_1 .collider_controler_false ("icon_tuong_vang");
			GameObject vet_gv = (GameObject)Instantiate(tuong_vang, transform.parent.parent.localPosition, Quaternion.identity);
			vet_gv.transform.parent = transform ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = other.name ;
		}
		// thung rac 
		if (other.name == "icon_thung_rac") {
			GameObject.Find ("shound").transform.FindChild ("thung_rac").gameObject.GetComponent<AudioSource> ().Play ();
			gameObject.transform.parent.localScale = new Vector3 (0, 0, 1);
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu1 = string.Empty ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = string.Empty ;
			transform.parent.gameObject.GetComponent<collider_vc_nuong>().chin = false ;
			foreach (Transform item in GameObject.Find ("Icon_Song").transform) {
				item.gameObject.transform.localScale = new Vector3 (1, 1, 1);
				transform.localScale = new Vector3 (1.01f, 1.01f, 1);
			}

			// Only the grandchildren of Nhan_Vat are checked: mieng_an and mieng_buon are turned
			// off and mieng_vui on.
			foreach (Transform item in GameObject.Find ("Nhan_Vat").transform) {
				foreach (Transform item_FChil in item.transform) {
					if (item_FChil.tag == "mieng_an") {
						item_FChil.gameObject.SetActive(false);
					}
					if (item_FChil.tag == "mieng_buon") {
						item_FChil.gameObject.SetActive(false);
					}
					if (item_FChil.tag == "mieng_vui") {
						item_FChil.gameObject.SetActive(true);
					}
				}
			}

			CC_step_1.collider_controler ("icon_lo_tieu");
			CC_step_1.collider_controler ("icon_ca_chua");
			CC_step_1.collider_controler ("icon_tuong_ot");
			CC_step_1.collider_controler ("icon_tuong_vang");
			CC_step_1.collider_controler ("icon_lo_muoi");

			// khoi_chay is turned off and khoi_chin on, the same pair MIENG sets after a served
			// dish.
			CC_step_1.icon_controler_false ("khoi_chay");
			CC_step_1.icon_controler ("khoi_chin");
			Invoke ("THUNG_RAC", .5f);
		}
	}

	/// <summary>
	/// Eating sounds cycle A-E by order index.
	/// </summary>
	void AN_DUNG(){
		// rand 0 to 4 pick an_A to an_E, and 5 to 8 wrap back to an_A to an_D; for example, rand 6
		// plays an_B. Any other value plays nothing, but the dish still scores.
		if (RD_Characters.rand == 0) {
			GameObject.Find ("shound").transform.FindChild ("an_A").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 1) {
			GameObject.Find ("shound").transform.FindChild ("an_B").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 2) {
			GameObject.Find ("shound").transform.FindChild ("an_C").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 3) {
			GameObject.Find ("shound").transform.FindChild ("an_D").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 4) {
			GameObject.Find ("shound").transform.FindChild ("an_E").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 5) {
			GameObject.Find ("shound").transform.FindChild ("an_A").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 6) {
			GameObject.Find ("shound").transform.FindChild ("an_B").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 7) {
			GameObject.Find ("shound").transform.FindChild ("an_C").gameObject.GetComponent<AudioSource> ().Play ();
		}else if (RD_Characters.rand == 8) {
			GameObject.Find ("shound").transform.FindChild ("an_D").gameObject.GetComponent<AudioSource> ().Play ();
		}

		_Score ++;

		// Ingredients are cleared here rather than in MIENG, so a repeat trigger during the
		// two-second wait finds empty names and cannot score twice.
		transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu1 = string.Empty ;
		transform.parent.gameObject.GetComponent<collider_vc_nuong>().nguyenlieu2 = string.Empty ;
		transform.parent.gameObject.GetComponent<collider_vc_nuong>().chin = false ;

		// Counts dishes eaten by the current customer. MIENG swaps the customer once this reaches
		// 2, and LOAD_CHECK resets it to 0 one second later.
		check_thuc_an ++ ;
		// eating stays true until MIENG clears it two seconds later.
		RD_nhan_vat.eating = true ;

		//action an
		foreach (Transform item in GameObject.Find ("Nhan_Vat").transform) {
			foreach (Transform item_FChil in item.transform) {
				if (item_FChil.tag == "mieng_an") {
					item_FChil.gameObject.SetActive(true);
				}
				if (item_FChil.tag == "mieng_vui") {
					item_FChil.gameObject.SetActive(false);
				}
			}
		}

		// SUONG fires at 0.5 s and MIENG at 2 s, so the sound plays while the piece is still
		// hidden.
		Invoke ("MIENG", 2f);
		Invoke ("SUONG", .5f);
	}
	void MIENG(){
		RD_nhan_vat.eating = false ;

		// Tested before LOAD_CHECK can reset the counter: with i_count_NV at 4, the second correct
		// dish loads the Select scene.
		if (RD_nhan_vat.i_count_NV == 4 && check_thuc_an == 2) {
				Application.LoadLevel ("Select");
			}

		if (check_thuc_an >= 2) {
			// A new customer is picked after the second dish; check_thuc_an is cleared one second
			// later by LOAD_CHECK rather than here.
			rd_nv.randomNhanVat();
			Invoke ("LOAD_CHECK",1f);
		}

		foreach (Transform item in GameObject.Find ("Nhan_Vat").transform) {
			foreach (Transform item_FChil in item.transform) {
				if (item_FChil.tag == "mieng_an") {
					item_FChil.gameObject.SetActive(false);
				}
				if (item_FChil.tag == "mieng_buon") {
					item_FChil.gameObject.SetActive(false);
				}
				if (item_FChil.tag == "mieng_vui") {
					item_FChil.gameObject.SetActive(true);
				}
			}
		}
		foreach (Transform item in GameObject.Find ("Icon_Song").transform) {
			item.gameObject.transform.localScale = new Vector3 (1, 1, 1);
			transform.localScale = new Vector3 (1.01f, 1.01f, 1);
		}

		// Returns the piece to its empty state: grandparent collider off, piece back at scale 1
		// with its own collider on and no sprite.
		transform.parent.parent.gameObject.GetComponent<Collider2D>().enabled = false;
		transform.parent.transform.localScale = new Vector3 (1, 1, 1);
		transform.parent.GetComponent<Collider2D>().enabled = true;
		transform.parent.GetComponent<SpriteRenderer> ().sprite = null;

		// Destroys the seasoning marks parented here by OnTriggerEnter2D.
		foreach (Transform  item in transform) {
			Destroy (item.gameObject);
		}
		// randomThink is called after every correct dish, whether or not the customer was swapped
		// above.
		rdc.randomThink();

		CC_step_1.collider_controler ("icon_lo_tieu");
		CC_step_1.collider_controler ("icon_ca_chua");
		CC_step_1.collider_controler ("icon_tuong_ot");
		CC_step_1.collider_controler ("icon_tuong_vang");
		CC_step_1.collider_controler ("icon_lo_muoi");

		CC_step_1.icon_controler_false ("khoi_chay");
		CC_step_1.icon_controler ("khoi_chin");
	}

	/// <summary>
	/// A rejected dish only changes the faces: mieng_buon is on for one second, then MIENG_2
	/// restores mieng_vui. The piece keeps its ingredients, chin and scale, and no score is added.
	/// </summary>
	void AN_SAI(){
		GameObject.Find ("shound").transform.FindChild ("sai_mon_an").gameObject.GetComponent<AudioSource> ().Play ();

		RD_nhan_vat.eating = true ;
		
		//action an
		foreach (Transform item in GameObject.Find ("Nhan_Vat").transform) {
			foreach (Transform item_FChil in item.transform) {
				if (item_FChil.tag == "mieng_vui") {
					item_FChil.gameObject.SetActive(false);
				}
				if (item_FChil.tag == "mieng_an") {
					item_FChil.gameObject.SetActive(false);
				}
				if (item_FChil.tag == "mieng_buon") {
					item_FChil.gameObject.SetActive(true);
				}
			}
		}
		Invoke ("MIENG_2", 1f);
	}
	/// <summary>
	/// Same face reset as in MIENG, but without touching the piece, icons or counters.
	/// </summary>
	void MIENG_2(){
		RD_nhan_vat.eating = false ;
		
		foreach (Transform item in GameObject.Find ("Nhan_Vat").transform) {
			foreach (Transform item_FChil in item.transform) {
				if (item_FChil.tag == "mieng_an") {
					item_FChil.gameObject.SetActive(false);
				}
				if (item_FChil.tag == "mieng_buon") {
					item_FChil.gameObject.SetActive(false);
				}
				if (item_FChil.tag == "mieng_vui") {
					item_FChil.gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Runs one second after MIENG swaps the customer, so a dish scored in that gap still adds to
	/// the old count before it is cleared.
	/// </summary>
	void LOAD_CHECK(){
		check_thuc_an = 0;
	}
	/// <summary>
	/// Repeats the piece reset at the end of MIENG; unlike MIENG, it does not call randomThink or
	/// touch the customer or icon colliders, which the trash branch already restored.
	/// </summary>
	void THUNG_RAC(){
		transform.parent.parent.gameObject.GetComponent<Collider2D>().enabled = false;
		transform.parent.transform.localScale = new Vector3 (1, 1, 1);
		transform.parent.GetComponent<Collider2D>().enabled = true;
		transform.parent.GetComponent<SpriteRenderer> ().sprite = null;
		
		foreach (Transform  item in transform) {
			Destroy (item.gameObject);
		}
	}
	/// <summary>
	/// Called through Invoke half a second after AN_DUNG.
	/// </summary>
	void SUONG(){
		GameObject.Find ("shound").transform.FindChild ("suong_A").gameObject.GetComponent<AudioSource> ().Play ();
	}
}

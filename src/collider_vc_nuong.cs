/*
 * Runs one grill slot that cooks dropped food on timers. When a trigger whose name matches one of
 * nine raw-food names enters, OnTriggerEnter2D shows that food's _song sprite and hides the
 * entering object's parent. It then turns off this slot's collider and schedules, by method name,
 * a cook method at 5 s and KHOI_CHIN at 2 s. Each cook method shows the _chin sprite, restarts the
 * per-second counter through BAT_COLLIDER and schedules its burn method 30 s later. The burn
 * method shows the _chay sprite only if numTime shows no newer cook reset the counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class collider_vc_nuong : MonoBehaviour 
{
	/// <summary>
	/// Looked up on the object named BG in Start, which replaces any Inspector value; KHOI_CHIN and
	/// KHOI_CHAY pass icon names to it.
	/// </summary>
	public Icon_Collider_Step_1 CC_Step_1;
	/// <summary>
	/// For each of the nine foods: the _song sprite is shown on drop, the _chin sprite after 5 s,
	/// and the _chay sprite at the burn check.
	/// </summary>
	public Sprite thit_heo_song,xuch_xich_song,ca_song,tom_song,cua_song,thit_xien_song,thit_bo_song,
	mi_song,ngo_song,thit_heo_chin,xuch_xich_chin,ca_chin,tom_chin,cua_chin,thit_xien_chin,thit_bo_chin,
	mi_chin,ngo_chin,thit_heo_chay,xuch_xich_chay,ca_chay,tom_chay,cua_chay,thit_xien_chay,thit_bo_chay,
	mi_chay,ngo_chay;
	/// <summary>
	/// Holds the name of the last matching object that entered.
	/// </summary>
	public string nguyenlieu1,nguyenlieu2;
	/// <summary>
	/// True from the moment a cook method finishes until KHOI_CHAY runs; while it is true,
	/// increaseNumber keeps rescheduling itself.
	/// </summary>
	public bool chin = false;
	/// <summary>
	/// Seconds since the last BAT_COLLIDER call: set to 0, then to 1 at once, and raised by one
	/// each second while chin is true.
	/// </summary>
	public int numTime = 0;
	Collider2D other;
	private void Start () 
	{
		CC_Step_1 = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
	}

	private void Update () 
	{
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// The grilling sound plays for every trigger that enters, before any name is checked, so
		// objects matching none of the nine names still play it.
		GameObject.Find("shound").transform.FindChild("dang_nuong_thit").gameObject.GetComponent<AudioSource>().Play();
		// Every matching branch does the same steps for one food. Turning off this object's
		// collider blocks a second drop until BAT_COLLIDER turns it back on 5 s later. Invoke
		// takes method names as strings, so renaming a method silently drops its schedule.
		if(other.name == "thit_bo_song")
		{
			nguyenlieu1 =other.name;
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite =thit_bo_song;
			// Hides the dropped item by scaling the entered collider's parent to zero instead of
			// destroying it.
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			// Timeline for a drop at 0 s: KHOI_CHIN at 2 s, cooked sprite and star animation at 5
			// s, MO_SAO at 7 s, burn check at 35 s.
			Invoke("THIT_BO_CHIN",5);
			Invoke("KHOI_CHIN",2);
		}
		if(other.name == "thit_heo_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = thit_heo_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("THIT_HEO_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "xuch_xich_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = xuch_xich_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("XUC_XICH_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "ca_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = ca_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("CA_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "tom_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = tom_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("TOM_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "cua_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = cua_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("CUA_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "thit_xien_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = thit_xien_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("THIT_XIEN_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "mi_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = mi_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("BANH_MI_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
		if(other.name == "ngo_song")
		{
			transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = ngo_song;
			other.gameObject.transform.parent.transform.localScale = new Vector3(0,0,0);
			gameObject.GetComponent<Collider2D>().enabled = false;
			Invoke("NGO_CHIN",5);
			Invoke("KHOI_CHIN",2);
			nguyenlieu1 =other.name;
		}
	}
	/// <summary>
	/// Queues the burn check 30 s ahead, then BAT_COLLIDER restarts numTime at 1. By the check,
	/// about 30 ticks have passed, so numTime is near 31 and passes the 29 threshold. The other
	/// eight cook methods differ only in sprite and burn method.
	/// </summary>
	void THIT_HEO_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = thit_heo_chin;
		Invoke("THIT_HEO_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	/// <summary>
	/// Burns only if numTime has reached 29. Example: first food cooked at 5 s, second dropped at
	/// 10 s and cooked at 15 s, which resets the counter. At 35 s numTime is about 21, so the first
	/// food's stale check skips and the second food waits for its own check at 45 s.
	/// </summary>
	void THIT_HEO_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = thit_heo_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void XUC_XICH_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = xuch_xich_chin;
		Invoke("XUC_XICH_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void XUC_XICH_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = xuch_xich_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void CA_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = ca_chin;
		Invoke("CA_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void CA_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = ca_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void TOM_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = tom_chin;
		Invoke("TOM_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void TOM_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = tom_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void CUA_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = cua_chin;
		Invoke("CUA_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void CUA_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = cua_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void THIT_XIEN_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = thit_xien_chin;
		Invoke("THIT_XIEN_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void THIT_XIEN_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = thit_xien_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void THIT_BO_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = thit_bo_chin;
		Invoke("THIT_BO_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void THIT_BO_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = thit_bo_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void BANH_MI_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = mi_chin;
		Invoke("BANH_MI_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void BANH_MI_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = mi_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void NGO_CHIN()
	{
		GameObject.Find("shound").transform.FindChild("thit_chin").gameObject.GetComponent<AudioSource>().Play();
		gameObject.GetComponent<SpriteRenderer>().sprite = ngo_chin;
		Invoke("NGO_CHAY",30);
		BAT_COLLIDER();
		transform.GetChild(1).GetComponent<Animator>().Play("animi_hien_sao");
		Invoke("MO_SAO",2);
	}
	void NGO_CHAY()
	{
		if(numTime>=29)
		{
		gameObject.GetComponent<SpriteRenderer>().sprite = ngo_chay;
		KHOI_CHAY();
		GameObject.Find("shound").transform.FindChild("thit_chay").gameObject.GetComponent<AudioSource>().Play();
		}
	}
	/// <summary>
	/// Runs 2 s after each accepted drop and sends the name khoi_chin to icon_controler.
	/// </summary>
	void KHOI_CHIN()
	{
	CC_Step_1.icon_controler("khoi_chin");
	}
	/// <summary>
	/// Runs from a burn method. The chin guard makes the icon swap happen once per cook. Clearing
	/// chin also makes the next increaseNumber tick stop, which freezes numTime until the next
	/// BAT_COLLIDER.
	/// </summary>
	void KHOI_CHAY()
	{
		if(chin)
		{
			CC_Step_1.icon_controler ("khoi_chay");
			CC_Step_1.icon_controler_false ("khoi_chin");
			chin =false;
		}
	}
	/// <summary>
	/// Resets and restarts the burn counter, and re-enables this grill's collider under Collider_vc
	/// so it can accept food again; a grill that is still cooking keeps its collider off.
	/// </summary>
	void BAT_COLLIDER()
	{
	numTime = 0;
	// Re-enables only a direct child of Collider_vc that is this object; if this object sits
	// elsewhere, its collider stays off.
	foreach (Transform child in GameObject.Find("Collider_vc").transform) {
			if(child == transform)
				child.gameObject.GetComponent<Collider2D>().enabled = true;
	}
	// chin must be set before increaseNumber is called, or the counter never starts. A loop
	// still running from food cooked earlier on this grill is stopped, so only one counts.
	chin = true;
	CancelInvoke("increaseNumber");
	increaseNumber();
	}
	/// <summary>
	/// Self-scheduling one-second tick: each call adds one and queues the next, and the chain ends
	/// at the first call that finds chin false.
	/// </summary>
	void increaseNumber(){
		if(chin)
		{
			numTime++;
			Invoke("increaseNumber", 1f);
		}
	}
	/// <summary>
	/// Runs 2 s after a cook method starts animi_hien_sao on child 1, and switches that Animator to
	/// animi_mo_sao.
	/// </summary>
	void MO_SAO ()
	{
		transform.GetChild(1).GetComponent<Animator>().Play("animi_mo_sao");
	}
}

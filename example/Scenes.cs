// The host's part: each scene of the game built as a plain object tree, since the scenes are engine
// data that this repository does not hold. Only the objects, components, tags and Inspector fields
// that the scripts look up are here; art is a named blank Sprite.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.Register("main1", Main1);
		Engine.Register("Select", Select);
		Engine.Register("Step_1", Step_1);
		Engine.Register("Step_2", Step_2);
		Engine.Register("Step_3", Step_3);
		Engine.Register("Step_4", Step_4);
	}

	static GameObject N(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Col(this GameObject g, bool on = true) { g.AddComponent<Collider2D>().enabled = on; return g; }
	static GameObject Spr(this GameObject g) { g.AddComponent<SpriteRenderer>().sprite = new Sprite(g.name); return g; }
	static GameObject Add<T>(this GameObject g) where T : Component, new() { g.AddComponent<T>(); return g; }
	static GameObject Off(this GameObject g) { g.SetActive(false); return g; }
	static GameObject Tag(this GameObject g, string tag) { g.tag = tag; return g; }

	/// <summary>Sets every field of type T that has a value of that name in values.</summary>
	static void Fill<T>(object script, params T[] values) where T : Object
	{
		foreach (var f in script.GetType().GetFields().Where(f => f.FieldType == typeof(T)))
			f.SetValue(script, values.FirstOrDefault(v => v.name == f.Name));
	}

	/// <summary>Camera, score text, the sounds under "shound", and BG, whose lists are filled by Switches.</summary>
	static void Common(params string[] sounds)
	{
		N("Main Camera").Add<Camera>().Tag("MainCamera").transform.localPosition = new Vector3(0, 0, -10);
		N("BG").Add<Icon_Collider_Step_1>();
		var shound = N("shound");
		foreach (string s in sounds) N(s, shound).Add<AudioSource>();
		N("Score", null, 0, 4.5f).Add<Text>().Add<Score>();
	}

	/// <summary>BG's icon and collider lists, by object name.</summary>
	static void Switches(string icons, string colliders)
	{
		var bg = GameObject.Find("BG").GetComponent<Icon_Collider_Step_1>();
		bg.icon = icons.Split(' ').Select(Engine.Lookup).ToArray();
		bg.collider = colliders.Split(' ').Select(Engine.Lookup).ToArray();
	}

	/// <summary>Four customers, each with a happy, an eating and a sad mouth; judge adds the happy mouth's script.</summary>
	static void Customers(System.Func<GameObject, GameObject> judge = null)
	{
		var nhanVat = N("Nhan_Vat", null, 0, 2).Add<RD_nhan_vat>();
		foreach (string x in new[] { "cho", "meo", "cao", "dog" })
		{
			var c = N(x, nhanVat).Off();
			var happy = N("mieng_" + x + "_vui", c).Tag("mieng_vui").Col();
			if (judge != null) judge(happy);
			N("mieng_" + x + "_an", c).Tag("mieng_an").Off();
			N("mieng_" + x + "_buon", c).Tag("mieng_buon").Off();
			nhanVat.GetComponent<RD_nhan_vat>().allObjects.Add(c);
		}
	}

	/// <summary>The order pictures, named order_INDEX_WHAT, in RD_Characters' list order.</summary>
	static void Orders(params string[] orders)
	{
		var thinks = N("Thinks", null, 3, 3).Add<RD_Characters>();
		for (int i = 0; i < orders.Length; i++)
			thinks.GetComponent<RD_Characters>().allObjects.Add(N("order_" + i + "_" + orders[i], thinks).Off());
	}

	static void Main1()
	{
		Common("normal_button");
		N("normal_button", N("Sound")).Add<AudioSource>();
		var tune = Engine.Prefab("Music").Tag("Music").Add<AudioSource>();
		N("bt_play", null, 0, -1).Col().Add<Start_Games>().Add<music>().GetComponent<music>().Music = tune;
		var sound = N("btn_music").Spr().Col().Add<btnSound>().Add<marginTopRight>();
		sound.GetComponent<btnSound>().musicoff = new Sprite("musicoff");
		sound.GetComponent<marginTopRight>().marginTop = sound.GetComponent<marginTopRight>().marginRight = 0.8f;
		N("btn_like", null, -2, -3).Col().Add<rate_game>();
		N("btn_rate", null, 2, -3).Col().Add<rate_game>();
		var more = N("btn_more").Col().Add<more>().Add<marginTopLeft>();
		more.GetComponent<marginTopLeft>().marginTop = more.GetComponent<marginTopLeft>().marginLeft = 0.8f;
		N("btn_close", N("www"), 3, 2).Col().Add<close_ads>();
	}

	static void Select()
	{
		Common("normal_button");
		N("btn_music", null, 7, 4).Spr().Col().Add<btnSound>().GetComponent<btnSound>().musicoff = new Sprite("musicoff");
		for (int i = 1; i <= 4; i++) N("select_" + i, null, 4 * i - 10, 0).Col(i == 1).Add<Start_Games>();
		N("khoa_1", null, -2, 0).Col().Add<key_select>();
		N("khoa_2", null, 2, 0).Col().Add<key_select_2>();
		N("khoa_3", null, 6, 0).Col().Add<key_select_3>();
		N("black").Off();
		N("close", N("False").Off()).Col().Add<key_select>();
		var dialog = N("Hop_Thoai").Off();
		N("no_1", dialog, -1, -1).Col().Add<key_select>();
		N("yes_1", dialog, 1, -1).Col().Add<key_select>();
		N("no_2", dialog, -1, -1).Col().Add<key_select_2>();
		N("yes_2", dialog, 1, -1).Col().Add<key_select_2>();
		N("no_3", dialog, -1, -1).Col().Add<key_select_3>();
		N("yes_3", dialog, 1, -1).Col().Add<key_select_3>();
		foreach (string price in new[] { "5", "10", "15" }) N(price, dialog);
		N("done", N("Compelate").Off()).Col().Add<key_select>();
		Switches("khoa_1 khoa_2 khoa_3 black False Hop_Thoai no_1 yes_1 no_2 yes_2 no_3 yes_3 5 10 15 Compelate", "select_2 select_3 select_4");
	}

	static void Step_1()
	{
		Common("normal_button", "dang_nuong_thit", "thit_chin", "thit_chay", "rac_gia_vi", "do_tuong", "thung_rac",
			"an_A", "an_B", "an_C", "an_D", "an_E", "sai_mon_an", "suong_A");
		Customers();
		Orders("thit_bo+lo_muoi", "mi+ca_chua", "ngo+tuong_ot", "thit_xien+ca_chua", "ca+lo_tieu",
			"xuch_xich+tuong_vang", "thit_heo+lo_muoi", "tom+lo_muoi", "cua+lo_tieu");
		var marks = new[] { "vet_trang", "vet_den", "tuong_do", "tuong_vang", "tuong_tim" }.Select(m => Engine.Prefab(m).Spr()).ToArray();
		string[] foods = { "thit_heo", "xuch_xich", "ca", "tom", "cua", "thit_xien", "thit_bo", "mi", "ngo" };
		var sprites = foods.SelectMany(f => new[] { "_song", "_chin", "_chay" }.Select(s => new Sprite(f + s))).ToArray();
		var grill = N("Collider_vc", null, 0, -2).Col();
		for (int i = 1; i <= 2; i++)
		{
			var dish = N("dia_" + i, grill, 3 * i - 4.5f, 0).Add<SpriteRenderer>().Col().Add<collider_vc_nuong>().Add<contromouse_md>();
			Fill(dish.GetComponent<collider_vc_nuong>(), sprites);
			Fill(N("an_" + i, dish).Col(false).Add<eat_step_1>().GetComponent<eat_step_1>(), marks);
			N("sao_" + i, dish).Add<Animator>();
		}
		var raw = N("Icon_Song", null, -6, 0);
		for (int i = 0; i < foods.Length; i++)
			N(foods[i] + "_song", N("icon_" + foods[i], raw, 0, 3 - 0.8f * i).Spr().Col().Add<contromouse_md>()).Col(false);
		string[] seasonings = { "lo_tieu", "lo_muoi", "ca_chua", "tuong_ot", "tuong_vang" };
		for (int i = 0; i < seasonings.Length; i++)
			N(seasonings[i] == "tuong_ot" ? "tuong_do" : seasonings[i], N("icon_" + seasonings[i], null, 6, 3 - i).Spr().Col().Add<contromouse_md>()).Col(false);
		N("icon_thung_rac", null, 6, -4).Col();
		N("khoi_chin").Off();
		N("khoi_chay").Off();
		Switches("khoi_chin khoi_chay", string.Join(" ", seasonings.Select(s => "icon_" + s)));
	}

	static void Step_2()
	{
		Common("normal_button", "thung_rac", "an_A", "an_B", "an_C", "an_D", "an_E", "sai_mon_an", "suong_B");
		Customers();
		Orders("xa_lach+thit_bam+tuong_ca_chua", "ca_chua+trung", "xa_lach+hanh+xuc_xich", "heo+tuong_vang+xa_lach",
			"xa_lach+thit_bam", "xa_lach+dau", "xa_lach+heo+tuong_ot", "xuc_xich+dau");
		var tools = N("Dung_Cu");
		N("icon_dia", tools, 0, -2).Col().Add<Start_Games>();
		N("icon_banh", tools, -4.17f, 2.77f).Spr().Col().Add<controllmouse>();
		N("icon_banh_up", tools, -4.17f, 2.77f).Spr().Col().Add<controllmouse>().Off();
		var burger = N("Banh_HT", null, 0, -2).Spr().Col(false).Add<controllmouse>().Add<eat_step_2>();
		N("banh_duoi", burger).Col().Add<vc_buger>().Off();
		string layers = "nguyen_lieu_dau nguyen_lieu_rau nguyen_lieu_chua nguyen_lieu_thit_bam nguyen_lieu_hanh nguyen_lieu_trung " +
			"nguyen_lieu_xuc_xich nguyen_lieu_heo banh_tren Animi_tuong_do Animi_tuong_vang Animi_tuong_tim";
		foreach (string layer in layers.Split(' ')) N(layer, burger).Off();
		var tray = N("Nguyen_Lieu");
		string fillings = "icon_tuong_ot icon_tuong_vang icon_tuong_ca_chua icon_dau icon_xa_lach icon_ca_chua icon_thit_bam icon_hanh icon_trung icon_xuc_xich icon_heo";
		foreach (string icon in fillings.Split(' ')) N(icon, tray).Spr().Col().Add<controllmouse>();
		N("icon_thung_rac", null, 6, -4).Col();
		Switches("icon_banh icon_banh_up banh_duoi " + layers + " " + fillings, "Banh_HT icon_dia banh_duoi");
	}

	static void Step_3()
	{
		Common("normal_button", "muc_kem", "thung_rac", "sai_mon_an", "suong_C", "an_A", "an_B", "an_C", "an_D", "an_E");
		Customers(g => g.Add<eat_step_3>());
		Orders("Ly_1_do+anh_dao+dau_tay+ong_hut", "Ly_1_vang+dau_tay+ong_hut", "Ly_1_hong+anh_dao+ong_hut",
			"Ly_2_tim+xanh+anh_dao+dau_tay+ong_hut", "Ly_2_cam+do+anh_dao+ong_hut", "Ly_3_hong+cam+do+dau_tay",
			"Ly_3_tim+cam+xanh+anh_dao+dau_tay", "Ly_2_xanh+do+anh_dao+dau_tay+ong_hut");
		for (int i = 0; i < Flavours.Length; i++) N(Flavours[i], null, 2 * i - 5, -4).Tag("kem").Col();
		Cup<vc_cream_1>(1, -5, "coc_1", "Cream");
		Cup<vc_cream_2_1>(2, -2, "coc_2", "cream_1", "cream_2");
		Cup<vc_cream_3_1>(3, 1, "coc_3", "Cream_1", "Cream_2", "Cream_3");
		var scoop = N("muong_kem", null, 5, 0).Spr().Col().Add<controllmouse>();
		N("coll_vc_mup", scoop).Col().Add<vc_muc_cream>();
		foreach (string f in Flavours) N(f, scoop).Off();
		var tools = N("Dung_Cu");
		N("icon_dau_tay", tools, -4.606f, 2.74f).Spr().Col(false).Add<controllmouse>();
		N("icon_anh_dao", tools, -5.542f, 1.964f).Spr().Col(false).Add<controllmouse>();
		N("icon_ong_hut", tools, 4.576f, 3.026f).Spr().Col(false).Add<controllmouse>();
		string toppings = "dau_tay_1 dau_tay_2 dau_tay_3 anh_dao_1 anh_dao_2 anh_dao_3 ong_hut_1 ong_hut_2";
		foreach (string t in toppings.Split(' ')) N(t, GameObject.Find("Ly_" + t[t.Length - 1])).Off();
		N("icon_thung_rac", null, 6, -4).Col().Add<vc_thung_rac>();
		Switches("icon_dau_tay icon_anh_dao icon_ong_hut " + toppings,
			"Cream cream_1 cream_2 Cream_1 Cream_2 Cream_3 icon_dau_tay icon_anh_dao icon_ong_hut");
	}

	/// <summary>The ice-cream tubs, named as the scripts compare them.</summary>
	static readonly string[] Flavours = { "coll_cream_do", "coll_cream_vang", "coll_cream_hong", "coll_cream_tim", "coll_cream_xanh", "coll_cream_cam" };

	/// <summary>Cup Ly_N (draggable) holding Ly_N_ht and its scoop slots, each with a hidden picture per flavour.</summary>
	static void Cup<TSlot>(int n, float x, string tag, params string[] slots) where TSlot : Component, new()
	{
		var ht = N("Ly_" + n + "_ht", N("Ly_" + n, null, x, -1).Spr().Col().Add<controllmouse>());
		for (int i = 0; i < slots.Length; i++)
		{
			var slot = N(slots[i], ht, 0, 0.5f * i).Tag(tag).Col().Add<TSlot>();
			foreach (string f in Flavours) N(f, slot).Off();
		}
	}

	static void Step_4()
	{
		Common("normal_button", "chien_khoai_tay", "nuong_chin", "thung_rac", "an_A", "an_B", "an_C", "an_D", "sai_mon_an", "suong_A");
		Customers(g => g.Add<eat_step_4>());
		Orders("gio_1+tuong_ca_chua", "gio_2+tuong_ot", "gio_1+tuong_xanh", "gio_2+tuong_tim");
		N("sao", N("chao", null, 3, -1).Col().Add<vc_khoai>()).Add<Animator>();
		var tools = N("Dung_Cu");
		N("icon_khoai_tay", tools, 2.97f, -0.34f).Spr().Col().Add<controllmouse>();
		N("icon_gio_1", tools, -3.941f, 2.65f).Spr().Col().Add<controllmouse>();
		N("icon_gio_2", tools, -5.017f, 2.58f).Spr().Col().Add<controllmouse>();
		N("icon_thia", tools, 4, -1).Col(false).Add<action_step_4>();
		N("collider_hop", N("khoai_tay_mau", tools, 2.86f, 2.76f).Spr().Col().Add<controllmouse>().Off()).Col().Add<vc_khoai_gio>();
		string sauces = "tuong_ot tuong_ca_chua tuong_tim tuong_xanh";
		foreach (string s in sauces.Split(' ')) N("icon_" + s, null, 6, 0).Col().Add<action_step_4>();
		var tray = N("DIA", null, -3, -2).Spr().Col().Add<controllmouse>().Add<vc_step_4>();
		N("colli_vc_gio_1", N("gio_1", tray).Off()).Col();
		N("colli_vc_gio_2", N("gio_2", tray).Off()).Col();
		foreach (string s in ("gio_1_ht gio_2_ht " + sauces).Split(' ')) N(s, tray).Off();
		foreach (string s in new[] { "khoai_tay_thia", "khoai_tay_thia_chin", "animi_do_khoai" }) N(s).Off();
		N("icon_thung_rac", null, 6, -4).Col().Add<vc_thung_rac>();
		Switches("khoai_tay_thia khoai_tay_thia_chin animi_do_khoai icon_khoai_tay icon_thia khoai_tay_mau icon_gio_1 icon_gio_2 gio_1 gio_2 gio_1_ht gio_2_ht " + sauces,
			"icon_khoai_tay icon_thia collider_hop");
	}
}

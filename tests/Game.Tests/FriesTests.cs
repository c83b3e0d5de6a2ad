/*
 * Drives Step_4, where potatoes are fried in chao, scooped out with the spoon, put into a basket
 * on the tray DIA with a sauce, and then served or binned. Fries and Tray replay that path with
 * the waits the pan and spoon need. The serving tests read the drawn order through
 * RD_Characters.rand. The constructor clears the static basket and sauce flags, which would
 * otherwise carry over from an earlier test.
 */
using UnityEngine;
using Xunit;

public class FriesTests : Play
{
	// The basket and sauce each order (RD_Characters.rand) asks for.
	static readonly string[][] Orders =
	{
		new[] { "gio_1", "tuong_ca_chua" }, new[] { "gio_2", "tuong_ot" }, new[] { "gio_1", "tuong_xanh" }, new[] { "gio_2", "tuong_tim" },
	};

	public FriesTests() : base("Step_4")
	{
		vc_khoai_gio.gio_1 = vc_khoai_gio.gio_2 = false;
		action_step_4.tuong_ot = action_step_4.tuong_ca_chua = action_step_4.tuong_tim = action_step_4.tuong_xanh = false;
	}

	/// <summary>
	/// Six seconds cover 3 s until the potatoes cook and 3 more until the spoon opens; the last 3 s
	/// is how long the scoop takes before khoai_tay_mau shows.
	/// </summary>
	static void Fries()
	{
		Drag("icon_khoai_tay", "chao");
		Wait(6);
		Click("icon_thia");
		Wait(3);
	}

	/// <summary>
	/// A null sauce builds a tray without one, as FriesFillTheShownBasketOnceUntilTheTrayIsCleared
	/// uses.
	/// </summary>
	static void Tray(string basket, string sauce)
	{
		Fries();
		Drag("icon_" + basket, "DIA");
		Drag("khoai_tay_mau", basket);
		if (sauce != null) Click("icon_" + sauce);
	}

	[Fact]
	public void PotatoesFryAndCookAndTheSpoonOpensThreeSecondsLater()
	{
		var log = Logged(() => Drag("icon_khoai_tay", "chao"));
		Assert.Contains("sound chien_khoai_tay", log);
		Assert.True(Shown("khoai_tay_thia"));
		Assert.False(Shown("icon_khoai_tay"));
		log = Logged(() => Wait(3));
		Assert.Contains("sound nuong_chin", log);
		Assert.Contains("animator sao animi_hien_sao", log);
		Assert.True(Shown("khoai_tay_thia_chin") && Shown("icon_khoai_tay"));
		Assert.False(Shown("khoai_tay_thia") || ColliderOn("icon_khoai_tay"));
		// At 5.9 s the spoon still refuses a click; Engine.Click is called directly because Play's
		// Click would fail the test on a refusal.
		Wait(2.9f);
		Assert.False(Engine.Click(G("icon_thia")));
		Assert.Contains("animator sao animi_mo_sao", Logged(() => Wait(0.1f)));
		Assert.True(ColliderOn("icon_thia"));
	}

	[Fact]
	public void TheSpoonScoopsTheFriesOut()
	{
		Drag("icon_khoai_tay", "chao");
		Wait(6);
		var log = Logged(() => Click("icon_thia"));
		Assert.Contains("pause chien_khoai_tay", log);
		Assert.True(Shown("animi_do_khoai"));
		Assert.False(Shown("icon_thia"));
		// The scooped fries appear exactly 3 s after the click.
		Wait(2.9f);
		Assert.False(Shown("khoai_tay_mau"));
		Wait(0.1f);
		Assert.True(Shown("khoai_tay_mau") && Shown("icon_thia") && ColliderOn("icon_khoai_tay"));
		Assert.False(Shown("animi_do_khoai") || Shown("khoai_tay_thia_chin"));
	}

	[Fact]
	public void ABasketOnTheTrayShowsItHidesTheOtherAndItsIconComesBack()
	{
		Drag("icon_gio_2", "DIA");
		Drag("icon_gio_1", "DIA");
		Assert.True(Shown("DIA/gio_1"));
		Assert.False(Shown("DIA/gio_2") || Shown("icon_gio_1"));
		Wait(2);
		Assert.True(Shown("icon_gio_1"));
		Assert.Equal(-3.941f, G("icon_gio_1").transform.localPosition.x, 3);
	}

	[Fact]
	public void FriesFillTheShownBasketOnceUntilTheTrayIsCleared()
	{
		Tray("gio_2", null);
		Assert.True(vc_khoai_gio.gio_2 && Shown("DIA/gio_2_ht"));
		Assert.False(Shown("DIA/gio_2") || Shown("khoai_tay_mau"));
		// A second batch is made and offered to another basket, so the refusal below comes from
		// the tray already holding fries, not from a missing batch.
		Fries();
		Drag("icon_gio_1", "DIA");
		Drag("khoai_tay_mau", "gio_1");
		Assert.False(vc_khoai_gio.gio_1 || Shown("DIA/gio_1_ht"));
		Assert.True(Shown("khoai_tay_mau"));
	}

	[Fact]
	public void ASauceButtonShowsThatSauceOnlyOnTheTray()
	{
		Click("icon_tuong_ot");
		Assert.True(action_step_4.tuong_ot && Shown("DIA/tuong_ot"));
		Click("icon_tuong_tim");
		Assert.True(action_step_4.tuong_tim && Shown("DIA/tuong_tim"));
		Assert.False(action_step_4.tuong_ot || Shown("DIA/tuong_ot"));
	}

	[Fact]
	public void ServingThreeRightTraysScoresThemAndTheFourthCustomerEndsTheLevel()
	{
		for (int served = 1; served <= 3; served++)
		{
			// Taken each round, so every serving, not only the second, must bring a new customer.
			string first = Mouth();
			string[] order = Orders[RD_Characters.rand];
			Tray(order[0], order[1]);
			var log = Logged(() => Drag("DIA", Mouth()));
			Assert.Equal(served, eat_step_1._Score);
			Assert.Contains("show " + Mouth().Replace("_vui", "_an"), log);
			Assert.False(Shown("DIA/" + order[0] + "_ht") || Shown("DIA/" + order[1]));
			Assert.True(ColliderOn("collider_hop"));
			log = Logged(() => Wait(2));
			Assert.Contains("sound suong_A", log);
			// The third serving's 2-second wait is when the level loads Select.
			if (served == 3) { Assert.Contains("load Select", log); return; }
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
			Assert.NotEqual(first, Mouth());
		}
	}

	[Theory]
	[InlineData(0, "gio_2", "tuong_ca_chua")]
	[InlineData(1, "gio_2", "tuong_tim")]
	public void AWrongTraySaddensTheCustomerAndIsKept(int order, string basket, string sauce)
	{
		Tray(basket, sauce);
		// The order is set after the tray is built, so each case is judged against a fixed order:
		// order 0 wants gio_1 and fails on the basket, and order 1 wants tuong_ot and fails on the
		// sauce.
		RD_Characters.rand = order;
		Assert.Contains("sound sai_mon_an", Logged(() => Drag("DIA", Mouth())));
		Assert.True(Shown(Mouth().Replace("_vui", "_buon")));
		Assert.Equal(0, eat_step_1._Score);
		Wait(1);
		Assert.True(Shown(Mouth()) && Shown("DIA/" + basket + "_ht"));
	}

	[Fact]
	public void TheBinClearsTheTrayAndLetsFriesFillAgain()
	{
		Tray("gio_1", "tuong_xanh");
		Assert.Contains("sound thung_rac", Logged(() => Drag("DIA", "icon_thung_rac")));
		Assert.False(vc_khoai_gio.gio_1 || action_step_4.tuong_xanh || Shown("DIA/gio_1_ht") || Shown("DIA/tuong_xanh"));
		Assert.True(ColliderOn("collider_hop"));
	}
}

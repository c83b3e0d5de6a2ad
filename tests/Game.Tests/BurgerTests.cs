/*
 * Drives the Step_2 scene and checks the burger board: starting a burger, adding fillings and
 * sauces, serving, a wrong burger and the bin. Build is the shared path: it drops the bun on the
 * plate, then the given fillings, then the top bun if asked, with the waits the board needs
 * between drops. The serving tests read Orders through RD_Characters.rand, so each one builds
 * whatever order the scene drew.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BurgerTests : Play
{
	// The filling icons each order (RD_Characters.rand) asks for, besides the two buns.
	static readonly string[][] Orders =
	{
		new[] { "xa_lach", "thit_bam", "tuong_ca_chua" }, new[] { "ca_chua", "trung" }, new[] { "xa_lach", "hanh", "xuc_xich" },
		new[] { "heo", "tuong_vang", "xa_lach" }, new[] { "xa_lach", "thit_bam" }, new[] { "xa_lach", "dau" },
		new[] { "xa_lach", "heo", "tuong_ot" }, new[] { "xuc_xich", "dau" },
	};

	public BurgerTests() : base("Step_2")
	{
		// Play resets the engine, the score and the music pause but not these static flags, which
		// outlive each scene load, so they are cleared here.
		vc_buger.xa_lach = vc_buger.dau = vc_buger.ca_chua = vc_buger.thit_bam = vc_buger.hanh = vc_buger.trung = false;
		vc_buger.xuc_xich = vc_buger.thit_heo = vc_buger.tuong_do = vc_buger.tuong_vang = vc_buger.tuong_tim = vc_buger.banh_tren = false;
	}

	/// <summary>
	/// With top set to false the burger is left open, which the wrong-burger test uses as one of
	/// its faults.
	/// </summary>
	static void Build(string[] fillings, bool top = true)
	{
		Drag("icon_banh", "icon_dia");
		Wait(2);
		foreach (string f in fillings)
		{
			Drag("icon_" + f, "banh_duoi");
			// A filling whose name starts with tuong turns the bottom bun's collider off for 3 s,
			// and a drop made before it comes back sets no flag, as
			// FillingsShowTheirLayersAndASauceBlocksTheBunForThreeSeconds shows; other fillings
			// get 1.5 s.
			Wait(f.StartsWith("tuong") ? 3 : 1.5f);
		}
		if (top) { Drag("icon_banh_up", "banh_duoi"); Wait(1.5f); }
	}

	[Fact]
	public void TheBunOnThePlateStartsTheBurgerAndTheTopBunFollows()
	{
		Drag("icon_banh", "icon_dia");
		Assert.True(Shown("banh_duoi"));
		Assert.False(Shown("icon_banh"));
		Assert.True(ColliderOn("Banh_HT"));
		Assert.False(ColliderOn("icon_dia"));
		// Brackets the top bun's return: it is still hidden 1.9 s after the drop and shown at 2.0
		// s.
		Wait(1.9f);
		Assert.False(Shown("icon_banh_up"));
		Wait(0.1f);
		Assert.True(Shown("icon_banh_up"));
		Assert.Equal(-4.17f, G("icon_banh_up").transform.localPosition.x, 3);
	}

	[Fact]
	public void FillingsShowTheirLayersAndASauceBlocksTheBunForThreeSeconds()
	{
		Build(new[] { "xa_lach" }, false);
		Assert.True(vc_buger.xa_lach);
		Assert.False(Shown("icon_xa_lach"));
		Assert.True(Shown("Banh_HT/nguyen_lieu_rau"));
		Assert.Equal(-2.3f, G("icon_dau").transform.localPosition.x, 3);
		Drag("icon_tuong_ot", "banh_duoi");
		Assert.True(vc_buger.tuong_do);
		Assert.True(Shown("Banh_HT/Animi_tuong_do"));
		// While the collider is off, the drag of icon_dau below still succeeds as a drag but sets
		// no flag.
		Assert.False(ColliderOn("banh_duoi"));
		Drag("icon_dau", "banh_duoi");
		Assert.False(vc_buger.dau);
		Wait(3);
		Assert.True(ColliderOn("banh_duoi"));
		Assert.True(Shown("icon_tuong_ot"));
		Assert.Equal(3.98f, G("icon_tuong_ot").transform.localPosition.x, 3);
		Drag("icon_banh_up", "banh_duoi");
		Assert.True(vc_buger.banh_tren);
		Assert.True(Shown("Banh_HT/banh_tren"));
	}

	[Fact]
	public void ServingSixRightBurgersScoresThemAndReturnsToSelect()
	{
		// Captured before any serving so that the second serving can be checked to bring a new
		// customer.
		string first = Mouth();
		for (int served = 1; served <= 6; served++)
		{
			Build(Orders[RD_Characters.rand]);
			var log = Logged(() => Drag("Banh_HT", Mouth()));
			Assert.Equal(served, eat_step_1._Score);
			// Mouth is read after the drop, so the same customer must still be shown when its
			// eating mouth (_vui swapped for _an) appears.
			Assert.Contains("show " + Mouth().Replace("_vui", "_an"), log);
			Assert.False(Shown("Banh_HT/banh_duoi"));
			log = Logged(() => Wait(2));
			Assert.Contains("sound suong_B", log);
			if (served == 6) { Assert.Contains("load Select", log); return; }
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
			Assert.False(vc_buger.banh_tren || vc_buger.xa_lach);
			Assert.True(ColliderOn("icon_dia") && Shown("icon_banh"));
			Assert.False(ColliderOn("Banh_HT"));
			if (served == 2) Assert.NotEqual(first, Mouth());
			Wait(1);
		}
	}

	[Theory]
	[InlineData("no top bun")]
	[InlineData("an extra filling")]
	public void AWrongBurgerSaddensTheCustomerAndIsKept(string fault)
	{
		var fillings = Orders[RD_Characters.rand].ToList();
		// The extra filling is never already in the order: hanh is added unless the order has it
		// (order 2), and then trung is added instead; no order holds both.
		if (fault == "an extra filling") fillings.Add(fillings.Contains("hanh") ? "trung" : "hanh");
		Build(fillings.ToArray(), fault != "no top bun");
		Assert.Contains("sound sai_mon_an", Logged(() => Drag("Banh_HT", Mouth())));
		Assert.True(Shown(Mouth().Replace("_vui", "_buon")));
		Assert.Equal(0, eat_step_1._Score);
		Wait(1);
		Assert.True(Shown(Mouth()));
		Assert.True(Shown("Banh_HT/banh_duoi"));
		// Every order holds xa_lach, ca_chua or xuc_xich, so one of these flags stays set when the
		// wrong burger is kept.
		Assert.True(vc_buger.xa_lach || vc_buger.ca_chua || vc_buger.xuc_xich || vc_buger.thit_heo);
	}

	[Fact]
	public void TheBinClearsTheBurgerAndPutsTheBoardBack()
	{
		Build(new[] { "hanh", "tuong_vang" });
		Assert.Contains("sound thung_rac", Logged(() => Drag("Banh_HT", "icon_thung_rac")));
		Assert.All(G("Banh_HT").transform.Cast<Transform>(), t => Assert.False(t.gameObject.activeSelf));
		Assert.False(vc_buger.hanh || vc_buger.tuong_vang || vc_buger.banh_tren);
		Assert.False(ColliderOn("Banh_HT"));
		Assert.True(ColliderOn("icon_dia") && Shown("icon_banh") && Shown("icon_hanh") && Shown("icon_tuong_vang"));
		Assert.Equal(2.77f, G("icon_banh").transform.localPosition.y, 3);
	}
}

/*
 * Drives Step_3, where the spoon muong_kem carries a flavour from a coll_cream_* tub into the next
 * empty slot of cup Ly_1, Ly_2 or Ly_3. Toppings are then dropped on the cup, and the cup is
 * served or binned. Scoop and Fill replay that path, and Scoops reads back which flavours a cup's
 * slots show. The constructor clears the static slot names and topping flags, which would
 * otherwise carry over from an earlier test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IceCreamTests : Play
{
	// Each order (RD_Characters.rand): the cup, its flavours in an accepted order, its toppings.
	static readonly string[][] Orders =
	{
		new[] { "Ly_1", "do", "anh_dao dau_tay ong_hut" }, new[] { "Ly_1", "vang", "dau_tay ong_hut" },
		new[] { "Ly_1", "hong", "anh_dao ong_hut" }, new[] { "Ly_2", "xanh tim", "anh_dao dau_tay ong_hut" },
		new[] { "Ly_2", "cam do", "anh_dao ong_hut" }, new[] { "Ly_3", "hong cam do", "dau_tay" },
		new[] { "Ly_3", "xanh tim cam", "anh_dao dau_tay" }, new[] { "Ly_2", "do xanh", "anh_dao dau_tay ong_hut" },
	};

	public IceCreamTests() : base("Step_3")
	{
		vc_cream_1.kem_1 = vc_cream_2_1.kem_1 = vc_cream_2_1.kem_2 = vc_cream_3_1.kem_1 = vc_cream_3_1.kem_2 = vc_cream_3_1.kem_3 = null;
		vc_cream_1.anh_dao = vc_cream_1.dau_tay = vc_cream_1.ong_hut = false;
		vc_cream_2_1.anh_dao_2 = vc_cream_2_1.dau_tay_2 = vc_cream_2_1.ong_hut_2 = false;
		vc_cream_3_1.anh_dao_3 = vc_cream_3_1.dau_tay_3 = false;
	}

	static void Scoop(string cup, string flavours)
	{
		foreach (string f in flavours.Split(' '))
		{
			Drag("muong_kem", "coll_cream_" + f);
			Drag("muong_kem", cup);
		}
	}

	static void Fill(string[] order)
	{
		Scoop(order[0], order[1]);
		foreach (string t in order[2].Split(' ')) Drag("icon_" + t, order[0]);
		// Two seconds let the topping icons come back before the next cup uses them.
		Wait(2);
	}

	static string[] Scoops(string cup)
	{
		// Looks one level below each slot under cup_ht and keeps the active children, so the
		// result lists the shown flavours slot by slot and is empty for an empty cup.
		return G(cup + "/" + cup + "_ht").transform.Cast<Transform>().SelectMany(slot => slot.Cast<Transform>())
			.Where(f => f.gameObject.activeSelf).Select(f => f.name).ToArray();
	}

	/// <summary>Records whether the cup's first slot collider is on when something first touches this object.</summary>
	class Probe : MonoBehaviour
	{
		public bool? slotOn;
		void OnTriggerEnter2D(Collider2D other) { if (slotOn == null) slotOn = G("Ly_2/Ly_2_ht/cream_1").GetComponent<Collider2D>().enabled; }
	}

	[Fact]
	public void TheScoopTakesTheFirstTubAndFillsTheCupsFirstEmptySlot()
	{
		Drag("muong_kem", "coll_cream_hong");
		// The spoon already holds hong, so dragging it to the do tub takes nothing more.
		Drag("muong_kem", "coll_cream_do");
		Assert.True(Shown("muong_kem/coll_cream_hong"));
		Assert.False(Shown("muong_kem/coll_cream_do"));
		Assert.Contains("sound muc_kem", Logged(() => Drag("muong_kem", "Ly_2")));
		Assert.Equal("coll_cream_hong", vc_cream_2_1.kem_1);
		Assert.True(Shown("cream_1/coll_cream_hong"));
		Assert.False(ColliderOn("cream_1"));
		Assert.False(Shown("muong_kem/coll_cream_hong"));
		Assert.True(ColliderOn("icon_dau_tay") && ColliderOn("icon_anh_dao") && ColliderOn("icon_ong_hut"));
		Scoop("Ly_2", "cam");
		Assert.Equal("coll_cream_cam", vc_cream_2_1.kem_2);
		Assert.True(Shown("cream_2/coll_cream_cam"));
		// Ly_2's two slots are full now, so the do scoop is refused and stays on the spoon.
		Scoop("Ly_2", "do");
		Assert.Equal(new[] { "coll_cream_hong", "coll_cream_cam" }, new[] { vc_cream_2_1.kem_1, vc_cream_2_1.kem_2 });
		Assert.True(Shown("muong_kem/coll_cream_do"));
	}

	[Fact]
	public void ToppingsMarkTheCupAndComeBackTwoSecondsLaterButLy3TakesNoStraw()
	{
		Scoop("Ly_1", "do");
		Drag("icon_dau_tay", "Ly_1");
		Assert.True(vc_cream_1.dau_tay && Shown("Ly_1/dau_tay_1"));
		Assert.False(Shown("icon_dau_tay"));
		Wait(2);
		Assert.True(Shown("icon_dau_tay"));
		Assert.Equal(-4.606f, G("icon_dau_tay").transform.localPosition.x, 3);
		Assert.False(ColliderOn("Cream_1"));
		Click("Ly_3");
		Scoop("Ly_3", "do");
		// Ly_3 refuses the straw: its icon stays shown, unlike a topping that is taken.
		Drag("icon_ong_hut", "Ly_3");
		Assert.True(Shown("icon_ong_hut"));
		Drag("icon_anh_dao", "Ly_3");
		Assert.True(vc_cream_3_1.anh_dao_3 && Shown("Ly_3/anh_dao_3"));
		Assert.False(vc_cream_1.anh_dao);
	}

	[Fact]
	public void ServingSixRightCupsScoresThemAndReturnsToSelect()
	{
		string first = Mouth();
		for (int served = 1; served <= 6; served++)
		{
			string[] order = Orders[RD_Characters.rand];
			Fill(order);
			var log = Logged(() => Drag(order[0], Mouth()));
			Assert.Equal(served, eat_step_1._Score);
			Assert.Contains("show " + Mouth().Replace("_vui", "_an"), log);
			Assert.Empty(Scoops(order[0]));
			log = Logged(() => Wait(2));
			Assert.Contains("sound suong_C", log);
			if (served == 6) { Assert.Contains("load Select", log); return; }
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
			if (served == 2) Assert.NotEqual(first, Mouth());
			Wait(1);
		}
	}

	/// <summary>
	/// Orders 3 and 6 accept their flavours in another order (tim xanh, cam tim xanh), while order
	/// 5 refuses cam do hong. The other wrong cases add anh_dao to order 5, add anh_dao and ong_hut
	/// to order 1, and serve order 7's cup to order 0.
	/// </summary>
	[Theory]
	[InlineData(3, "Ly_2", "tim xanh", "anh_dao dau_tay ong_hut", true)]
	[InlineData(6, "Ly_3", "cam tim xanh", "anh_dao dau_tay", true)]
	[InlineData(5, "Ly_3", "cam do hong", "dau_tay", false)]
	[InlineData(5, "Ly_3", "hong cam do", "anh_dao dau_tay", false)]
	[InlineData(1, "Ly_1", "vang", "anh_dao dau_tay ong_hut", false)]
	[InlineData(0, "Ly_2", "do xanh", "anh_dao dau_tay ong_hut", false)]
	public void ACupIsJudgedByItsFlavoursTheirOrderAndItsToppings(int order, string cup, string flavours, string toppings, bool right)
	{
		Fill(new[] { cup, flavours, toppings });
		// Set after filling, so each case is judged against a fixed order instead of the drawn
		// one.
		RD_Characters.rand = order;
		var log = Logged(() => Drag(cup, Mouth()));
		Assert.Equal(right ? 1 : 0, eat_step_1._Score);
		Assert.Equal(!right, log.Contains("sound sai_mon_an"));
		Assert.Equal(!right, Shown(Mouth().Replace("_vui", "_buon")));
		// A kept cup still shows one scoop per flavour, for example 3 for cam do hong.
		Assert.Equal(right ? 0 : flavours.Split(' ').Length, Scoops(cup).Length);
		if (right) return;
		Wait(1);
		Assert.True(Shown(Mouth()));
	}

	[Fact]
	public void TheBinEmptiesACupAndClearsItsToppings()
	{
		Fill(new[] { "Ly_3", "do tim vang", "anh_dao dau_tay" });
		Assert.Contains("sound thung_rac", Logged(() => Drag("Ly_3", "icon_thung_rac")));
		Assert.Empty(Scoops("Ly_3"));
		// The three slot strings concatenate to an empty string only if each one is null or empty.
		Assert.Empty(vc_cream_3_1.kem_1 + vc_cream_3_1.kem_2 + vc_cream_3_1.kem_3);
		Assert.False(vc_cream_3_1.anh_dao_3 || vc_cream_3_1.dau_tay_3 || Shown("Ly_3/anh_dao_3"));
		Assert.True(ColliderOn("Cream_1") && ColliderOn("Cream_2") && ColliderOn("Cream_3"));
	}

	[Fact]
	public void HoldingACupSwitchesItsSlotsOffAndReleasingSwitchesThemOn()
	{
		var probe = G("coll_cream_vang").AddComponent<Probe>();
		Drag("Ly_2", "coll_cream_vang");
		// Assert.False also fails on null, so this checks both that the cup touched the tub and
		// that cream_1's collider was off at that moment.
		Assert.False(probe.slotOn);
		Assert.True(ColliderOn("cream_1") && ColliderOn("cream_2"));
	}
}

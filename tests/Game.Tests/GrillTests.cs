/*
 * Drives Step_1, where raw food is dropped on the dishes dia_1 and dia_2, grilled, seasoned and
 * then served or binned. Cook replays that path: the food, five seconds until it is cooked, then
 * the seasoning. Sprite and Dish read a dish's shown sprite and its collider_vc_nuong state, which
 * the checks use for the raw, cooked and burnt stages and for the stored food and seasoning.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GrillTests : Play
{
	// What each order (RD_Characters.rand) asks for: the raw food's icon and the seasoning's icon.
	static readonly string[][] Orders =
	{
		new[] { "thit_bo", "lo_muoi" }, new[] { "mi", "ca_chua" }, new[] { "ngo", "tuong_ot" },
		new[] { "thit_xien", "ca_chua" }, new[] { "ca", "lo_tieu" }, new[] { "xuch_xich", "tuong_vang" },
		new[] { "thit_heo", "lo_muoi" }, new[] { "tom", "lo_muoi" }, new[] { "cua", "lo_tieu" },
	};

	public GrillTests() : base("Step_1") { }

	static collider_vc_nuong Dish(string dish) { return G(dish).GetComponent<collider_vc_nuong>(); }
	/// <summary>
	/// Returns null when the dish shows no sprite, which is how an emptied dish is recognised.
	/// </summary>
	static string Sprite(string dish) { var s = G(dish).GetComponent<SpriteRenderer>().sprite; return s ? s.name : null; }

	static void Cook(string dish, string food, string seasoning)
	{
		Drag("icon_" + food, dish);
		Wait(5);
		Drag("icon_" + seasoning, dish);
	}

	[Fact]
	public void RawFoodGrillsSmokesCooksAndBurnsIfLeft()
	{
		var log = Logged(() => Drag("icon_thit_bo", "dia_1"));
		Assert.Contains("sound dang_nuong_thit", log);
		Assert.Equal("thit_bo_song", Sprite("dia_1"));
		Assert.Equal(0f, G("icon_thit_bo").transform.localScale.x);
		Drag("icon_ca", "dia_2");
		Drag("icon_tom", "dia_1");
		Assert.Equal("thit_bo_song", Sprite("dia_1"));
		Wait(2);
		Assert.True(Shown("khoi_chin"));
		log = Logged(() => Wait(3));
		Assert.Equal("thit_bo_chin", Sprite("dia_1"));
		Assert.Contains("sound thit_chin", log);
		Assert.Contains("animator sao_1 animi_hien_sao", log);
		Assert.Contains("animator sao_1 animi_mo_sao", Logged(() => Wait(2)));
		// The food, cooked at 5 s, is still cooked at 34.9 s and burns at 35 s, 30 s after
		// cooking.
		Wait(27.9f);
		Assert.Equal("thit_bo_chin", Sprite("dia_1"));
		Assert.Contains("sound thit_chay", Logged(() => Wait(0.1f)));
		Assert.Equal("thit_bo_chay", Sprite("dia_1"));
		Assert.True(Shown("khoi_chay"));
		Assert.False(Shown("khoi_chin"));
	}

	[Fact]
	public void ABusyGrillStaysClosedAndFoodOnACookedDishBurnsOnItsOwnTime()
	{
		Drag("icon_thit_bo", "dia_1");
		Wait(2);
		Drag("icon_tom", "dia_2");
		Wait(3);
		// Three seconds after icon_tom went on dia_2, that dish's collider is off.
		Assert.False(ColliderOn("dia_2"));
		Drag("icon_ca", "dia_1");
		// icon_ca lands on the cooked dia_1 at 5 s; at 35 s, when the first food would have burnt,
		// the dish shows ca_chin, and by 41 s it shows ca_chay.
		Wait(30);
		Assert.Equal("ca_chin", Sprite("dia_1"));
		Wait(6);
		Assert.Equal("ca_chay", Sprite("dia_1"));
	}

	[Fact]
	public void OneSeasoningPerDishLeavesItsMarkAndLocksItsIcon()
	{
		Cook("dia_1", "ngo", "tuong_ot");
		// The seasoning appears as one instantiated child of dia_1/an_1, named with Unity's
		// (Clone) suffix.
		Assert.Equal(new[] { "tuong_do(Clone)" }, G("dia_1/an_1").transform.Cast<Transform>().Select(t => t.name));
		Assert.False(ColliderOn("icon_tuong_ot"));
		Assert.Equal("tuong_do", Dish("dia_1").nguyenlieu2);
		// A second seasoning on the same dish is refused: nguyenlieu2, the child count and that
		// icon's collider all stay as they were.
		Drag("icon_lo_tieu", "dia_1");
		Assert.Equal("tuong_do", Dish("dia_1").nguyenlieu2);
		Assert.Single(G("dia_1/an_1").transform.Cast<Transform>());
		Assert.True(ColliderOn("icon_lo_tieu"));
	}

	[Fact]
	public void ServingEightRightDishesScoresThemAndReturnsToSelect()
	{
		string first = G("Nhan_Vat").transform.Cast<Transform>().Single(t => t.gameObject.activeSelf).name;
		for (int served = 1; served <= 8; served++)
		{
			string[] order = Orders[RD_Characters.rand];
			Cook("dia_1", order[0], order[1]);
			var log = Logged(() => Drag("dia_1", Mouth()));
			Assert.Equal(served, eat_step_1._Score);
			Assert.Contains("show " + Mouth().Replace("_vui", "_an"), log);
			log = Logged(() => Wait(2));
			Assert.Contains("sound suong_A", log);
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
			if (served == 8) { Assert.Contains("load Select", log); return; }
			Assert.Null(Sprite("dia_1"));
			Assert.Empty(G("dia_1/an_1").transform.Cast<Transform>());
			Assert.True(ColliderOn("icon_" + order[1]));
			if (served == 2) Assert.NotEqual(first, Mouth().Substring(6, 3));
			Wait(1);
		}
	}

	[Theory]
	[InlineData("wrong seasoning")]
	[InlineData("another order's food")]
	[InlineData("burnt")]
	public void AWrongDishSaddensTheCustomerAndStaysOnTheGrill(string fault)
	{
		int want = RD_Characters.rand;
		// other is the next order, wrapping from 8 to 0; all nine foods differ, so its food never
		// matches the wanted one.
		string[] order = Orders[want], other = Orders[(want + 1) % 9];
		// lo_tieu is swapped for lo_muoi and any other seasoning for lo_tieu; for example, order 4
		// (ca, lo_tieu) gets lo_muoi.
		if (fault == "wrong seasoning") Cook("dia_1", order[0], order[1] == "lo_tieu" ? "lo_muoi" : "lo_tieu");
		if (fault == "another order's food") Cook("dia_1", other[0], order[1]);
		if (fault == "burnt")
		{
			Cook("dia_1", order[0], order[1]);
			Wait(31);
			Assert.False(Dish("dia_1").chin);
		}
		string food = Dish("dia_1").nguyenlieu1;
		var log = Logged(() => Drag("dia_1", Mouth()));
		Assert.Contains("sound sai_mon_an", log);
		Assert.True(Shown(Mouth().Replace("_vui", "_buon")));
		Assert.Equal(0, eat_step_1._Score);
		Wait(1);
		Assert.True(Shown(Mouth()));
		Assert.Equal(food, Dish("dia_1").nguyenlieu1);
		Assert.Equal(want, RD_Characters.rand);
	}

	[Fact]
	public void TheBinEmptiesTheDishAndUnlocksTheSeasonings()
	{
		Cook("dia_1", "tom", "lo_muoi");
		Assert.Contains("sound thung_rac", Logged(() => Drag("dia_1", "icon_thung_rac")));
		Assert.True(ColliderOn("icon_lo_muoi"));
		// Assert.Empty requires nguyenlieu1 to be an empty string, not null.
		Assert.Empty(Dish("dia_1").nguyenlieu1);
		Assert.False(Dish("dia_1").chin);
		Wait(0.5f);
		Assert.Empty(G("dia_1/an_1").transform.Cast<Transform>());
		Assert.Null(Sprite("dia_1"));
		Assert.Equal(1f, G("dia_1").transform.localScale.x);
	}

	[Fact]
	public void OrdersAreDrawnWithoutRepeats()
	{
		var thinks = G("Thinks").GetComponent<RD_Characters>();
		// The first draw is read when the array is built; the eight later draws run once, when
		// Assert.Equal enumerates the OrderBy.
		var drawn = new[] { RD_Characters.rand }.Concat(Enumerable.Range(0, 8).Select(_ => { thinks.randomThink(); return RD_Characters.rand; }));
		Assert.Equal(Enumerable.Range(0, 9), drawn.OrderBy(i => i));
		Assert.Single(G("Thinks").transform.Cast<Transform>(), t => t.gameObject.activeSelf);
	}

	[Fact]
	public void AnUnservedCustomerIsReplacedAfterAMinuteAndTheFourthEndsTheLevel()
	{
		string first = Mouth();
		// Each unserved customer leaves after 60 s: the second arrives at 60 s and the fourth at
		// 180 s, and the level loads Select at 240 s.
		Wait(59.9f);
		Assert.Equal(first, Mouth());
		Wait(0.1f);
		Assert.NotEqual(first, Mouth());
		Assert.Equal(2, RD_nhan_vat.i_count_NV);
		Wait(120);
		Assert.Equal(4, RD_nhan_vat.i_count_NV);
		Assert.DoesNotContain("load Select", Logged(() => Wait(59.9f)));
		Assert.Contains("load Select", Logged(() => Wait(0.1f)));
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
	}
}

/*
 * Drives the Select scene, reached through main1's play button in the constructor: the level
 * buttons, the khoa_* unlock dialogs paid from eat_step_1._Score, and the score text. The payments
 * and the too-few and no cases put the prices at 5, 10 and 15 points for khoa_1, khoa_2 and
 * khoa_3.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectTests : Play
{
	public SelectTests() : base("main1")
	{
		Click("bt_play");
	}

	[Theory]
	[InlineData("select_1", "Step_1", "")]
	[InlineData("select_2", "Step_3", "khoa_1")]
	[InlineData("select_3", "Step_4", "khoa_2")]
	[InlineData("select_4", "Step_2", "khoa_3")]
	public void ASelectButtonOpensItsLevelAndEndsTheMenuMusic(string button, string level, string unlock)
	{
		// A locked button refuses the click until its key is set in PlayerPrefs and 0.02 s pass.
		if (unlock != "")
		{
			Assert.False(Engine.Click(G(button)));
			PlayerPrefs.SetInt(unlock, 1);
			Wait(0.02f);
		}
		var log = Logged(() => Click(button));
		Assert.Equal("sound normal_button", log.First());
		Assert.Contains("load " + level, log);
		Assert.DoesNotContain(Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(), g => g.tag == "Music");
	}

	[Fact]
	public void UnlockWithEnoughPointsPaysAndOpensTheLevelForGood()
	{
		eat_step_1._Score = 12;
		Click("khoa_2");
		Assert.True(Shown("black") && Shown("Hop_Thoai") && Shown("Hop_Thoai/no_2") && Shown("Hop_Thoai/yes_2") && Shown("Hop_Thoai/10"));
		Assert.False(Shown("Hop_Thoai/yes_1") || Shown("Hop_Thoai/yes_3") || Shown("Hop_Thoai/5") || Shown("Hop_Thoai/15") || Shown("False"));
		Click("Hop_Thoai/yes_2");
		// 12 points minus the price of 10 leaves 2.
		Assert.Equal(2, eat_step_1._Score);
		Assert.True(Shown("Compelate"));
		Assert.False(Shown("Hop_Thoai"));
		Click("Compelate/done");
		Assert.False(Shown("black") || Shown("Compelate"));
		// Reloading Select shows that the unlock was kept.
		Engine.Load("Select");
		Wait(0.02f);
		Assert.True(ColliderOn("select_3"));
		Assert.False(Shown("khoa_2"));
		Assert.Contains("load Step_4", Logged(() => Click("select_3")));
	}

	/// <summary>
	/// Each amount is one point below that key's price.
	/// </summary>
	[Theory]
	[InlineData("khoa_1", 4)]
	[InlineData("khoa_2", 9)]
	[InlineData("khoa_3", 14)]
	public void UnlockWithTooFewPointsSaysSoAndCloses(string key, int points)
	{
		eat_step_1._Score = points;
		Click(key);
		Assert.True(Shown("black") && Shown("False"));
		Assert.False(Shown("Hop_Thoai"));
		Click("False/close");
		Assert.False(Shown("black") || Shown("False"));
		Assert.Equal(points, eat_step_1._Score);
	}

	[Theory]
	[InlineData("khoa_1", "no_1", 5)]
	[InlineData("khoa_3", "no_3", 15)]
	public void NoClosesTheDialogWithoutPaying(string key, string no, int points)
	{
		eat_step_1._Score = points;
		Click(key);
		Click("Hop_Thoai/" + no);
		Assert.False(Shown("black") || Shown("Hop_Thoai"));
		Assert.Equal(points, eat_step_1._Score);
		Wait(0.1f);
		Assert.False(ColliderOn("select_2") || ColliderOn("select_4"));
	}

	[Fact]
	public void YesForTheLastLevelPaysOnlyWhenThePointsStillCoverIt()
	{
		eat_step_1._Score = 15;
		Click("khoa_3");
		// The points are checked again when yes is clicked, not only when the dialog opens: 14
		// falls short and nothing is paid, then 16 pays 15 and leaves 1.
		eat_step_1._Score = 14;
		Click("Hop_Thoai/yes_3");
		Assert.Equal(14, eat_step_1._Score);
		Assert.False(Shown("Compelate"));
		eat_step_1._Score = 16;
		Click("Hop_Thoai/yes_3");
		Assert.Equal(1, eat_step_1._Score);
		Wait(0.02f);
		Assert.True(ColliderOn("select_4"));
		Assert.False(Shown("khoa_3"));
	}

	[Fact]
	public void ScoreTextShowsThePoints()
	{
		eat_step_1._Score = 7;
		Wait(0.02f);
		Assert.Equal("7", G("Score").GetComponent<Text>().text);
	}
}

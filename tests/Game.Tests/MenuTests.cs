/*
 * Drives the menu scene main1: the play button, the music toggle whose mute carries into the next
 * scene, the link buttons, the close button, and the corner buttons that track the camera.
 * MusicObjects counts objects tagged Music, to show that playing again does not leave a second
 * one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	public MenuTests() : base("main1") { }

	static int MusicObjects()
	{
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Count(g => g.tag == "Music");
	}

	[Fact]
	public void PlayLoadsSelectAndKeepsOneMusicObject()
	{
		var log = Logged(() => Click("bt_play"));
		Assert.Equal(new[] { "sound normal_button", "load Select" }, log);
		Assert.Equal(1, MusicObjects());
		Engine.Load("main1");
		Click("bt_play");
		Assert.Equal(1, MusicObjects());
	}

	[Fact]
	public void MusicButtonTogglesPauseAndSpriteAndTheChoiceSurvivesALoad()
	{
		Click("btn_music");
		Assert.True(AudioListener.pause);
		Assert.Equal("musicoff", G("btn_music").GetComponent<SpriteRenderer>().sprite.name);
		// While audio is paused, the button sound is still logged but is marked muted.
		Assert.Contains("sound normal_button (muted)", Logged(() => Click("bt_play")));
		Assert.Equal("musicoff", G("btn_music").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(AudioListener.pause);
		Click("btn_music");
		Assert.False(AudioListener.pause);
		Assert.Equal("btn_music", G("btn_music").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void LinksOpenAndMoreGamesPopsThenOpensAfterHalfASecond()
	{
		Assert.Equal(new[] { "url https://www.facebook.com/samplestudio/" }, Logged(() => Click("btn_like")));
		Assert.Equal(new[] { "url https://play.google.com/store/apps/developer?id=SampleStudio" }, Logged(() => Click("btn_rate")));
		var log = Logged(() => Click("btn_more"));
		// btn_more shrinks to half scale at once and is back at 1 by 0.4 s, but its link opens
		// only at 0.5 s.
		Assert.Equal(0.5f, G("btn_more").transform.localScale.x);
		Assert.DoesNotContain(log, l => l.StartsWith("url"));
		Assert.DoesNotContain(Logged(() => Wait(0.4f)), l => l.StartsWith("url"));
		Assert.Equal(1f, G("btn_more").transform.localScale.x);
		Assert.Contains("url http://redirect.samplestudio.example/com.samplestudio.DeliciousSpagetti?device=UNITY_ANDROID", Logged(() => Wait(0.1f)));
	}

	[Fact]
	public void CloseButtonHidesTheAdsPanel()
	{
		Click("www/btn_close");
		Assert.False(Shown("www"));
	}

	[Fact]
	public void CornerButtonsFollowTheCameraEveryFrame()
	{
		G("Main Camera").transform.position = new Vector3(2, 1, -10);
		Wait(0.02f);
		Vector3 left = G("btn_more").transform.position, right = G("btn_music").transform.position;
		// With the camera at (2, 1), the buttons sit at x about -6.089 and 10.089 and at y 5.2.
		Assert.Equal(2 - 80f / 9 + 0.8f, left.x, 3);
		Assert.Equal(1 + 5 - 0.8f, left.y, 3);
		Assert.Equal(2 + 80f / 9 - 0.8f, right.x, 3);
		Assert.Equal(1 + 5 - 0.8f, right.y, 3);
	}
}

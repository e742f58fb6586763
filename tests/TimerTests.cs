/*
 * Runs the level countdowns frame by frame. timedown and timedown1 show the seconds, and at zero
 * hide the HUD and map and bring in the enemy before the times-up panel. timedown2 plays the
 * girl's death and shows its panel again and again. timedown3 scales an alarm by distance and
 * fails at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimerTests : Scene
{
	[Theory]
	[InlineData("timedown")]
	[InlineData("timedown1")]
	public void CountdownReachesZeroThenTimesUp(string type)
	{
		GameDialogs mainCamera = Dialogs();
		GameDialogs own = Dialogs("Untagged");
		// timedown shows times-up on its own MainCameraa object, and timedown1 on the
		// MainCamera-tagged dialogs.
		dynamic timer = Script(type);
		if (type == "timedown")
		{
			timer.MainCameraa = own.gameObject;
		}
		timer.countdownText = Add<Text>();
		timer.map = Map();
		// With timeLeft 2 the text reads " 2" after one frame, " 1" at 1.04 s and " 0" at 2.04 s,
		// each with a leading space.
		timer.timeLeft = 2;
		Wire((Component)timer);
		timer.enemy.AddComponent<AudioSource>().enabled = false;
		Hide(timer.enemy, timer.cam);
		GameObject timesUp = (type == "timedown" ? own : mainCamera).timesUpPanel;

		Run(0.02f);
		Assert.Equal(" 2", timer.countdownText.text);
		Run(1.02f);
		Assert.Equal(" 1", timer.countdownText.text);
		Run(1f);
		Assert.Equal(" 0", timer.countdownText.text);
		Assert.True(timer.enemy.activeSelf && timer.cam.activeSelf);
		Assert.False(timer.joy.activeSelf || timer.btns.activeSelf || timer.Phealth.activeSelf || timer.text.activeSelf || timer.enemy.GetComponent<AudioSource>().enabled);
		Assert.DoesNotContain(true, MapShown(timer.map));
		// The enemy's audio comes on at 3.04 s, and times-up follows at 4.04 s with time stopped.
		Run(1f);
		Assert.True(timer.enemy.GetComponent<AudioSource>().enabled);
		ShownAfter(1f, timesUp);
		Assert.Equal(0f, Time.timeScale);
		AfterTimeIsBackNothingShows(timesUp);
	}

	[Fact]
	public void Timedown2ShowsTheGirlsDeathThenTimesUpEveryThreeSeconds()
	{
		timedown2 timer = Add<timedown2>();
		timer.countdownText = Add<Text>();
		timer.MainCameraa = Dialogs("Untagged").gameObject;
		timer.Ccontrol = Controls(6);
		Wire(timer);
		timer.desti.AddComponent<MapMarker>();
		timer.g4.AddComponent<AudioSource>().enabled = false;
		timer.girl.AddComponent<AudioSource>().enabled = false;
		timer.girl.AddComponent<Animation>();
		Hide(timer.g4, timer.vediocam);
		timer.timeLeft = 1;
		GameObject timesUp = timer.MainCameraa.GetComponent<GameDialogs>().timesUpPanel;

		// With timeLeft 1, " 0" shows at 1.04 s.
		Run(1.04f);
		Assert.Equal(" 0", timer.countdownText.text);
		Assert.DoesNotContain(new[] { timer.pcam, timer.btn, timer.joy, timer.phealth, timer.map, timer.text, timer.desti, timer.gun }, o => o.activeSelf);
		Assert.False(timer.desti.GetComponent<MapMarker>().isActive);
		// Of the six control images only index 4 stays enabled.
		Assert.Equal(new[] { false, false, false, false, true, false }, Images(timer.Ccontrol));
		Assert.True(timer.g4.activeSelf && timer.g4.GetComponent<AudioSource>().enabled && timer.vediocam.activeSelf);
		Assert.True(timer.girl.GetComponent<AudioSource>().enabled && Plays(timer.girl, "death"));
		ShownAfter(3f, timesUp);
		// Hiding the panel only brings it back 3 s later, so times-up repeats.
		Hide(timesUp);
		ShownAfter(3f, timesUp);
	}

	[Fact]
	public void Timedown3SetsTheAlarmVolumeByDistanceAndFailsAtZero()
	{
		timedown3 timer = Add<timedown3>();
		timer.countdownText = Add<Text>();
		timer.asour = Add<AudioSource>();
		Wire(timer);
		timer.player.AddComponent<Animator>();
		GameObject failed = Dialogs().failedPanel;
		timer.timeLeft = 1;
		// The timer object stands at the origin. Bcube at x 20 gives volume 0, at 12 gives 0.3, at
		// 7 gives 0.6 and at 3 gives 1.
		foreach ((float distance, float volume) in new[] { (20f, 0f), (12f, 0.3f), (7f, 0.6f), (3f, 1f) })
		{
			timer.Bcube.transform.position = new Vector3(distance, 0f, 0f);
			Run(0.02f);
			Assert.Equal(volume, timer.asour.volume);
		}
		// Four frames plus 0.96 s make 1.04 s, when timeLeft 1 has run out: idle plays, joy and
		// text hide, and failed follows 3 s later.
		Run(0.96f);
		Assert.True(Plays(timer.player, "idle"));
		Assert.False(timer.joy.activeSelf || timer.text.activeSelf);
		ShownAfter(3f, failed);
		Assert.Equal(0f, Time.timeScale);
		AfterTimeIsBackNothingShows(failed);
	}
}

using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimerTests : Scene
{
	[Fact]
	public void TimedownReachesZeroThenShowsMainCameraasTimesUp()
	{
		timedown timer = Add<timedown>();
		timer.countdownText = Add<Text>();
		GameDialogs dialogs = Dialogs("Untagged");
		timer.MainCameraa = dialogs.gameObject;
		timer.text = Obj();
		timer.enemy = Hidden("enemy", typeof(AudioSource));
		timer.cam = Hidden();
		timer.joy = Obj();
		timer.btns = Obj();
		timer.Phealth = Obj();
		timer.map = Map();
		timer.timeLeft = 2;

		Run(1.04f);
		Assert.Equal(" 1", timer.countdownText.text);
		Run(1f);
		Assert.Equal(" 0", timer.countdownText.text);
		Assert.True(timer.enemy.activeSelf && timer.cam.activeSelf);
		Assert.False(timer.joy.activeSelf || timer.btns.activeSelf || timer.Phealth.activeSelf || timer.text.activeSelf);
		Assert.DoesNotContain(true, MapShown(timer.map));
		Run(1.98f);
		Assert.False(dialogs.timesUpPanel.activeSelf);
		Run(0.02f);
		Assert.True(dialogs.timesUpPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}
}

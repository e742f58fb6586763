/*
 * Checks the loading-screen scripts. loadingbar loads the level chosen in LevelSelection and fills
 * its image, while the spinners and the colourful fill advance each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests : Scene
{
	static T Ui<T>() where T : Component, new()
	{
		// Each UI script gets a RectTransform and an Image on its own object.
		return Obj(typeof(T).Name, typeof(RectTransform), typeof(Image)).AddComponent<T>();
	}

	[Fact]
	public void LoadingBarLoadsTheChosenLevelAndFollowsItsProgress()
	{
		// The static lnumber 3 selects level3. The bar is 0 after the first frame, and level3
		// loads on the second with the bar full.
		LevelSelection.lnumber = 3;
		Image bar = Ui<loadingbar>().GetComponent<Image>();
		Run(0.02f);
		Assert.Equal(0f, bar.fillAmount);
		Assert.Null(Application.loadedLevelName);
		Run(0.02f);
		Assert.Equal("level3", Application.loadedLevelName);
		Assert.Equal(1f, bar.fillAmount);
	}

	[Fact]
	public void SpinnersTurnAndTheFillWraps()
	{
		SimpleLoading simpleLoading = Ui<SimpleLoading>();
		rotatetotate rotatetotate = Ui<rotatetotate>();
		simplerotate simplerotate = Ui<simplerotate>();
		simplerotate.rotateSpeed = 65f;
		rotationCam rotationCam = Add<rotationCam>();
		rotationCam.speed = 50f;
		tirerotate tire = Add<tirerotate>();
		tireroatehummer hummer = Add<tireroatehummer>();
		// Five frames, 0.1 s: SimpleLoading turns -20° on z and rotatetotate 20°. simplerotate at
		// speed 65 turns -432°, rotationCam at 50 turns 5° on y, and each tire turns 25°. Turned
		// accepts either sign of the quaternion.
		Run(0.1f);
		Turned(0f, 0f, -20f, simpleLoading.transform.rotation);
		Turned(0f, 0f, 20f, rotatetotate.transform.rotation);
		Turned(0f, 0f, -72f * 6, simplerotate.transform.rotation);
		Turned(0f, 5f, 0f, rotationCam.transform.rotation);
		Turned(0f, 0f, 25f, tire.transform.rotation);
		Turned(25f, 0f, 0f, hummer.transform.rotation);

		Image fill = Ui<loadingcolorful>().GetComponent<Image>();
		fill.GetComponent<loadingcolorful>().speed = 30f;
		// At speed 30 the fill moves 0.6 a frame (30 × 0.02): 0.6, then 1 because Image clamps
		// 1.2, then back to 0 once full, then 0.6.
		Run(0.02f);
		Assert.Equal(0.6f, fill.fillAmount, 5);
		Run(0.02f);
		Assert.Equal(1f, fill.fillAmount);
		Run(0.02f);
		Assert.Equal(0f, fill.fillAmount);
		Run(0.02f);
		Assert.Equal(0.6f, fill.fillAmount, 5);
	}
}

/*
 * Steps through three scripted sequences by frame count: the gameplay8 talk scene, the injection
 * scene and the levlstart intro. Each test wires objects by field name and builds a four-image
 * minimap with Map, so MapShown can tell when it is hidden. It then checks what is active and
 * playing on the frames either side of each step.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	[Fact]
	public void TalkSceneSwapsCamerasForFiveSeconds()
	{
		gameplay8 level = Add<gameplay8>("player");
		level.map = Map();
		Wire(level);
		foreach (GameObject boy in new[] { level.boy1, level.boy2, level.boy3, level.boy4 })
		{
			boy.AddComponent<Animator>();
		}
		Hide(level.Vcam);
		// The door trigger brings joy and pcam on. The bench tagged cube starts the talk and hides
		// the HUD, player camera and minimap.
		level.gameObject.SendMessage("OnTriggerEnter", Hit("door"));
		Assert.True(level.joy.activeSelf && level.pcam.activeSelf);
		level.gameObject.SendMessage("OnTriggerEnter", Hit("bench", "cube"));
		Assert.False(level.joy.activeSelf || level.life.activeSelf || level.paused.activeSelf || level.pcam.activeSelf);
		Assert.True(level.Vcam.activeSelf);
		Assert.DoesNotContain(true, MapShown(level.map));
		Assert.True(Plays(level.boy1, "sit talk") && Plays(level.boy2, "talk") && Plays(level.boy3, "idle"));
		// boy4 starts talking at 2 s. At 5 s Vcam goes off and the HUD, player camera and all four
		// map images come back.
		Run(1.98f);
		Assert.False(Plays(level.boy4, "talk"));
		Run(0.02f);
		Assert.True(Plays(level.boy4, "talk"));
		Run(2.98f);
		Assert.True(level.Vcam.activeSelf);
		Run(0.02f);
		Assert.False(level.Vcam.activeSelf);
		Assert.True(level.joy.activeSelf && level.life.activeSelf && level.paused.activeSelf && level.pcam.activeSelf);
		Assert.DoesNotContain(false, MapShown(level.map));
	}

	[Fact]
	public void InjectionPlaysOutThenSucceeds()
	{
		injection level = Add<injection>();
		level.map = Map();
		Wire(level);
		level.player.AddComponent<Animator>();
		GameDialogs dialogs = Dialogs();
		Hide(level.cam, level.inj);
		// enterinj plays Gun Pick at once. inj appears at 1.3 s, Gun Walk plays at 3.3 s, and inj
		// is gone with Gun Idle at 5.3 s. Success follows at 8.3 s.
		level.enterinj();
		Assert.True(Plays(level.player, "Gun Pick") && level.cam.activeSelf);
		Assert.False(level.cam2.activeSelf || level.btns.activeSelf || level.joysticks.activeSelf || level.hbar.activeSelf);
		Assert.DoesNotContain(true, MapShown(level.map));
		ShownAfter(1.3f, level.inj);
		Assert.False(level.arow);
		Run(2f);
		Assert.True(Plays(level.player, "Gun Walk"));
		Run(2f);
		Assert.False(level.inj.activeSelf);
		Assert.True(Plays(level.player, "Gun Idle"));
		ShownAfter(3f, dialogs.successPanel);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void IntroPlaysOutOverThirtySeconds()
	{
		// The gangster's Animation and the camera and radar scripts start disabled, so the test
		// can see when each is switched on.
		levlstart intro = Wire(Add<levlstart>());
		Animation gangster = intro.Gangster1.AddComponent<Animation>();
		gangster.enabled = false;
		rotationCam rotation = intro.cameraCube.AddComponent<rotationCam>();
		intro.cameraCube.AddComponent<chartercam>().enabled = false;
		intro.hero.AddComponent<RadarSystem>().enabled = false;
		Hide(intro.hero, intro.joystick, intro.punchbtn, intro.kickbtn, intro.Enemy1);
		intro.cameracube2.transform.position = new Vector3(0f, 0f, 1f);
		intro.cameracube2.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
		intro.heroCube3.transform.position = new Vector3(0f, 0f, 11f);

		// Times checked: 2.02 s gangster plays attack2; 5.02 s rotationCam off and chartercam on;
		// 15.02 s camera still at cameracube2's pose and hero shown; 25.02 s rotationCam back;
		// 30.02 s controls, radar and Enemy1 on, intro characters hidden.
		Run(2f);
		Assert.False(gangster.enabled);
		Run(0.02f);
		Assert.True(gangster.enabled && gangster.IsPlaying("attack2"));
		Run(3f);
		Assert.False(rotation.enabled);
		Assert.True(intro.cameraCube.GetComponent<chartercam>().enabled);
		Run(10f);
		Assert.Equal(new Vector3(0f, 0f, 1f), intro.cameraCube.transform.position);
		Assert.Equal(Quaternion.Euler(0f, 45f, 0f), intro.cameraCube.transform.rotation);
		Assert.True(intro.hero.activeSelf);
		Run(0.02f);
		// One frame on, the camera has moved from cameracube2's z 1 to 1.2, and clone stands at
		// 0.2.
		Assert.Equal(1.2f, intro.cameraCube.transform.position.z, 5);
		Assert.Equal(0.2f, intro.clone.transform.position.z, 5);
		Run(9.96f);
		Assert.False(rotation.enabled);
		Run(0.02f);
		Assert.True(rotation.enabled);
		Assert.False(intro.joystick.activeSelf);
		Run(5f);
		Assert.True(intro.hero.GetComponent<RadarSystem>().enabled && intro.joystick.activeSelf && intro.punchbtn.activeSelf && intro.kickbtn.activeSelf && intro.Enemy1.activeSelf);
		Assert.False(intro.Gangster1.activeSelf || intro.InnocentMurga.activeSelf || intro.innocentmurga2.activeSelf || intro.fake5.activeSelf || intro.fake6.activeSelf);
	}
}

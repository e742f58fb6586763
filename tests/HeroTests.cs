/*
 * Exercises the player scripts through collision and trigger messages and timed frames: climbing
 * and the alarm on animationsControl, lives on health, the bar and failure routines on herohealth
 * and bar2, and flight on supermanFlying. Each test builds objects with Obj, Wire and Dialogs,
 * sends the messages the engine would, steps 0.02 s frames and checks what is active, what plays,
 * and when a result panel appears with time stopped.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeroTests : Scene
{
	/// <summary>
	/// The player with animationsControl, after its Start.
	/// </summary>
	static animationsControl Climber()
	{
		// The camera object is also the dialogs holder and carries JoystickEvent. Wire gives every
		// other unset GameObject field a new active object, and the one frame lets Start run
		// before the player is returned.
		animationsControl player = Obj("player", typeof(Animation), typeof(AudioSource)).AddComponent<animationsControl>();
		player.MainCamera = Dialogs().gameObject;
		player.MainCamera.AddComponent<JoystickEvent>();
		player.fall = new AudioClip();
		player.deathsound = new AudioClip();
		Wire(player);
		Run(0.02f);
		return player;
	}

	[Fact]
	public void ClimbingUpAndDown()
	{
		animationsControl player = Climber();
		// These start hidden so each later activeSelf check shows only what the script switched
		// on.
		Hide(player.joystickfake, player.joystickorg, player.buttons);
		player.transform.position = new Vector3(1f, 2f, 3f);
		Collider wall1 = Hit("Wall1");
		player.gameObject.SendMessage("OnTriggerEnter", wall1);
		Assert.False(wall1.gameObject.activeSelf || player.joystickup.activeSelf || player.joystickorg.activeSelf);
		Assert.True(player.joystickfake.activeSelf && player.buttons.activeSelf && Plays(player.gameObject, "jumpStand"));
		// Touching Wall1 shifts the player by 1.5 on x and y, so (1, 2, 3) becomes (2.5, 3.5, 3).
		Assert.Equal(new Vector3(2.5f, 3.5f, 3f), player.transform.position);
		// joystickfake is still up at 0.48 s and is swapped for joystickorg on the 25th frame, 0.5
		// s after the touch.
		Run(0.48f);
		Assert.True(player.joystickfake.activeSelf);
		Run(0.02f);
		Assert.True(!player.joystickfake.activeSelf && player.joystickorg.activeSelf);

		player.climb1Position.transform.position = new Vector3(7f, 8f, 9f);
		player.climb1Position.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		// climbup1 snaps the player to climb1Position's position and rotation and sets the static
		// climb flag.
		player.gameObject.SendMessage("OnTriggerEnter", Hit("climbup1"));
		Assert.Equal(new Vector3(7f, 8f, 9f), player.transform.position);
		Assert.Equal(Quaternion.Euler(0f, 90f, 0f), player.transform.rotation);
		Assert.True(Plays(player.gameObject, "idle") && player.joystickup.activeSelf && animationsControl.climb);
		Assert.False(player.buttons.activeSelf || player.joystickorg.activeSelf);

		player.gameObject.SendMessage("OnTriggerEnter", Hit("Wall2"));
		Assert.True(Plays(player.gameObject, "idle") && player.buttons.activeSelf);
		player.gameObject.SendMessage("OnControllerColliderHit", Hit("street", "floor"));
		Assert.True(player.buttons.activeSelf);

		// At level 15 the same trigger plays climbstop instead of idle.
		Engine.SetLevel(15);
		player.gameObject.SendMessage("OnTriggerEnter", Hit("climbup1"));
		Assert.True(Plays(player.gameObject, "climbstop"));
	}

	[Theory]
	[InlineData(4, "2 3 4")]
	[InlineData(15, "1 4 5 8")]
	[InlineData(3, "")]
	public void AlarmBringsInTheLevelsGuardsAndBlinks(int level, string guards)
	{
		// The level is set before the player is built. The guards that come on are 2 3 4 at level
		// 4, 1 4 5 8 at level 15 and none at level 3.
		Engine.SetLevel(level);
		animationsControl player = Climber();
		// Enemy1 to Enemy10 are fields with numbered names read by reflection, so enemies[i - 1]
		// holds Enemy i.
		GameObject[] enemies = Enumerable.Range(1, 10).Select(i => (GameObject)typeof(animationsControl).GetField("Enemy" + i).GetValue(player)).ToArray();
		Hide(enemies);
		Hide(player.warning, player.warningsound);
		Collider alarm = Hit("alarm");
		player.gameObject.SendMessage("OnTriggerEnter", alarm);
		Assert.Equal(guards, string.Join(" ", Enumerable.Range(1, 10).Where(i => enemies[i - 1].activeSelf)));
		// The three fake enemies come on exactly when no real guard does, here only at level 3.
		Assert.Equal(guards == "", player.Enemy1fake.activeSelf && player.Enemy2fake.activeSelf && player.Enemy3fake.activeSelf);
		Assert.Equal(level != 15, player.alarm.activeSelf);
		Assert.True(!alarm.gameObject.activeSelf && player.warningsound.activeSelf && animationsControl.alarmOn);
		// warning blinks: still on at 0.18 s, off at 0.2 s and on again at 0.7 s.
		Run(0.18f);
		Assert.True(player.warning.activeSelf);
		Run(0.02f);
		Assert.False(player.warning.activeSelf);
		Run(0.5f);
		Assert.True(player.warning.activeSelf);
	}

	[Fact]
	public void FallingFromTheRoofFailsOnceAndWaterHidesTheButtons()
	{
		animationsControl player = Climber();
		AudioSource audio = player.GetComponent<AudioSource>();
		GameObject failed = player.MainCamera.GetComponent<GameDialogs>().failedPanel;
		Collider floor = Hit("street", "floor");
		// Water sets the static animwater flag and hides the buttons. Floor clears the flag and
		// shows them again, with no clip set on the AudioSource.
		player.gameObject.SendMessage("OnControllerColliderHit", Hit("lake", "Water"));
		Assert.True(animationsControl.animwater);
		Assert.False(player.buttons.activeSelf);
		player.gameObject.SendMessage("OnControllerColliderHit", floor);
		Assert.False(animationsControl.animwater);
		Assert.True(player.buttons.activeSelf);
		Assert.Null(audio.clip);

		// After Wall1, landing on the floor is fatal: the buttons and JoystickEvent go off,
		// dieforward plays, and the fall clip is set. deathsound replaces it 0.2 s later.
		player.gameObject.SendMessage("OnTriggerEnter", Hit("Wall1"));
		player.gameObject.SendMessage("OnControllerColliderHit", floor);
		Assert.False(player.buttons.activeSelf || player.MainCamera.GetComponent<JoystickEvent>().enabled);
		Assert.True(Plays(player.gameObject, "dieforward"));
		Assert.Same(player.fall, audio.clip);
		Run(0.2f);
		Assert.Same(player.deathsound, audio.clip);
		// A second landing keeps deathsound. The failed panel comes on 5 s after this landing, 5.2
		// s after the first.
		player.gameObject.SendMessage("OnControllerColliderHit", floor);
		Assert.Same(player.deathsound, audio.clip);
		ShownAfter(5f, failed);
	}

	[Fact]
	public void EachHitCostsALifeIconAndTheLastFails()
	{
		health player = Obj("player", typeof(Rigidbody)).AddComponent<health>();
		// Two life icons and a counter of 2. The tags Ground, Pizzadestination and dummycube cost
		// no life.
		player.PlayerLife = new[] { Obj("life1"), Obj("life2") };
		player.lifecounter = 2;
		player.MainCameraa = Dialogs().gameObject;
		player.control = Controls(5);
		GameObject failed = player.MainCameraa.GetComponent<GameDialogs>().failedPanel;
		Run(0.02f);
		foreach (string tag in new[] { "Ground", "Pizzadestination", "dummycube" })
		{
			player.gameObject.SendMessage("OnCollisionEnter", Hit("ground", tag));
		}
		Assert.Equal(2, player.lifecounter);

		// A traffic hit costs one life, hides PlayerLife[1] and disables the car's CharterScript.
		Collider traffic = Hit("car", "traffic");
		traffic.gameObject.AddComponent<CharterScript>();
		player.gameObject.SendMessage("OnCollisionEnter", traffic);
		Assert.Equal(1, player.lifecounter);
		Assert.False(player.PlayerLife[1].activeSelf || traffic.GetComponent<CharterScript>().enabled);

		// The wall hits at the same moment as the traffic hit and 9.98 s later leave PlayerLife[0]
		// on. The one 10 s after the traffic hit takes it.
		Collider wall = Hit("wall");
		player.gameObject.SendMessage("OnCollisionEnter", wall);
		player.gameObject.SendMessage("OnCollisionExit", wall);
		Run(9.98f);
		player.gameObject.SendMessage("OnCollisionEnter", wall);
		Assert.True(player.PlayerLife[0].activeSelf);
		Run(0.02f);
		player.gameObject.SendMessage("OnCollisionEnter", wall);
		Assert.False(player.PlayerLife[0].activeSelf);
		// Losing the last life makes the body kinematic and turns off all five control images.
		// failed shows 3 s later with time stopped.
		Assert.True(player.GetComponent<Rigidbody>().isKinematic);
		ShownAfter(3f, failed);
		Assert.Equal(0f, Time.timeScale);
		Assert.DoesNotContain(true, Images(player.control, 5));
	}

	static herohealth Hero()
	{
		// herohealth sits on the Untagged dialogs object itself. healthbar gets an Image so its
		// fill can be read, and the kill message starts hidden.
		herohealth hero = Wire(Dialogs("Untagged").gameObject.AddComponent<herohealth>());
		hero.healthbar.AddComponent<Image>();
		hero.killmessage = Hidden("message").AddComponent<TextMesh>();
		Run(0.02f);
		return hero;
	}

	[Fact]
	public void HeroHealthFillsTheBarAndFailsBelowZero()
	{
		herohealth hero = Hero();
		GameObject failed = hero.GetComponent<GameDialogs>().failedPanel;
		// 0.6 fills the bar to 0.6. Any value below zero sets the static lifeEnd.
		hero.lifecount = 0.6f;
		Run(0.02f);
		Assert.Equal(0.6f, hero.healthbar.GetComponent<Image>().fillAmount);
		hero.lifecount = -0.1f;
		Run(0.02f);
		// On the death frame pausebtn and carcontrols are still on, with buttons and joystick off.
		// The next frame hides those two as well.
		Assert.True(herohealth.lifeEnd && hero.pausebtn.activeSelf && hero.carcontrols.activeSelf);
		Assert.False(hero.buttons.activeSelf || hero.joystick.activeSelf);
		Run(0.02f);
		Assert.False(hero.pausebtn.activeSelf || hero.carcontrols.activeSelf);
		ShownAfter(3f, failed);
		Assert.Equal(0f, Time.timeScale);
		AfterTimeIsBackNothingShows(failed);
	}

	[Theory]
	[InlineData("lvlfailed1", "You Shot on Citizen !")]
	[InlineData("lvlfailed2", "You Shot on Traffic !")]
	public void ShootingAPasserbyFailsWithItsMessage(string routine, string message)
	{
		herohealth hero = Hero();
		// The routine is started by name. Its kill message comes on at 3.02 s together with the
		// failed panel, and time stops.
		hero.StartCoroutine(routine);
		ShownAfter(3.02f, hero.killmessage.gameObject);
		Assert.True(hero.GetComponent<GameDialogs>().failedPanel.activeSelf);
		Assert.Equal(message, hero.killmessage.text);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void HealthBarShrinksWhilePlayerHealthIsSet()
	{
		bar2 bar = Add<bar2>();
		GameDialogs dialogs = Dialogs();
		Run(0.02f);
		// After the first frame the scale is (0.73191, 1, 0.005145343). Each frame with the static
		// playerHealth set takes 0.0003 off x, so two frames leave 0.73131, and clearing the flag
		// stops the shrinking.
		Assert.Equal(new Vector3(0.73191f, 1f, 0.005145343f), bar.transform.localScale);
		bar2.playerHealth = true;
		Run(0.04f);
		Assert.Equal(0.73191f - 0.0003f - 0.0003f, bar.transform.localScale.x);
		bar2.playerHealth = false;
		Run(0.02f);
		Assert.Equal(0.73191f - 0.0003f - 0.0003f, bar.transform.localScale.x);
		// lvlfailed shows the failed panel of the MainCamera-tagged dialogs within five frames and
		// stops time.
		bar.StartCoroutine("lvlfailed");
		Run(0.1f);
		Assert.True(dialogs.failedPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void FlyingAboveSevenFifteenAndLanding()
	{
		supermanFlying hero = Obj("hero", typeof(Animation)).AddComponent<supermanFlying>();
		hero.mainCamera1 = Dialogs("Untagged").gameObject;
		Wire(hero);
		Hide(hero.flybtn, hero.person2, hero.destination);
		Run(0.02f);
		Assert.True(Plays(hero.gameObject, "idle") && hero.flybtn.activeSelf);
		Assert.False(hero.joystick2.activeSelf || supermanFlying.fly);
		// flybtnFun lifts the hero to y 10, plays flying, shows joystick2 and hides flybtn. One
		// frame later the two buttons swap back while flying keeps playing.
		hero.flybtnFun();
		Assert.Equal(10f, hero.transform.position.y);
		Assert.True(Plays(hero.gameObject, "flying") && hero.joystick2.activeSelf);
		Assert.False(hero.flybtn.activeSelf);
		Run(0.02f);
		Assert.True(Plays(hero.gameObject, "flying") && hero.flybtn.activeSelf);
		Assert.False(hero.joystick2.activeSelf);
		// At y 715 the static fly flag is on. Back at y 0 it goes off and idle plays.
		hero.transform.position = new Vector3(0f, 715f, 0f);
		Run(0.02f);
		Assert.True(supermanFlying.fly);
		hero.transform.position = new Vector3(0f, 0f, 0f);
		Run(0.02f);
		Assert.True(Plays(hero.gameObject, "idle"));
		Assert.False(supermanFlying.fly);

		// Touching person1 hides it and shows person2 and the destination. Entering the
		// destination shows success 1 s later with time stopped.
		hero.gameObject.SendMessage("OnControllerColliderHit", Hit("person1"));
		Assert.False(hero.person1.activeSelf);
		Assert.True(hero.person2.activeSelf && hero.destination.activeSelf);
		hero.gameObject.SendMessage("OnTriggerEnter", Hit("destination"));
		ShownAfter(1f, hero.mainCamera1.GetComponent<GameDialogs>().successPanel);
		Assert.Equal(0f, Time.timeScale);
	}
}

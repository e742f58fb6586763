/*
 * Drives the vehicle scripts through trigger and collision messages and held keys. It covers
 * entering and leaving carenter, running people over in the numbered cars and policecar, traffic
 * stopping, helicopter crashes and landing, and the cash paid by stopthings. Car scripts are found
 * by name and reached dynamically, and their static flags are read by reflection.
 */
using System;
using UnityEngine;
using Xunit;

public class VehicleTests : Scene
{
	[Fact]
	public void GettingInAndOutOfACar()
	{
		// carenter sits on the trigger. A Player staying in it first only shows the Enter prompt.
		carenter car = Wire(Add<carenter>("trigger"));
		car.Player.tag = "Player";
		Collider player = car.Player.AddComponent<Collider>();
		Hide(car.carcam2, car.Ccontrol);
		Run(0.02f);
		car.gameObject.SendMessage("OnTriggerStay", player);
		Assert.True(car.Enter.activeSelf && car.Player.activeSelf && car.Pcam1.activeSelf);
		// Holding E during a stay parents the player under vehicle and swaps the player camera and
		// controls for the car's.
		Engine.Hold(KeyCode.E);
		car.gameObject.SendMessage("OnTriggerStay", player);
		Engine.Release(KeyCode.E);
		Assert.Same(car.vehicle.transform, car.Player.transform.parent);
		Assert.False(car.Player.activeSelf || car.Pcam1.activeSelf || car.Pcontrol.activeSelf || car.joy.activeSelf || car.Enter.activeSelf);
		Assert.True(car.carcam2.activeSelf && car.Ccontrol.activeSelf);
		// The player is still hidden a frame later. Holding F over one frame leaves the car,
		// clears the parent and restores the player's camera and controls.
		Run(0.02f);
		Assert.False(car.Player.activeSelf);
		Engine.Hold(KeyCode.F);
		Run(0.02f);
		Assert.Null(car.Player.transform.parent);
		Assert.True(car.Player.activeSelf && car.Pcam1.activeSelf && car.Pcontrol.activeSelf && car.joy.activeSelf);
		Assert.False(car.carcam2.activeSelf || car.Ccontrol.activeSelf || car.PlayerBackup.activeSelf);
		car.gameObject.SendMessage("OnTriggerStay", player);
		Assert.True(car.Enter.activeSelf);
		car.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(car.Enter.activeSelf);
	}

	static Collider Walker(string tag)
	{
		// A collider named and tagged alike, with a disabled AudioSource, an Animation and a
		// CharterScript, so each reaction shows up as a change.
		Collider walker = Hit(tag, tag);
		walker.gameObject.AddComponent<AudioSource>().enabled = false;
		walker.gameObject.AddComponent<Animation>();
		walker.gameObject.AddComponent<CharterScript>();
		return walker;
	}

	[Theory]
	[InlineData("carenter1", "die4", "YHide")]
	[InlineData("carenter2", "die", "WHide")]
	[InlineData("carenter3", "die3", "RHide")]
	[InlineData("policecar", "die5", null)]
	public void RunningPeopleOverFailsTheLevel(string car, string flag, string inside)
	{
		// The Rigidbody shares the car's object so isKinematic can show the car being stopped.
		dynamic script = Script(car, typeof(Rigidbody));
		script.Ccontrol = Controls(6);
		Wire((Component)script);
		Rigidbody body = script.GetComponent<Rigidbody>();
		GameObject failed = Dialogs().failedPanel;
		Type type = Project(car);
		Run(0.02f);

		// traffic only disables its CharterScript. A gard plays death2, keeps walking, makes the
		// car kinematic and fails the level 3 s later, without setting the car's flag.
		Collider traffic = Walker("traffic");
		script.gameObject.SendMessage("OnCollisionEnter", traffic);
		Assert.False(traffic.GetComponent<CharterScript>().enabled || body.isKinematic);
		Collider gard = Walker("gard");
		script.gameObject.SendMessage("OnCollisionEnter", gard);
		Assert.True(gard.GetComponent<Animation>().IsPlaying("death2") && gard.GetComponent<CharterScript>().enabled && body.isKinematic);
		Assert.False((bool)type.GetField(flag).GetValue(null));
		Run(3f);
		Assert.True(failed.activeSelf);

		// Time and the body are reset before the walkers hit. Cars with an inside flag first get
		// Exit shown, so its hiding can be checked.
		Time.timeScale = 1f;
		Hide(failed);
		body.isKinematic = false;
		if (inside != null)
		{
			script.Exit.SetActive(true);
		}
		Collider walker = Walker("walkers");
		script.gameObject.SendMessage("OnCollisionEnter", walker);
		Assert.True((bool)type.GetField(flag).GetValue(null) && walker.GetComponent<AudioSource>().enabled && body.isKinematic);
		Assert.False(walker.GetComponent<CharterScript>().enabled);
		// carenter2 and policecar disable the walker's Animation, while the other two cars play
		// death.
		Assert.True(car == "carenter2" || car == "policecar" ? !walker.GetComponent<Animation>().enabled : walker.GetComponent<Animation>().IsPlaying("death"));
		Assert.Equal(new[] { false, false, false, false, true, false }, Images(script.Ccontrol));
		ShownAfter(3f, failed);
		Assert.Equal(0f, Time.timeScale);

		// For the three cars with an inside flag, a Player staying in the trigger sets that static
		// flag, and leaving clears it.
		if (inside != null)
		{
			Assert.False(script.Exit.activeSelf);
			GameObject player = Obj("player", typeof(Collider));
			player.tag = "Player";
			script.gameObject.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
			Assert.True((bool)type.GetField(inside).GetValue(null));
			script.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
			Assert.False((bool)type.GetField(inside).GetValue(null));
		}
	}

	[Fact]
	public void TrafficStopsWhenTheHeroHitsIt()
	{
		// trafficstop sits on a child and disables its parent's CharterScript for a collider named
		// Hero Player, but not for one named Villain.
		GameObject walker = Obj("walker", typeof(CharterScript));
		GameObject body = Child(walker, "body", typeof(trafficstop));
		body.SendMessage("OnCollisionEnter", Hit("Villain"));
		Assert.True(walker.GetComponent<CharterScript>().enabled);
		body.SendMessage("OnCollisionEnter", Hit("Hero Player"));
		Assert.False(walker.GetComponent<CharterScript>().enabled);
	}

	[Fact]
	public void HelicopterCrashesFail()
	{
		// A building hit hides both joysticks and places a blast copy, found by the tag Prefab
		// gives it, at cube's position. failed shows 3 s later.
		helicopter heli = Wire(Add<helicopter>("heli"));
		heli.blast = Prefab("blast");
		heli.cube.transform.position = new Vector3(1f, 2f, 3f);
		GameObject failed = Dialogs().failedPanel;
		heli.gameObject.SendMessage("OnCollisionEnter", Hit("tower", "building"));
		Assert.False(heli.joy1.activeSelf || heli.joy2.activeSelf);
		Assert.Equal(new Vector3(1f, 2f, 3f), GameObject.FindWithTag("blast").transform.position);
		ShownAfter(3f, failed);

		Hide(failed);
		// A new helicopter: a traffic hit stops the walker and fails within 3 s. A staying Player
		// shows Enter, and leaving hides it.
		heli = Wire(Add<helicopter>("heli"));
		heli.blast = Prefab("blast");
		Collider traffic = Walker("traffic");
		heli.gameObject.SendMessage("OnCollisionEnter", traffic);
		Assert.False(traffic.GetComponent<CharterScript>().enabled);
		Run(3f);
		Assert.True(failed.activeSelf);

		Collider player = Hit("player", "Player");
		heli.gameObject.SendMessage("OnTriggerStay", player);
		Assert.True(heli.Enter.activeSelf);
		heli.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(heli.Enter.activeSelf);
	}

	[Fact]
	public void ReachingTheFinalDestinationLeavesTheHelicopter()
	{
		// The destination carries MapMarker and Eheli, and desti gets five marker children.
		helidestination destination = Wire(Obj("destination", typeof(MapMarker), typeof(Eheli)).AddComponent<helidestination>());
		for (int i = 0; i < 5; i++)
		{
			Child(destination.desti, "marker", typeof(MapMarker));
		}
		destination.maincam.AddComponent<EnemySpawner>().enabled = false;
		destination.heli.AddComponent<AudioSource>().Play();
		destination.Player.transform.parent = destination.heli.transform;
		GameObject[] shown = { destination.P1btn, destination.P2btn, destination.K1btn, destination.K2btn, destination.dummyheli, destination.Player, destination.Pcam1, destination.Pcontrol, destination.joy };
		Hide(shown);
		// vehicletaken is static. A landing without the finaldesti tag changes nothing and leaves
		// every listed object hidden.
		TimeController.vehicletaken = 1;
		destination.gameObject.SendMessage("OnTriggerEnter", Hit("landing"));
		Assert.DoesNotContain(shown, o => o.activeSelf);
		Assert.Equal(1, TimeController.vehicletaken);

		// finaldesti hands control back from the helicopter to the player: player objects shown,
		// helicopter objects, markers and sound off, EnemySpawner on, vehicletaken 0, and the
		// player unparented.
		destination.gameObject.SendMessage("OnTriggerEnter", Hit("landing", "finaldesti"));
		Assert.DoesNotContain(shown, o => !o.activeSelf);
		Assert.DoesNotContain(new[] { destination.PlayerBackup, destination.helicam2, destination.heli, destination.helijoy, destination.helijoy2 }, o => o.activeSelf);
		for (int i = 0; i < 5; i++)
		{
			Assert.False(destination.desti.transform.GetChild(i).gameObject.activeSelf);
		}
		Assert.False(destination.desti.transform.GetChild(0).GetComponent<MapMarker>().isActive || destination.GetComponent<MapMarker>().isActive);
		Assert.True(destination.maincam.GetComponent<EnemySpawner>().enabled);
		Assert.False(destination.GetComponent<Eheli>().enabled || destination.heli.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, TimeController.vehicletaken);
		Assert.Null(destination.Player.transform.parent);
	}

	[Fact]
	public void HittingAVehiclePaysCash()
	{
		stopthings hero = Wire(Add<stopthings>("hero"));
		hero.cashincrement = Hidden("cash").AddComponent<TextMesh>();
		hero.girl.AddComponent<Animation>();
		hero.girl.AddComponent<CharterScript>().enabled = false;
		// A Tree pays nothing and shows no cash text.
		hero.gameObject.SendMessage("OnControllerColliderHit", Hit("Tree"));
		Assert.Equal(0, PlayerPrefs.GetInt("myCash"));
		Assert.False(hero.cashincrement.gameObject.activeSelf);
		int cash = 0;
		// Each vehicle is hit twice, 0.5 s apart. After the pair, myCash is 10 higher, so the
		// expected totals run 10, 20, 30, 40, 50. The cash text is still on 0.48 s later and off
		// at 0.5 s.
		foreach (string car in new[] { "Yellow", "Hummer", "Red", "Bus", "Racer" })
		{
			Collider vehicle = Hit(car);
			hero.gameObject.SendMessage("OnControllerColliderHit", vehicle);
			Run(0.5f);
			hero.gameObject.SendMessage("OnControllerColliderHit", vehicle);
			Assert.Equal(cash += 10, PlayerPrefs.GetInt("myCash"));
			Run(0.48f);
			Assert.True(hero.cashincrement.gameObject.activeSelf);
			Run(0.02f);
			Assert.False(hero.cashincrement.gameObject.activeSelf);
		}
		// GirlAgain, started by name, turns the girl's CharterScript on and plays walk at 5 s.
		hero.StartCoroutine("GirlAgain");
		Run(4.98f);
		Assert.False(hero.girl.GetComponent<CharterScript>().enabled);
		Run(0.02f);
		Assert.True(hero.girl.GetComponent<CharterScript>().enabled && Plays(hero.girl, "walk"));
	}
}

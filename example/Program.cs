// Plays Unity's part for one level on the stand-in of stubs/UnityEngine. It builds the
// scene from the project's scripts, runs the frame loop, delivers the trigger message that Unity's
// physics would when a missile reaches the hero, and prints what happens.
using System;
using UnityEngine;
using UnityEngine.UI;

// Builds a scene with a hero, one enemy that fires, a countdown and three hidden end panels, then
// runs 0.02 s frames until a panel becomes active or 1500 frames pass. The scripts on these
// objects run inside Engine.Frame. This loop only sends the hit message and prints a report every
// 50 frames, reading the static TimeController1.playerMinHealt.
GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
GameDialogs dialogs = mainCamera.AddComponent<GameDialogs>();
// Panels start inactive, so the loop goes on until a GameDialogs call activates one.
dialogs.failedPanel = Hidden("Failed");
dialogs.successPanel = Hidden("Success");
dialogs.timesUpPanel = Hidden("TimesUp");

GameObject hero = new GameObject("Hero", typeof(Collider), typeof(Animator)) { tag = "Player" };
hero.transform.position = new Vector3(0f, 0f, 3f);
new GameObject("Aim", typeof(LineRenderer), typeof(TargetDefiner1)).transform.parent = hero.transform;

GameObject enemy = new GameObject("Enemy1");
enemy.AddComponent<EnemyAttack1>().hero = hero;
EnemyFireController1 fire = enemy.AddComponent<EnemyFireController1>();
fire.Missile = new GameObject("Missile");
fire.effect = new GameObject("Blast");
fire.effect2 = new GameObject("Muzzle");
fire.bulletPos = enemy.transform;
fire.nc = hero;

timedown1 timer = new GameObject("Timer").AddComponent<timedown1>();
timer.countdownText = new GameObject("Countdown", typeof(Text)).GetComponent<Text>();
timer.text = timer.countdownText.gameObject;
timer.timeLeft = 10;
timer.enemy = Hidden("Enemy2", typeof(AudioSource));
timer.cam = Hidden("Enemy Camera");
timer.joy = new GameObject("Joystick");
timer.btns = new GameObject("Buttons");
timer.Phealth = new GameObject("Health Bar");
timer.map = new GameObject("Map");
GameObject frame = Child(timer.map, "Frame");
GameObject inner = Child(frame, "Inner");
Child(frame, "Player Dot");
Child(inner, "Border");
Child(inner, "Arrow");

GameObject hit = null;
// The cap is 1500 × 0.02 s = 30 s of frame time.
for (int frames = 1; frames <= 1500 && !dialogs.failedPanel.activeSelf && !dialogs.successPanel.activeSelf && !dialogs.timesUpPanel.activeSelf; frames++)
{
	Engine.Frame(0.02f);
	// Vector3.MoveTowards returns the target itself once it is within reach, so an exact zero
	// distance works here. Comparing with hit stops a missile that stays on the hero from sending
	// the message again, and a destroyed missile tests false.
	if (fire.bullet && fire.bullet != hit && Vector3.Distance(fire.bullet.transform.position, hero.transform.position) == 0f)
	{
		hit = fire.bullet;
		// SendMessage prints a "no receiver" line if no script on the enemy has this method.
		enemy.SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
	}
	// Every 50 frames of 0.02 s is one second, so frames / 50 counts whole seconds.
	if (frames % 50 == 0)
	{
		Console.WriteLine($"{frames / 50} s: time left{timer.countdownText.text}, health {TimeController1.playerMinHealt:0.00}");
	}
}
// Panels are checked in the order failed, success, times-up. "no" means the 1500-frame cap ran out
// first.
string shown = dialogs.failedPanel.activeSelf ? "failed" : dialogs.successPanel.activeSelf ? "success" : dialogs.timesUpPanel.activeSelf ? "times-up" : "no";
Console.WriteLine($"{shown} dialog shown, time scale {Time.timeScale}");

// Deactivating a panel also stops coroutines on it and below it.
static GameObject Hidden(string name, params Type[] components)
{
	GameObject panel = new GameObject(name, components);
	panel.SetActive(false);
	return panel;
}

static GameObject Child(GameObject parent, string name)
{
	GameObject child = new GameObject(name, typeof(Image));
	child.transform.parent = parent.transform;
	return child;
}

/*
 * Checks two enemy behaviours. The numbered fire controllers, found by name and driven through
 * dynamic access, spawn a muzzle flash and a missile that reaches the hero, then fire again on a
 * fixed cycle. The first controller's trigger handler staggers the player, costs health and turns
 * its aim off for a few frames.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
	[Theory]
	[InlineData(1)]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	[InlineData(11)]
	[InlineData(12)]
	[InlineData(13)]
	[InlineData(14)]
	[InlineData(15)]
	[InlineData(16)]
	[InlineData(17)]
	public void EnemyFiresAMissileAtTheHeroEvery2Point8Seconds(int level)
	{
		// Each level has its own attack and fire controller types. The fire script's object also
		// carries the attack component, which Part fetches so its hero can be set.
		Type attack = Project("EnemyAttack" + level);
		dynamic fire = Script("EnemyFireController" + level, attack);
		GameObject hero = Obj("hero");
		hero.transform.position = new Vector3(0f, 0f, 5f);
		Part(fire.gameObject, attack).hero = hero;
		fire.Missile = Obj("missile");
		fire.effect2 = Obj("muzzle");
		fire.bulletPos = Obj("gun").transform;
		fire.nc = Obj("nc", typeof(Animator));

		// Elapsed time after each Run: 0.02 (missile at z 2), 0.06 (at the hero's z 5), 0.26, 0.28
		// (missile destroyed), 0.80, 0.82 (idle2 plays), 2.80, 2.82 (bulletnew cleared), 2.84 (a
		// new missile).
		Run(0.02f);
		GameObject missile = fire.bullet;
		GameObject muzzle = fire.chunks2;
		Assert.Equal("muzzle(Clone)", muzzle.name);
		Assert.Equal(new Vector3(0f, 0f, 2f), missile.transform.position);
		Run(0.04f);
		Assert.Equal(new Vector3(0f, 0f, 5f), missile.transform.position);
		Assert.Same(muzzle, fire.chunks2);
		Run(0.2f);
		Assert.True(missile);
		Run(0.02f);
		Assert.False(missile);
		Run(0.52f);
		Assert.False(Plays(fire.nc, "idle2"));
		Run(0.02f);
		Assert.True(Plays(fire.nc, "idle2"));
		Run(1.98f);
		// bulletnew is static on the attack type, so reflection reads it with a null target.
		Assert.True((bool)attack.GetField("bulletnew").GetValue(null));
		Run(0.02f);
		Assert.False((bool)attack.GetField("bulletnew").GetValue(null));
		Run(0.02f);
		Assert.True(fire.bullet);
		Assert.NotSame(missile, fire.bullet);
	}

	[Fact]
	public void MissileHitOnThePlayerStaggersItAndCostsHealth()
	{
		EnemyFireController1 enemy = Add<EnemyFireController1>("enemy");
		enemy.transform.position = new Vector3(4f, 0f, 0f);
		enemy.effect = Obj("blast");
		GameObject hero = Obj("hero", typeof(Collider), typeof(Animator));
		hero.tag = "Player";
		GameObject aim = Child(hero, "aim", typeof(LineRenderer), typeof(TargetDefiner1));
		enemy.nc = hero;
		// playerMinHealt is static, so it is set to a known 1 and a hit must leave 0.98.
		TimeController1.playerMinHealt = 1f;

		// A collider not tagged Player leaves both health and chunks untouched.
		enemy.gameObject.SendMessage("OnTriggerEnter", Hit("wall"));
		Assert.Equal(1f, TimeController1.playerMinHealt);
		Assert.Null(enemy.chunks);
		enemy.gameObject.SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
		Assert.False(aim.GetComponent<LineRenderer>().enabled || aim.GetComponent<TargetDefiner1>().enabled);
		Assert.True(Plays(hero, "react"));
		Assert.Equal(0.98f, TimeController1.playerMinHealt, 5);
		Assert.Equal(new Vector3(4f, 0f, 0f), enemy.chunks.transform.position);
		// The aim stays off through four frames and both its components come back on the fifth,
		// 0.1 s after the hit.
		Run(0.08f);
		Assert.False(aim.GetComponent<LineRenderer>().enabled);
		Run(0.02f);
		Assert.True(aim.GetComponent<LineRenderer>().enabled && aim.GetComponent<TargetDefiner1>().enabled);
	}
}

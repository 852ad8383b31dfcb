/*
 * Puts each turret script in a one-frame scene with a tagged target or player car, then checks
 * which way it faces and whether it fires while colliders are moved into and out of its line of
 * sight.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Program;

public class TurretTests : Scene
{
	[Fact]
	public void AxisTurnsToFaceTheAxisTaggedObject()
	{
		var axis = Make("Untagged", 0, 0, 0).AddComponent<Axis>();
		Make("Axis", 10, 0, 0);
		Run(1);
		// From the origin toward the object at x 10, a turned forward is (1, 0, 0).
		Assert.Equal(1, axis.transform.forward.x, 4);
	}

	// Gets the Fire message that Turret sends to its own object.
	public class FireReceiver : MonoBehaviour
	{
		public int fired;

		public void Fire()
		{
			fired++;
		}
	}

	[Fact]
	public void TurretFiresOnlyAtATargetInRangeSightAndAngle()
	{
		var turret = Make("Untagged", 0, 0, 0).AddComponent<Turret>();
		var receiver = turret.gameObject.AddComponent<FireReceiver>();
		turret.gameObject.AddComponent<Animation>();
		var target = Make("Target", 0, 20, 1).transform;
		Run(1);
		Assert.True(turret.animation.IsPlaying("Fire"));
		Assert.Equal(1, receiver.fired);

		// The blocker at z 10 cuts the line to the target at z 20; once the blocker is moved
		// behind, the target is tried further out at z 40 and to the side at x 20, and each case
		// should stop.
		var blocker = Make("Untagged", 0, 10, 1);
		foreach (var position in new[] { new Vector3(0, 0, 20), new Vector3(0, 0, 40), new Vector3(20, 0, 0) })
		{
			target.position = position;
			Run(1);
			Assert.True(turret.animation.IsPlaying("Stop"));
			blocker.transform.position = new Vector3(0, 0, -50);
		}
		turret.target = null;
		Run(1);
		Assert.True(turret.animation.IsPlaying("Stop"));
		// The Fire message was sent only in the first, clear frame.
		Assert.Equal(1, receiver.fired);
	}

	[Fact]
	public void TurretPlayerTurnsToATargetItCanSee()
	{
		var turret = Make("Untagged", 0, 0, 0).AddComponent<TurretPlayer>();
		Make("Target", 10, 0, 1);
		var blocker = Make("Untagged", 5, 0, 1);
		// In a 0.5 s frame, with the blocker at x 5 in the way, the turret keeps its starting +z
		// forward.
		Run(1, 0.5f);
		Assert.Equal(1, turret.transform.forward.z, 4);
		blocker.transform.position = new Vector3(5, 0, 50);
		Run(1, 0.5f);
		Assert.Equal(1, turret.transform.forward.x, 4);
	}

	[Fact]
	public void FireTurretAttacksThePlayerInSightAndDisengagesWhenBlocked()
	{
		var car = Make("Player", 0, 5, 1);
		var fire = FireTurret(0, 0);
		car.transform.position = new Vector3(5, 0, 0);
		Run(1, 0.25f);
		Assert.Equal(1, fire.transform.forward.x, 4);
		Assert.Equal("attack", fire.mode);
		Assert.True(fire.leftFlame.renderer.enabled);
		Assert.True(fire.gun1.animation.IsPlaying("Fire"));

		// A sphere of radius 0.5 at x 2.5 sits on the line from the turret to the car.
		Make("Untagged", 2.5f, 0, 0.5f);
		Run(1, 0.25f);
		Assert.Equal("idle", fire.mode);
		Assert.False(fire.leftFlame.renderer.enabled);
		Assert.True(fire.gun1.animation.IsPlaying("Stop"));

		var output = new StringWriter();
		Console.SetOut(output);
		fire.leftFlame = null;
		fire.FalconAnimate();
		Assert.Equal("Effects on Turret not set!", output.ToString().Trim());
	}

	[Fact]
	public void FlameFlickersEveryGunSpeedWhileAttackingAndStopsOnDisengage()
	{
		var car = Make("Player", 0, 5, 1);
		var fire = FireTurret(0, 0);
		// 1/64 and 4/64 are exact binary fractions, so four frames add up to gunSpeed with no
		// rounding and the flame toggles every fourth frame.
		fire.gunSpeed = 4 / 64f;
		var farTurret = FireTurret(0, 50);
		string seen = "";
		for (int i = 0; i < 12; i++)
		{
			Engine.Frame(1 / 64f);
			seen += fire.leftFlame.renderer.enabled ? "1" : "0";
		}
		Assert.Equal("111100001111", seen);
		Assert.Equal("idle", farTurret.mode);
		Assert.False(farTurret.leftFlame.renderer.enabled);

		car.transform.position = new Vector3(0, 0, 20);
		Run(12, 1 / 64f);
		Assert.Equal("idle", fire.mode);
		Assert.False(fire.leftFlame.renderer.enabled);
		Assert.True(fire.gun1.animation.IsPlaying("Stop"));
	}
}

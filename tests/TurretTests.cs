using UnityEngine;
using Xunit;
using static Program;

public class TurretTests : Scene
{
	GameObject car;

	public TurretTests()
	{
		car = Make("Player", 0, 5, 1);
	}

	TurretControlFire FireTurret()
	{
		var fire = Make("Untagged", 0, 0, 0).AddComponent<TurretControlFire>();
		fire.gun1 = Make("Untagged", 0, 0, 0).transform;
		fire.gun1.gameObject.AddComponent<Animation>();
		fire.leftFlame = Make("Untagged", 0, 0, 0);
		fire.leftFlame.AddComponent<Renderer>();
		return fire;
	}

	[Fact]
	public void FlameFlickersEveryGunSpeedWhileAttackingAndStopsOnDisengage()
	{
		var fire = FireTurret();
		fire.gunSpeed = 4 / 64f;
		string seen = "";
		for (int i = 0; i < 12; i++)
		{
			Engine.Frame(1 / 64f);
			seen += fire.leftFlame.renderer.enabled ? "1" : "0";
		}
		Assert.Equal("111100001111", seen);

		car.transform.position = new Vector3(0, 0, 20);
		Run(12, 1 / 64f);
		Assert.Equal("idle", TurretControlFire.mode);
		Assert.False(fire.leftFlame.renderer.enabled);
		Assert.True(fire.gun1.animation.IsPlaying("Stop"));
	}
}

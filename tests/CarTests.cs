/*
 * Runs one-frame scenes built from Program's helpers, then checks the speed sector's rear torque
 * by tag and speed, and the wheel mesh's height.
 */
using UnityEngine;
using Xunit;
using static Program;

public class CarTests : Scene
{
	[Fact]
	public void SectorGivesTorqueOnlyToSlowAICars()
	{
		var sector = Make("Untagged", 0, 0, 10).AddComponent<AISpeedSector>();
		sector.CarSpeed = 50;
		sector.Torque = 300;
		var slow = AICar("AI3");
		var fast = AICar("AI4");
		var other = AICar("Player");
		slow.wheelRL.rpm = other.wheelRL.rpm = 100;
		fast.wheelRL.rpm = 1000;
		Run(1);
		// 2π × 0.4 × 100 × 60 / 1000 gives 15.08 km/h, which is under the sector's 50, while 1000
		// rpm gives 150.8.
		Assert.Equal(15.08f, slow.currentSpeed, 2);
		Assert.Equal(150.8f, fast.currentSpeed, 1);
		Assert.True(slow.inSector);
		Assert.Equal(new[] { 300f, 300f }, new[] { slow.wheelRL.motorTorque, slow.wheelRR.motorTorque });
		foreach (var car in new[] { fast, other })
		{
			Assert.False(car.inSector);
			Assert.Equal(new[] { 100f, 100f }, new[] { car.wheelRL.motorTorque, car.wheelRR.motorTorque });
		}
	}

	[Fact]
	public void WheelSitsOnGroundInReachElseHangsAtFullTravel()
	{
		var wheel = Wheel(0);
		Run(1);
		// This is the ground top at 0 plus the radius 0.5; at y 5 the ground is out of reach, so
		// the mesh hangs at 5 less the 0.3 travel.
		Assert.Equal(0.5f, wheel.transform.position.y, 4);
		wheel.myWheelCollider.transform.position = new Vector3(0, 5, 0);
		Run(1);
		Assert.Equal(4.7f, wheel.transform.position.y, 4);
	}
}

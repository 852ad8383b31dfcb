using System;
using UnityEngine;

// Plays one small scene of every script through the stand-in's frame call, moving the cars itself.
public class Program
{
	public static GameObject Make(string tag, float x, float z, float radius)
	{
		var o = new GameObject(tag);
		o.tag = tag;
		o.transform.position = new Vector3(x, 0, z);
		if (radius > 0)
			o.AddComponent<Collider>().radius = radius;
		return o;
	}

	// A point of the circle of this radius round the origin, at this many degrees from +z.
	static Vector3 OnTrack(float radius, float degrees)
	{
		float a = degrees * Mathf.PI / 180;
		return new Vector3(radius * MathF.Sin(a), 0, radius * MathF.Cos(a));
	}

	public static AICarScriptSens AICar(string tag)
	{
		var car = Make(tag, 0, 0, 1);
		var script = car.AddComponent<AICarScriptSens>();
		script.wheelRL = Make("Untagged", 0, 0, 0).AddComponent<WheelCollider>();
		script.wheelRR = Make("Untagged", 0, 0, 0).AddComponent<WheelCollider>();
		foreach (var wheel in new[] { script.wheelRL, script.wheelRR })
		{
			wheel.radius = 0.4f;
			wheel.motorTorque = 100;
			wheel.transform.parent = car.transform;
		}
		return script;
	}

	// A wheel mesh under its WheelCollider, 0.7 above the top of a ground sphere.
	public static AISuspensions Wheel(float x)
	{
		Make("Untagged", x, 0, 10).transform.position = new Vector3(x, -10, 0);
		var wheelCollider = Make("Untagged", x, 0, 0).AddComponent<WheelCollider>();
		wheelCollider.radius = 0.5f;
		wheelCollider.suspensionDistance = 0.3f;
		wheelCollider.transform.position = new Vector3(x, 0.7f, 0);
		var wheel = Make("Untagged", x, 0, 0).AddComponent<AISuspensions>();
		wheel.myWheelCollider = wheelCollider;
		return wheel;
	}

	// A TurretControlFire with its gun and flame.
	public static TurretControlFire FireTurret(float x, float z)
	{
		var fire = Make("Untagged", x, z, 0).AddComponent<TurretControlFire>();
		fire.gun1 = Make("Untagged", x, z, 0).transform;
		fire.gun1.gameObject.AddComponent<Animation>();
		fire.leftFlame = Make("Untagged", x, z, 0);
		fire.leftFlame.AddComponent<Renderer>();
		return fire;
	}

	public static void Main()
	{
		// The player's track, a circle of radius 50: the finish gate, cp1 and cp2.
		var playerCar = Make("Player", 0, 0, 1);
		var finish = Make("Untagged", 0, 50, 2);
		var cp1 = Make("Untagged", OnTrack(50, 120).x, OnTrack(50, 120).z, 2);
		var cp2 = Make("Untagged", OnTrack(50, 240).x, OnTrack(50, 240).z, 2);
		playerCar.AddComponent<player>().checkPointArray = new[] { finish.transform, cp1.transform, cp2.transform, finish.transform };
		cp1.AddComponent<chckpntsPL>().Car = playerCar;
		cp2.AddComponent<chckpntsPL>().Car = playerCar;
		finish.AddComponent<ChckpntTimePL>().Car = playerCar;
		var lapTimer = finish.AddComponent<LapTimer>();

		// The AI cars' track inside it, radius 30, all of it in the speed sector.
		var aiFinish = Make("Untagged", 0, 30, 2);
		var ai = AICar("AI");
		var ai3 = AICar("AI3");
		var ai4 = AICar("AI4");
		aiFinish.AddComponent<ChckpntTimeAI2>().Car = ai.gameObject;
		aiFinish.AddComponent<ChckpntTimeAI3>().Car = ai3.gameObject;
		aiFinish.AddComponent<ChckpntTimeAI4>().Car = ai4.gameObject;
		aiFinish.AddComponent<ChckpntTime>().Car = ai4.gameObject;
		aiFinish.AddComponent<chckpntsAI>().Car = ai.gameObject;
		aiFinish.AddComponent<chckpntsAI3>().Car = ai3.gameObject;
		aiFinish.AddComponent<chckpntsAI4>().Car = ai4.gameObject;
		var sector = Make("Untagged", 0, 0, 32).AddComponent<AISpeedSector>();
		sector.CarSpeed = 50;
		sector.Torque = 300;

		var wheel = Wheel(200);

		// The turrets: one at a target in sight, one that only turns to it, one beside the player's track.
		Make("Target", -100, 20, 1);
		var turret = Make("Untagged", -100, 0, 0).AddComponent<Turret>();
		turret.gameObject.AddComponent<Animation>();
		var turretPlayer = Make("Untagged", -90, 0, 0).AddComponent<TurretPlayer>();
		var fire = FireTurret(OnTrack(56, 25).x, OnTrack(56, 25).z);
		Make("Axis", 10, -200, 0);
		var axis = Make("Untagged", 0, -190, 0).AddComponent<Axis>();

		// 17 seconds: the player goes round twice at 45 degrees a second; the AI cars at their own speeds.
		float dt = 0.02f;
		var speeds = new[] { (ai, 40f), (ai3, 80f), (ai4, 15f) };
		foreach (var (car, kmh) in speeds)
			car.wheelRL.rpm = car.wheelRR.rpm = kmh * 1000 / 60 / (2 * Mathf.PI * car.wheelRL.radius);
		for (float t = 0; t < 17; t += dt)
		{
			playerCar.transform.position = OnTrack(50, -20 + 45 * t);
			foreach (var (car, kmh) in speeds)
				car.transform.position = OnTrack(30, -5 + kmh / 3.6f * t / 30 * 180 / Mathf.PI);
			Engine.Frame(dt);
		}

		foreach (var label in GUI.labels)
			Console.WriteLine("HUD at y " + label.rect.y + ":" + label.text);
		Console.WriteLine("Lap timer: " + lapTimer.timer);
		foreach (var (car, _) in speeds)
			Console.WriteLine(car.tag + " car: " + car.currentSpeed + " km/h, rear torque " + car.wheelRL.motorTorque + " and " + car.wheelRR.motorTorque + ", in sector " + car.inSector);
		Console.WriteLine("Wheel mesh height: " + wheel.transform.position.y);
		Console.WriteLine("Turret firing: " + turret.animation.IsPlaying("Fire") + ", facing " + turret.transform.forward);
		Console.WriteLine("TurretPlayer facing " + turretPlayer.transform.forward);
		Console.WriteLine("TurretControlFire: mode " + fire.mode + ", flame on " + fire.leftFlame.renderer.enabled + ", gun firing " + fire.gun1.animation.IsPlaying("Fire") + ", facing " + fire.transform.forward);
		Console.WriteLine("Axis facing " + axis.transform.forward);
	}
}

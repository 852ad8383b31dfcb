/*
 * Builds the player's three-gate track for each test, moves cars onto gates one frame at a time,
 * and checks the shared checkpoint index, the lap counters and their HUD labels.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class LapTests : Scene
{
	GameObject car;
	GameObject finish;
	GameObject cp1;
	GameObject cp2;
	ChckpntTimePL laps;

	// The player's track as the example joins it, the gates apart and the car away from them.
	public LapTests()
	{
		car = Make("Player", 100, 100, 1);
		finish = Make("Untagged", 0, 0, 2);
		cp1 = Make("Untagged", 0, 20, 2);
		cp2 = Make("Untagged", 0, 40, 2);
		car.AddComponent<player>().checkPointArray = new[] { finish.transform, cp1.transform, cp2.transform, finish.transform };
		cp1.AddComponent<chckpntsPL>().Car = car;
		cp2.AddComponent<chckpntsPL>().Car = car;
		laps = finish.AddComponent<ChckpntTimePL>();
		laps.Car = car;
	}

	/// <summary>
	/// One frame at the gate is enough, because the car's collider then overlaps the gate's
	/// collider and the trigger is sent.
	/// </summary>
	static void Drive(GameObject car, GameObject gate)
	{
		car.transform.position = gate.transform.position;
		Run(1);
	}

	[Fact]
	public void OnlyThePlayersNextCheckpointAdvancesIt()
	{
		// currentCheckpoint is static, so it is set on the type, and Scene resets it to 0 before
		// each test.
		player.currentCheckpoint = 1;
		Drive(car, cp2);
		Drive(Make("AI", 100, 100, 1), cp1);
		Assert.Equal(1, player.currentCheckpoint);
		Drive(car, cp1);
		Assert.Equal(2, player.currentCheckpoint);
	}

	[Fact]
	public void ALapCountsWhenTheLastCheckpointWrapsTheIndex()
	{
		// Finish, cp1 and cp2 step the index from 0 to 3; finish is also entry 3, so the next
		// drive wraps the index to 0 and counts a lap.
		Drive(car, finish);
		Drive(car, cp1);
		Drive(car, cp2);
		Assert.Equal(3, player.currentCheckpoint);
		Assert.Equal(0, laps.Lap);
		Drive(car, finish);
		Assert.Equal(0, player.currentCheckpoint);
		Assert.Equal(1, laps.Lap);
		Assert.Equal(laps.timer - 0.02f, laps.laptimer, 4);
		Assert.Equal(new[] { "0 Lap: 1    Time : " + laps.laptimer, " Global Time : " + laps.timer }, GUI.labels.Select(l => l.text));
	}

	[Fact]
	public void AILapCountersCountOnlyTheirOwnTag()
	{
		var ai = finish.AddComponent<ChckpntTimeAI2>();
		var ai3 = finish.AddComponent<ChckpntTimeAI3>();
		var ai4 = finish.AddComponent<ChckpntTimeAI4>();
		var last = finish.AddComponent<ChckpntTime>();
		// Every counter is given the player car, yet each is expected to count only cars with its
		// own tag.
		ai.Car = ai3.Car = ai4.Car = last.Car = car;
		Drive(Make("AI", 100, 100, 1), finish);
		Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { ai.LapG, ai3.LapG, ai4.LapG, last.LapG });
		Drive(Make("AI3", 100, 100, 1), finish);
		Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { ai.LapG, ai3.LapG, ai4.LapG, last.LapG });
		// Index 2 must survive the AI4 lap, so the AI counters must leave the player's index
		// alone.
		player.currentCheckpoint = 2;
		Drive(Make("AI4", 100, 100, 1), finish);
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { ai.LapG, ai3.LapG, ai4.LapG, last.LapG });
		Assert.Equal(2, player.currentCheckpoint);
		var times = new[] { ai.laptimer, ai3.laptimer, ai4.laptimer, last.laptimer };
		// The first two labels are the player's lap time and global time.
		Assert.Equal(times.Select(t => " Lap: 1    Time : " + t), GUI.labels.Select(l => l.text).Skip(2));
	}

	[Fact]
	public void LapTimerGrowsByEachFramesTime()
	{
		var timer = Make("Untagged", 0, 0, 0).AddComponent<LapTimer>();
		// 10 frames of 0.05 s add up to 0.5.
		Run(10, 0.05f);
		Assert.Equal(0.5f, timer.timer, 3);
	}
}

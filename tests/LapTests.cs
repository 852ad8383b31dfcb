using UnityEngine;
using Xunit;
using static Program;

public class LapTests : Scene
{
	[Fact]
	public void LapTimerGrowsByEachFramesTime()
	{
		var timer = Make("Untagged", 0, 0, 0).AddComponent<LapTimer>();
		Run(10, 0.05f);
		Assert.Equal(0.5f, timer.timer, 3);
	}
}

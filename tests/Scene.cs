using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and the scripts' shared state as a new game has it.
public class Scene
{
	public Scene()
	{
		Engine.NewScene();
		player.currentCheckpoint = 0;
	}

	public static void Run(int frames, float dt = 0.02f)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame(dt);
	}
}

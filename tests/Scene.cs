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
		TurretControlFire.mode = "idle";
	}

	public static GameObject Make(string tag, float x, float z, float radius)
	{
		var o = new GameObject(tag);
		o.tag = tag;
		o.transform.position = new Vector3(x, 0, z);
		if (radius > 0)
			o.AddComponent<Collider>().radius = radius;
		return o;
	}

	public static void Run(int frames, float dt = 0.02f)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame(dt);
	}
}

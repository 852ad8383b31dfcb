// Stand-in for the Unity engine's frame loop, time and immediate GUI: not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The engine's own part: a scene of objects and the frames that run them.
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static HashSet<Component> started = new HashSet<Component>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static List<Invoke> invokes = new List<Invoke>();
		internal static float time;

		internal class Invoke
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float rate;
		}

		public static void NewScene()
		{
			objects.Clear();
			started.Clear();
			touching.Clear();
			invokes.Clear();
			time = 0;
		}

		// Runs one frame of dt seconds over every object made so far.
		public static void Frame(float dt)
		{
			List<Component> all = objects.SelectMany(o => o.components).ToList();
			List<Component> fresh = all.Where(started.Add).ToList();
			fresh.ForEach(c => Call(c, "Awake"));
			fresh.ForEach(c => Call(c, "Start"));
			Time.deltaTime = dt;
			time += dt;
			// FixedUpdate runs once a frame here with the frame's dt, unlike Unity, which runs it
			// on its own fixed step.
			all.ForEach(c => Call(c, "FixedUpdate"));
			Triggers(all.OfType<Collider>().ToList());
			all.ForEach(c => Call(c, "Update"));
			foreach (Invoke invoke in invokes.Where(i => i.due <= time).ToList())
			{
				invoke.due += invoke.rate;
				Call(invoke.target, invoke.method);
			}
			GUI.labels.Clear();
			all.ForEach(c => Call(c, "OnGUI"));
		}

		static void Triggers(List<Collider> colliders)
		{
			foreach (Collider a in colliders)
			{
				foreach (Collider b in colliders)
				{
					// Any overlapping colliders trigger each other here with no Rigidbody or
					// isTrigger, unlike Unity, and OnTriggerExit is never sent.
					if (a.gameObject == b.gameObject || !a.Overlaps(b))
					{
						touching.Remove((a, b));
						continue;
					}
					if (touching.Add((a, b)))
						Send(a.gameObject, "OnTriggerEnter", b);
					Send(a.gameObject, "OnTriggerStay", b);
				}
			}
		}

		internal static void Send(GameObject target, string methodName, params object[] args)
		{
			target.components.ToList().ForEach(c => Call(c, methodName, args));
		}

		static void Call(Component c, string methodName, params object[] args)
		{
			MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static GUISkin skin;
		// The labels drawn in the last frame.
		public static List<(Rect rect, string text)> labels = new List<(Rect rect, string text)>();

		public static void Label(Rect position, string text)
		{
			labels.Add((position, text));
		}
	}
}

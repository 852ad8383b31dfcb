// Stand-in for the Unity engine's physics: every collider is a sphere, with no bodies or forces.
using System;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius;

		internal bool Overlaps(Collider other)
		{
			return Vector3.Distance(transform.position, other.transform.position) < radius + other.radius;
		}
	}

	// A scene sets rpm; the stand-in turns no wheels.
	public class WheelCollider : Collider
	{
		public float suspensionDistance;
		public float motorTorque;
		public float rpm;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest collider the ray enters within maxDistance; one that holds the origin is passed over.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			N.Vector3 d = N.Vector3.Normalize(direction.n);
			float nearest = maxDistance;
			foreach (Collider collider in Engine.objects.SelectMany(o => o.components).OfType<Collider>())
			{
				N.Vector3 m = origin.n - collider.transform.position.n;
				float b = N.Vector3.Dot(m, d);
				float outside = m.LengthSquared() - collider.radius * collider.radius;
				float disc = b * b - outside;
				if (outside <= 0 || disc < 0)
					continue;
				float t = -b - MathF.Sqrt(disc);
				if (t >= 0 && t <= nearest)
				{
					nearest = t;
					hitInfo = new RaycastHit { point = new Vector3(origin.n + d * t), collider = collider, transform = collider.transform };
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			return Raycast(start, end - start, out hitInfo, Vector3.Distance(start, end));
		}
	}
}

// Stand-in for the Unity engine's objects and components: only what the scripts use, not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only null gives false here, unlike Unity, where a destroyed object also compares false.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Renderer renderer
		{
			get { return (Renderer)GetComponent(typeof(Renderer)); }
		}

		public Animation animation
		{
			get { return (Animation)GetComponent(typeof(Animation)); }
		}

		/// <summary>
		/// A tag that no object has gives null here, unlike Unity, which throws for a tag not
		/// defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(gameObject, methodName);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { target = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(i => i.target == this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { q = System.Numerics.Quaternion.Identity };
		/// <summary>
		/// Parent only links transforms here, and moving a parent moves no child, unlike Unity.
		/// </summary>
		public Transform parent;

		public Transform root
		{
			get { return parent == null ? this : parent.root; }
		}

		public Vector3 up
		{
			get { return TransformDirection(Vector3.up); }
		}

		public Vector3 forward
		{
			get { return TransformDirection(Vector3.forward); }
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return new Vector3(System.Numerics.Vector3.Transform(direction.n, rotation.q));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Animation : Component
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}

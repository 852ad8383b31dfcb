/*
 * At start, stores the assigned Car's transform in a static field common to every instance.
 */
using System;
using UnityEngine;

[Serializable]
public class chckpntsAI3 : MonoBehaviour
{
	public GameObject Car;
	[NonSerialized] public static Transform playerTransform;

	public virtual void Start()
	{
		playerTransform = Car.transform;
	}
}

/*
 * At start, puts Car's transform into a static field shared across instances.
 */
using System;
using UnityEngine;

[Serializable]
public class chckpntsAI4 : MonoBehaviour
{
	public GameObject Car;
	[NonSerialized] public static Transform playerTransform;

	public virtual void Start()
	{
		playerTransform = Car.transform;
	}
}

/*
 * At start, copies the assigned Car's transform into a static field shared by all instances.
 */
using System;
using UnityEngine;

[Serializable]
public class chckpntsAI : MonoBehaviour
{
	public GameObject Car;
	[NonSerialized] public static Transform playerTransform;

	public virtual void Start()
	{
		playerTransform = Car.transform;
	}
}

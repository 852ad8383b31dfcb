/*
 * Holds the ordered checkpoint list and static race state, and records the car's start position.
 */
using System;
using UnityEngine;

[Serializable]
public class player : MonoBehaviour
{
	public Transform[] checkPointArray;
	/// <summary>
	/// Static, so a single index is shared with all checkpoint scripts.
	/// </summary>
	[NonSerialized] public static int currentCheckpoint;
	[NonSerialized] public static int currentLap;
	[NonSerialized] public static Vector3 startPos;

	public virtual void Start()
	{
		startPos = transform.position;
	}

	public virtual void FixedUpdate()
	{
	}
}

/*
 * Turns this object toward a target each frame. At start, it uses the first object tagged Axis
 * when no target is assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class Axis : MonoBehaviour
{
	public int attackRange;
	public Transform target;

	public Axis()
	{
		attackRange = 1;
	}

	public virtual void Start()
	{
		if (target == null && GameObject.FindWithTag("Axis"))
			target = GameObject.FindWithTag("Axis").transform;
	}

	public virtual void Update()
	{
		Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
		// When deltaTime*50 reaches 1 (at about 50 fps or lower), Slerp snaps straight to the
		// target rotation.
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 50);
	}
}

/*
 * Turns toward a Target-tagged object, found at Start if none is assigned, and neither fires nor
 * plays animations. Each frame it rotates only when the target is within attackRange and a
 * linecast first meets the target's own transform.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretPlayer : MonoBehaviour
{
	public float attackRange;
	public float shootAngleDistance;
	public Transform target;

	public virtual void Start()
	{
		if (target == null && GameObject.FindWithTag("Target")) target  = GameObject.FindWithTag("Target").transform;
	}
	
	public virtual void Update()
	{
		if (target == null) 
		{
			return;
		}
		
		if (!CanSeeTarget()) 
		{
			return;
		}
		var targetPosition = target.position;
		
		
		var targetRotation = Quaternion.LookRotation(targetPosition - transform.position, Vector3.up);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2);
	}
	
	public virtual bool CanSeeTarget()
	{
		if (Vector3.Distance(transform.position, target.position) > attackRange) return false;
	
		RaycastHit hit = new RaycastHit();
		if (Physics.Linecast(transform.position, target.position, out hit) && hit.transform == target)
			return true;
		else
			return false;
	}
	
	public TurretPlayer()
	{
		// With an attackRange of 2000, the distance check rejects only targets more than 2000
		// units away.
		attackRange = 2000;
		shootAngleDistance = 360;
	}

}

[Serializable]
public enum wheelType
{
	Steer,
	SteerAndMotor,
	Motor,
	JustAWheel
}

/*
 * Aims a turret at a Target-tagged object and fires when it is lined up. Each frame, Update turns
 * the turret toward a visible target. Once the turret points within shootAngleDistance degrees of
 * it, Update broadcasts Fire and plays the Fire clip. In every other case it plays Stop.
 */
using System;
using UnityEngine;

[Serializable]
public class Turret : MonoBehaviour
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
			animation.Play("Stop");
			return;
		}
		
		if (!CanSeeTarget()) 
		{
			animation.Play("Stop");
			return;
		}
		var targetPosition = target.position;
		
		
		var targetRotation = Quaternion.LookRotation(targetPosition - transform.position, Vector3.up);
		// Slerp by Time.deltaTime * 2 closes a share of the remaining angle each frame, about 3.3%
		// at 60 fps, so the turn eases out.
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2);

		var forward = transform.TransformDirection(Vector3.forward);
		var targetDir = target.position - transform.position;
		if (Vector3.Angle(forward,targetDir) < shootAngleDistance) {
			SendMessage("Fire");
			animation.Play("Fire");
		}else{
			animation.Play("Stop");
			return;
		}
	}
	
	public virtual bool CanSeeTarget()
	{
		if (Vector3.Distance(transform.position, target.position) > attackRange) return false;
	
		RaycastHit hit = new RaycastHit();
		// This counts only when the first thing hit is the target's own transform; any other hit,
		// or no hit, returns false.
		if (Physics.Linecast(transform.position, target.position, out hit) && hit.transform == target)
			return true;
		else
			return false;
	}


	public Turret()
	{
		attackRange = 30;
		shootAngleDistance = 10;
	}


}

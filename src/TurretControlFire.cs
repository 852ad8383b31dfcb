/*
 * Swings a turret toward the Player-tagged object and switches its attack state. Each frame,
 * CanAttackTarget checks range and line of sight and calls Attack or Disengage. The turret rotates
 * only while that check passes. The mode string makes each transition run once: Attack starts the
 * gun clip and a repeating flame flicker, and Disengage cancels them.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretControlFire : MonoBehaviour
{
	public Transform target;
	public float range;
	public GameObject leftFlame;
	public float gunSpeed;
	public Transform gun1;

	/// <summary>
	/// Each TurretControlFire keeps its own mode.
	/// </summary>
	[NonSerialized]
	public string mode = "idle";
	public virtual void Awake()
	{
		target = GameObject.FindWithTag("Player").transform;
		leftFlame.renderer.enabled = false;
	}
	
	public virtual void Update()
	{
		if (target && CanAttackTarget()) 
		{
			var targetRotation = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 4.5f);
		}
	}
	
	public virtual bool CanAttackTarget()
	{
		if (Vector3.Distance(transform.position, target.position) > range)
		{
			Disengage();
			return false;
		}
	
		RaycastHit hit = new RaycastHit();
	
		if (Physics.Linecast(transform.position, target.position, out hit))
		{
			if (hit.collider.gameObject.tag != "Player")
			{
				Disengage();
				return false;
			}else {
				Attack();
				return true;
			}
		}else {
			// When the line hits nothing, the turret still rotates, but Attack is not called and
			// mode keeps its current value.
			return true;
		}
	}

	public virtual void Attack()
	{
		if (mode != "attack") 
		{
			gun1.gameObject.animation.Play("Fire");
			leftFlame.renderer.enabled = true;
			// With a gunSpeed of 0.05, the flame toggles every 0.05 s, which gives about ten
			// on-off flashes per second.
			InvokeRepeating("FalconAnimate", gunSpeed, gunSpeed);
			mode = "attack";
		}
	}

	public virtual void Disengage()
	{
		if (mode != "idle") 
		{
			CancelInvoke();
			mode = "idle";
			leftFlame.renderer.enabled = false;
			gun1.gameObject.animation.Play("Stop");
		}
	}

	public virtual void FalconAnimate()
	{
		if (leftFlame) 
		{
			if (leftFlame.renderer.enabled) {
				leftFlame.renderer.enabled = false;
			} else {
				leftFlame.renderer.enabled = true;
			}
		} else {
			print("Effects on Turret not set!");
		}
	}

	public TurretControlFire()
	{
		range = 10;
		gunSpeed = 0.05f;
	}

}

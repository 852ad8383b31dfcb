using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("CarPhys/AIScripts/AICarScriptSens")]
public class AICarScriptSens : MonoBehaviour
{
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public float currentSpeed;
	public bool inSector;

	public virtual void FixedUpdate()
	{
		// km/h from the rear left wheel: rpm times its circumference, per hour.
		currentSpeed = 2 * Mathf.PI * wheelRL.radius * wheelRL.rpm * 60 / 1000;
	}
}

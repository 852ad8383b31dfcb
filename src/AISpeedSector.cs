/*
 * While a car tagged AI, AI3 or AI4 stays inside this trigger, the trigger can set a fixed drive
 * torque on that car's rear wheels. It reads the car's speed and state from the AICarScriptSens
 * component on the car's root object.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("CarPhys/AIScripts/AISpeedSector")]
public class AISpeedSector : MonoBehaviour
{
	public float Torque;
	public float CarSpeed;

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "AI" || other.tag == "AI3" || other.tag == "AI4")
		{
			float currentSpeed = ((AICarScriptSens)other.transform.root.GetComponent(typeof(AICarScriptSens))).currentSpeed;
			// At or below CarSpeed, the car is flagged inSector and both rear wheels get Torque.
			// Above that speed nothing is written, so the earlier values stay.
			if (currentSpeed <= CarSpeed)
			{
				((AICarScriptSens)other.transform.root.GetComponent(typeof(AICarScriptSens))).inSector = true;
				((AICarScriptSens)other.transform.root.GetComponent(typeof(AICarScriptSens))).wheelRL.motorTorque = Torque;
				((AICarScriptSens)other.transform.root.GetComponent(typeof(AICarScriptSens))).wheelRR.motorTorque = Torque;
			}
		}
	}
}

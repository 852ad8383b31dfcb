/*
 * Each frame, this object is moved to where its wheel collider's wheel should sit. A ray cast down
 * from the collider finds the ground; with no hit, the wheel hangs at full suspension travel.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("CarPhys/AIScripts/AIWheelCollider")]
public class AISuspensions : MonoBehaviour
{
	public WheelCollider myWheelCollider;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		RaycastHit hit;
		Vector3 wheelPosition;
		// The ray is radius plus suspensionDistance long. A hit puts the wheel centre one radius
		// above the contact point.
		if (Physics.Raycast(myWheelCollider.transform.position, -myWheelCollider.transform.up, out hit, myWheelCollider.radius + myWheelCollider.suspensionDistance))
			wheelPosition = hit.point + (myWheelCollider.transform.up * myWheelCollider.radius);
		else
			wheelPosition = myWheelCollider.transform.position - (myWheelCollider.transform.up * myWheelCollider.suspensionDistance);
		transform.position = wheelPosition;
	}
}

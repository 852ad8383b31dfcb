/*
 * Advances the shared player.currentCheckpoint when the Player-tagged car enters this checkpoint.
 */
using System;
using UnityEngine;

[Serializable]
public class chckpntsPL : MonoBehaviour
{
	public GameObject Car;
	[NonSerialized] public static Transform playerTransform;

	public virtual void Start()
	{
		playerTransform = Car.transform;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (!other.CompareTag("Player"))
			return;
		// Entering out of order is ignored, because the current index must point at this
		// transform.
		if (transform == ((player)playerTransform.GetComponent(typeof(player))).checkPointArray[player.currentCheckpoint].transform)
			player.currentCheckpoint++;
	}
}

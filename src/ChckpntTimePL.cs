/*
 * Counts laps for the Player-tagged car. It reads checkPointArray from the player component on Car
 * and uses the static player.currentCheckpoint, which chckpntsPL triggers also advance.
 */
using System;
using UnityEngine;

[Serializable]
public class ChckpntTimePL : MonoBehaviour
{
	public GameObject Car;
	public GUISkin guiSkin;
	public float laptimer;
	public float timer;
	public float minute;
	public int Lap;
	[NonSerialized] public static Transform playerTransform;

	public virtual void Start()
	{
		playerTransform = Car.transform;
	}

	public virtual void Update()
	{
		timer = timer + Time.deltaTime;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (!other.CompareTag("Player"))
			return;
		// Reacts only when this object is the checkpoint at the current index.
		if (transform == ((player)playerTransform.GetComponent(typeof(player))).checkPointArray[player.currentCheckpoint].transform)
			if (player.currentCheckpoint + 1 < ((player)playerTransform.GetComponent(typeof(player))).checkPointArray.Length)
			{
				// Before the last index, this trigger only moves the index from 0 to 1.
				if (player.currentCheckpoint == 0)
					player.currentCheckpoint++;
			}
			else
			{
				// At the last index the lap closes: the index wraps to 0, the timer is stored and
				// Lap rises. With 3 checkpoints at index 2, 2+1<3 is false.
				player.currentCheckpoint = 0;
				laptimer = timer;
				Lap++;
			}
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		GUI.Label(new Rect(100, 160, 300, 50), player.currentCheckpoint + " Lap: " + Lap + "    Time : " + laptimer);
		GUI.Label(new Rect(100, 110, 300, 50), " Global Time : " + timer);
	}
}

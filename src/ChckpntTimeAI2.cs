/*
 * Counts laps for the AI-tagged car. A timer runs from start, and each time that car enters this
 * trigger the lap count rises and the current timer value is kept.
 */
using System;
using UnityEngine;

[Serializable]
public class ChckpntTimeAI2 : MonoBehaviour
{
	public GameObject Car;
	public GUISkin guiSkin;
	public float laptimer;
	public float timer;
	public int LapG;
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
		if (!other.CompareTag("AI"))
			return;
		// laptimer is the total time since start, not the time since the last lap.
		laptimer = timer;
		LapG++;
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		// Drawn at y 200, above the AI3 and AI4 rows.
		GUI.Label(new Rect(100, 200, 300, 50), " Lap: " + LapG + "    Time : " + laptimer);
	}
}

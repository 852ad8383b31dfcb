/*
 * Counts laps for the AI4-tagged car. Entering this trigger stores the timer, which has been
 * running since start, and adds a lap; each GUI pass draws both values.
 */
using System;
using UnityEngine;

[Serializable]
public class ChckpntTimeAI4 : MonoBehaviour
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
		if (!other.CompareTag("AI4"))
			return;
		// The timer keeps running across laps, so this is a cumulative time.
		laptimer = timer;
		LapG++;
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		// Drawn at y 280.
		GUI.Label(new Rect(100, 280, 300, 50), " Lap: " + LapG + "    Time : " + laptimer);
	}
}

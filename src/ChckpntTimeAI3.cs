/*
 * Counts laps for the AI3-tagged car. Every entry into this trigger adds one lap and copies the
 * running timer into laptimer, which is shown on screen.
 */
using System;
using UnityEngine;

[Serializable]
public class ChckpntTimeAI3 : MonoBehaviour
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
		if (!other.CompareTag("AI3"))
			return;
		// The timer is never reset, so at 40 s and then 85 s the shown times are 40 and 85.
		laptimer = timer;
		LapG++;
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		// Drawn at y 240.
		GUI.Label(new Rect(100, 240, 300, 50), " Lap: " + LapG + "    Time : " + laptimer);
	}
}

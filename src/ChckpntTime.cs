using System;
using UnityEngine;

[Serializable]
public class ChckpntTime : MonoBehaviour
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

	/// <summary>
	/// Only AI4-tagged cars count. Each entry stores the running total and adds a lap.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (!other.CompareTag("AI4"))
			return;
		laptimer = timer;
		LapG++;
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		GUI.Label(new Rect(100, 280, 300, 50), " Lap: " + LapG + "    Time : " + laptimer);
	}
}

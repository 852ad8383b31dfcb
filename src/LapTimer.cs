/*
 * Adds frame time to timer from start and sets the GUI skin on each GUI pass, but draws nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LapTimer : MonoBehaviour
{
	public GUISkin guiSkin;
	public float timer;
	public float minute;
	public GameObject timertext;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timer = timer + Time.deltaTime;
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
	}
}

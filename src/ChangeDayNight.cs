/*
 * Picks day or night once at start, then assigns the matching material to the main camera's Skybox
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeDayNight : MonoBehaviour
{
	public Material daymaterial;
	public Material nightmaterial;
	public int rand;

	public virtual void Start()
	{
		// Range with int bounds excludes the maximum, so rand is always 1 or 2.
		rand = UnityEngine.Random.Range(1, 3);
	}

	public virtual void Update()
	{
		if (rand == 1)
		{
			((Skybox)Camera.main.GetComponent(typeof(Skybox))).material = daymaterial;
		}
		if (rand == 2)
		{
			((Skybox)Camera.main.GetComponent(typeof(Skybox))).material = nightmaterial;
		}
	}
}

/*
 * After the first left click, spawns a random prefab from Canos at this object's x and z with y
 * set to 0. It then waits cooldown seconds before spawning the next one.
 */
using System;
using UnityEngine;

[Serializable]
public class ENGINECano : MonoBehaviour
{
	public GameObject[] Canos;
	public float attackTimer;
	public float cooldown= 5f;
	public bool comecar;
	public bool instanciarcanos;

	public virtual void Awake()
	{
		// Resets timeScale to 1 when this object loads.
		Time.timeScale = 1;
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			comecar = true;
		}
		if (comecar)
		{
			// Zero is hit only at first or through the clamp below. If the timer crosses zero in
			// one frame, it is clamped that frame and the spawn happens on the next.
			if (attackTimer == 0)
			{
				instanciarcanos = true;
			}
			if (attackTimer > 0)
			{
				instanciarcanos = false;
				attackTimer -= Time.deltaTime;
			}
			if (attackTimer < 0)
			{
				attackTimer = 0;
			}
			if (instanciarcanos)
			{
				// Range with int bounds excludes Canos.Length, so the index is in bounds; an empty
				// array makes it throw.
				GameObject cano = Canos[UnityEngine.Random.Range(0, Canos.Length)];
				Instantiate(cano, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.Euler(0, 0, 0));
				attackTimer = cooldown;
			}
		}
	}
}

/*
 * Removes objects that reach it: trigger entries matching four spawned clone names, and anything
 * that physically collides with it.
 */
using System;
using UnityEngine;

[Serializable]
public class Destructor : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		// Instantiate appends "(Clone)" to the prefab name, so only spawned instances of these
		// prefabs match; anything renamed is ignored.
		if (hit.name == "NovaLaminaC(Clone)")
		{
			Destroy(hit.gameObject);
		}
		if (hit.name == "StarRed(Clone)")
		{
			Destroy(hit.gameObject);
		}
		if (hit.name == "StarBlue(Clone)")
		{
			Destroy(hit.gameObject);
		}
		if (hit.name == "StarYellow(Clone)")
		{
			Destroy(hit.gameObject);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Any collider, whatever its tag, is destroyed on contact.
		Destroy(collision.gameObject);
	}
}

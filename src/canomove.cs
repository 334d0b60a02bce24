/*
 * Slides the object left at 100 units per second along its local axis.
 */
using System;
using UnityEngine;

[Serializable]
public class canomove : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.left * 100 * Time.deltaTime);
	}
}

/*
 * Pushes the attached rigidbody upward every frame, harder while ativardiving is set; Divingg
 * writes that flag each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Cloud : MonoBehaviour
{
	public bool ativardiving;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!ativardiving)
		{
			Vector3 velocity = rigidbody.velocity;
			// Adds 200 per second to vertical speed; at 60 fps that is about 3.3 per frame.
			velocity.y += 200 * Time.deltaTime;
			rigidbody.velocity = velocity;
		}
		if (ativardiving)
		{
			Vector3 velocity = rigidbody.velocity;
			velocity.y += 500 * Time.deltaTime;
			rigidbody.velocity = velocity;
		}
	}
}

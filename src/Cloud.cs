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
		// Upward acceleration is added every frame, 200 normally and 500 while diving, so the
		// velocity keeps accumulating.
		if (!ativardiving)
		{
			float num = rigidbody.velocity.y + 200 * Time.deltaTime;
			Vector3 velocity = rigidbody.velocity;
			velocity.y = num;
			rigidbody.velocity = velocity;
		}
		if (ativardiving)
		{
			float num2 = rigidbody.velocity.y + 500 * Time.deltaTime;
			Vector3 velocity2 = rigidbody.velocity;
			velocity2.y = num2;
			rigidbody.velocity = velocity2;
		}
	}
}

/*
 * Moves objects tagged CubeMetal in the same way as Cube. Divingg toggles ativardivinggg, which
 * widens the random upward push, and a SwordAtk hit spawns the points prefab at the contact
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class CubeMetal : MonoBehaviour
{
	public bool metal;
	public bool ativardivinggg;
	public GameObject points;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!metal)
		{
			if (!ativardivinggg)
			{
				Vector3 velocity = rigidbody.velocity;
				// The int overload excludes the maximum, so 1 to 99 is added per second, scaled by
				// this frame's deltaTime.
				velocity.y += UnityEngine.Random.Range(1, 100) * Time.deltaTime;
				rigidbody.velocity = velocity;
			}
			if (ativardivinggg)
			{
				Vector3 velocity = rigidbody.velocity;
				// While diving, the push is 100 to 299 per second; at 60 fps, 150 gives 2.5 for
				// this frame.
				velocity.y += UnityEngine.Random.Range(100, 300) * Time.deltaTime;
				rigidbody.velocity = velocity;
			}
		}
		if (metal)
		{
			if (!ativardivinggg)
			{
				Vector3 velocity = rigidbody.velocity;
				velocity.y += UnityEngine.Random.Range(1, 100) * Time.deltaTime;
				rigidbody.velocity = velocity;
			}
			if (ativardivinggg)
			{
				Vector3 velocity = rigidbody.velocity;
				velocity.y += UnityEngine.Random.Range(100, 300) * Time.deltaTime;
				rigidbody.velocity = velocity;
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "SwordAtk")
		{
			// Uses the hitting object's position and the prefab's own rotation.
			Instantiate(points, collision.transform.position, points.transform.rotation);
		}
	}

	public virtual void ac()
	{
		Debug.Log("!!!!!!!!!!!!!!");
	}
}

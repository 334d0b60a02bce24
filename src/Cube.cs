/*
 * Drifts the cube upward by a random amount each frame, with a larger range while Divingg sets
 * ativardivinggg, and spawns the points prefab where a SwordAtk-tagged object hits it.
 */
using System;
using UnityEngine;

[Serializable]
public class Cube : MonoBehaviour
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
				// A new integer is drawn every frame from 1 to 99, since the int overload excludes
				// the maximum, so the push varies from frame to frame.
				velocity.y += UnityEngine.Random.Range(1, 100) * Time.deltaTime;
				rigidbody.velocity = velocity;
			}
			if (ativardivinggg)
			{
				Vector3 velocity = rigidbody.velocity;
				// Diving range is 100 to 299 per second; for example, 200 at 60 fps adds about 3.3
				// to velocity.y this frame.
				velocity.y += UnityEngine.Random.Range(100, 300) * Time.deltaTime;
				rigidbody.velocity = velocity;
			}
		}
		if (metal)
		{
			if (!ativardivinggg)
			{
				Vector3 velocity = rigidbody.velocity;
				// The metal branch uses the same ranges as the non-metal one.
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
			// The spawn is placed at the hitting object's position, but it uses the prefab's own
			// rotation.
			Instantiate(points, collision.transform.position, points.transform.rotation);
		}
	}

	public virtual void ac()
	{
		Debug.Log("!!!!!!!!!!!!!!");
	}
}

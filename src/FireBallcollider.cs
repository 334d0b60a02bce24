/*
 * Enemy or CubeMetal objects that hit this are destroyed, a boxExplode is spawned where they were,
 * and this rigidbody is pushed along its negative up axis. SpikeBall contact only plays hitSpike.
 */
using System;
using UnityEngine;

[Serializable]
public class FireBallcollider : MonoBehaviour
{
	public Transform target;
	public GameObject boxExplode;
	public AudioSource hitSpike;

	public virtual void Awake()
	{
		// Throws if no Player-tagged object exists when this component wakes.
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Turns off collisions between layers 10 and 8 for the whole physics scene, and repeats
		// this every frame.
		Physics.IgnoreLayerCollision(10, 8, true);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Enemy")
		{
			Destroy(collision.gameObject);
			Instantiate(boxExplode, collision.transform.position, transform.rotation);
			// With the default force mode, the 5000 force acts along -transform.up, the opposite
			// of the object's up axis.
			rigidbody.AddForce(transform.up * -5000);
		}
		if (collision.gameObject.tag == "CubeMetal")
		{
			Destroy(collision.gameObject);
			Instantiate(boxExplode, collision.transform.position, transform.rotation);
			rigidbody.AddForce(transform.up * -5000);
		}
		if (collision.gameObject.tag == "SpikeBall")
		{
			hitSpike.Play();
		}
	}
}

/*
 * Drives the flying player. Each frame it pulls velocity down, and a click while alive sets an
 * upward speed, plays the flap sound and restarts the flap animation timer. Any collision marks
 * the player dead, spawns smoke and sets parar on the loadGameOver component in go. Height is
 * capped at 240.
 */
using System;
using UnityEngine;

[Serializable]
public class playerfly : MonoBehaviour
{
	public GameObject bird;
	public float birdaniamtion;
	public float cooldownanimation;
	public int forcavoo;
	public GameObject fumaca;
	public AudioSource asassound;
	public AudioSource colisionsound;
	public bool vivo;
	public GameObject go;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (transform.position.y > 240)
		{
			Vector3 position = transform.position;
			position.y = 240;
			transform.position = position;
		}
		// birdaniamtion counts down from cooldownanimation after each click, and the flap clip
		// plays at speed 5 only while it is positive.
		if (vivo && birdaniamtion > 0)
		{
			birdaniamtion -= Time.deltaTime;
			bird.animation.CrossFade("ArmatureAction");
			bird.animation["ArmatureAction"].speed = 5;
		}
		if (!vivo)
		{
			bird.animation.CrossFade("ArmatureAction_001");
			// This runs every frame once dead, so go must hold a loadGameOver component.
			loadGameOver loadGameOver = (loadGameOver)go.GetComponent(typeof(loadGameOver));
			loadGameOver.parar = true;
		}
		Vector3 velocity = rigidbody.velocity;
		// Falls 1000 per second squared, so at 60 fps velocity.y drops about 16.7 each frame.
		velocity.y -= 1000 * Time.deltaTime;
		rigidbody.velocity = velocity;
		if (Input.GetMouseButtonDown(0) && vivo)
		{
			// Clears all constraints on the first click, so any axis locks set before play are
			// lifted.
			rigidbody.constraints = RigidbodyConstraints.None;
			// The velocity is replaced, not added to, so each click gives the same lift whatever
			// the current fall speed.
			rigidbody.velocity = transform.up * forcavoo;
			birdaniamtion = cooldownanimation;
			asassound.Play();
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		Instantiate(fumaca, transform.position, transform.rotation);
		// Any collision ends the run, whatever it hit.
		vivo = false;
		colisionsound.Play();
	}
}

/*
 * Destroys its GameObject once tempopradestruir seconds have passed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DESTROYobjectsTime : MonoBehaviour
{
	public float tempopradestruir;

	public virtual void Update()
	{
		// A new coroutine starts every frame. The first one to finish destroys the object, which
		// ends the rest.
		StartCoroutine(Tempodestroir());
	}

	public virtual IEnumerator Tempodestroir()
	{
		yield return new WaitForSeconds(tempopradestruir);
		Destroy(gameObject);
	}
}

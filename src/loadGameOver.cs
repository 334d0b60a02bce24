using System;
using UnityEngine;

[Serializable]
public class loadGameOver : MonoBehaviour
{
	public bool parar;

	public virtual void Update()
	{
		// Set by playerfly once the player is dead.
		if (parar)
		{
			Application.LoadLevel("GameOver");
		}
	}
}

/*
 * Reads the chosen character index from PlayerPrefs at start and instantiates Player1 or Player2
 * at this object's position and rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnPlayerSelkecionado : MonoBehaviour
{
	public int playerselecionado;
	public GameObject Player1;
	public GameObject Player2;

	public virtual void Start()
	{
		playerselecionado = PlayerPrefs.GetInt("PlayerSelecionado");
		spanwplayerSelected();
	}

	public virtual void Update()
	{
	}

	public virtual void spanwplayerSelected()
	{
		// Any other value, including 0 for an unset key, spawns no player.
		if (playerselecionado == 1)
		{
			Instantiate(Player1, transform.position, transform.rotation);
		}
		if (playerselecionado == 2)
		{
			Instantiate(Player2, transform.position, transform.rotation);
		}
	}
}

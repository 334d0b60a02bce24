/*
 * When the scene loads, writes the last score and the high score saved in PlayerPrefs under
 * "Score" and "High" onto the two GUIText labels.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	public int QuantPontos;
	public int HighQuantPontos;
	public GUIText DisplayPontos;
	public GUIText HighDisplayPontos;

	public virtual void Awake()
	{
		// GetInt returns 0 for a key that is missing, so a first run shows 0.
		DisplayPontos.text = PlayerPrefs.GetInt("Score").ToString();
		HighDisplayPontos.text = PlayerPrefs.GetInt("High").ToString();
		HighQuantPontos = PlayerPrefs.GetInt("High");
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}

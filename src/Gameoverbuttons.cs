/*
 * A left click over Play reloads the "Fase" scene. A click over Menu disables ads through
 * AdvertisementHandler and then loads "Menu".
 */
using System;
using UnityEngine;

[Serializable]
public class Gameoverbuttons : MonoBehaviour
{
	public GUITexture Play;
	public GUITexture Menu;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Both checks run on the same click, so if the two textures overlap, both actions fire.
		if (Input.GetMouseButtonDown(0) && Play.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("Fase");
		}
		if (Input.GetMouseButtonDown(0) && Menu.HitTest(Input.mousePosition))
		{
			AdvertisementHandler.DisableAds();
			Application.LoadLevel("Menu");
		}
	}
}

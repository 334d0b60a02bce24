/*
 * Runs the main menu: Escape or a click on fechar quits, and a click on Play loads the "Select"
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	public GUITexture Play;
	public GUITexture fechar;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Application.Quit does nothing in the editor, only in built players.
			Application.Quit();
		}
		if (Input.GetMouseButtonDown(0) && fechar.HitTest(Input.mousePosition))
		{
			Application.Quit();
		}
		if (Input.GetMouseButtonDown(0) && Play.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("Select");
		}
	}
}

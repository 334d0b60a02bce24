/*
 * Shows the last run's distance and the best distance from player prefs on two text meshes when
 * the object awakes; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class MenuPontos : MonoBehaviour {
	
	public int QuantPontos;
	public int HighQuantPontos;
	
	public TextMesh DisplayPontos;
	public TextMesh HighDisplayPontos;
	
	public void Awake () {
		DisplayPontos.text = PlayerPrefs.GetInt("Metros").ToString();
		HighDisplayPontos.text = PlayerPrefs.GetInt("HighMetros").ToString();
		
		HighQuantPontos = PlayerPrefs.GetInt("HighMetros");
	}
	
	public void Start () {
	}
	
	public void Update () {
		
	}
}

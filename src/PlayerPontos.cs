using UnityEngine;

/// <summary>
/// Counts PontosColisor trigger hits as points and saves score and high score every frame.
/// </summary>
[System.Serializable]
public class PlayerPontos : MonoBehaviour {
	
	public int QuantPontos;
	public int HighQuantPontos;
	
	public GUIText DisplayPontos;
	
	public AudioSource pointgetsound;
	
	public void Awake () {
		HighQuantPontos = PlayerPrefs.GetInt("High");
	}
	
	public void Start () {

	}
	
	public void Update () {
		
		PlayerPrefs.SetInt("Score", QuantPontos);
		
		if (QuantPontos > HighQuantPontos)
		PlayerPrefs.SetInt("High", QuantPontos);

		DisplayPontos.text = QuantPontos.ToString();
	}
	
	public void OnTriggerEnter (Collider other) {
		
	if (other.gameObject.tag == "PontosColisor"){
		
		QuantPontos ++;
		
		pointgetsound.Play();
	}
		

	}
}

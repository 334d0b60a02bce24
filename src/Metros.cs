/*
 * Adds distance at 5 per second, or 10 while ativardivinggg is true, shows it rounded with an m
 * suffix, and writes it and any new best distance or score to player prefs every frame. scor1 and
 * scor2 add 25 and 50 to score and save it.
 */
using UnityEngine;

[System.Serializable]
public class Metros : MonoBehaviour {
	
	public bool ativardivinggg;
	public float metros;
	public GUIText displayMetros;
	
	public int HighQuantMetros;
	public int score = 0;
    public int HighScore;
	
	public void Awake () {
		HighQuantMetros = PlayerPrefs.GetInt("HighMetros");
        HighScore = PlayerPrefs.GetInt("HighScore");
		score = 0;
		
	}
	
	public void Start () {
	
	}
	
	public void Update () {
		
		
		
		
		
		if (ativardivinggg == false)
		metros += Time.deltaTime * 5;
	
		if (ativardivinggg == true)
		metros += Time.deltaTime * 10;
		
		displayMetros.text = metros.ToString("0")+"m";
		
		PlayerPrefs.SetInt("Metros", (int)metros);
		
		
		// The comparison uses the best loaded in Awake, so once the run passes it, the new best is
		// rewritten every frame.
		if (metros > HighQuantMetros)
		PlayerPrefs.SetInt("HighMetros", (int)metros);
		
		if (score > HighScore)
		PlayerPrefs.SetInt("HighScore", score);
	}
	
	
	 public void scor1() {
        Debug.Log("+25");
        score += 25;
        PlayerPrefs.SetInt("Score", score);
    }
	
	
	 public void scor2() {
        Debug.Log("+50");
        score += 50;
        PlayerPrefs.SetInt("Score", score);
    }
}

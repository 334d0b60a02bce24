/*
 * Character and difficulty selection screen. Touches on GUI textures set PlayerSelecionado and
 * HardNormalMode to 1 or 2, which are saved to player prefs every frame, and enlarge the chosen
 * option's button. Play loads Fase and Menu loads Menu.
 */
using UnityEngine;

[System.Serializable]
public class SelectScreen : MonoBehaviour {
	
		
	
	public GUITexture Play;
	public GUITexture Menu;
	public GUITexture selectHiraku;
	public GUITexture selectRobo;
	
	public int PlayerSelecionado;
	
	public int HardNormalMode;
	
	public GUITexture selectHardMode;
	public GUITexture selectNormalMode;
	
	public void Awake () {
		PlayerSelecionado = 1;
		
		HardNormalMode = 1;
		
		
		// These reads overwrite the defaults just set. GetInt returns 0 for a missing key, which
		// Update turns into 1 on the first frame.
		PlayerSelecionado = PlayerPrefs.GetInt("PlayerSelecionado");
		HardNormalMode = PlayerPrefs.GetInt("HardNormalMode");
	}
	
		
	public void Update () {
		
		if (PlayerSelecionado == 0)
		PlayerSelecionado = 1;
		
		if (HardNormalMode == 0)
		HardNormalMode = 1;
	
		
		
		
		// Values are saved before this frame's touches are handled, so a change reaches player
		// prefs on the next frame.
		PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
		
		PlayerPrefs.SetInt("HardNormalMode", HardNormalMode);
		
		
		if (Input.GetMouseButtonDown(0) && Play.HitTest(Input.mousePosition))
		{
	
		Application.LoadLevel("Fase");
		}		
		
		
		
		if (Input.GetMouseButtonDown(0) && Menu.HitTest(Input.mousePosition))
		{
	
		Application.LoadLevel("Menu");
		}		
		
		
		
			
			if (Input.GetMouseButtonDown(0) && selectRobo.HitTest(Input.mousePosition))
		{
	
		PlayerSelecionado = 1;
		}
		
		
		if (Input.GetMouseButtonDown(0) && selectHiraku.HitTest(Input.mousePosition))
		{
	
		PlayerSelecionado = 2;
		}
		
		
		
		
		if (Input.GetMouseButtonDown(0) && selectNormalMode.HitTest(Input.mousePosition))
		{
	
		HardNormalMode = 1;
		}
		
		
		if (Input.GetMouseButtonDown(0) && selectHardMode.HitTest(Input.mousePosition))
		{
	
		HardNormalMode = 2;
		}
		
		
		
		
		// The selected option is drawn larger; the second character grows only to 0.4, where the
		// first grows to 0.5.
		if (PlayerSelecionado == 1)
		{
		selectRobo.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		selectHiraku.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
	
		}
		
		
		
		if (PlayerSelecionado == 2)
		{
		selectHiraku.transform.localScale = new Vector3(0.4f,0.4f,0.4f);
		selectRobo.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
		}
		
		
		
		
		
		if (HardNormalMode == 1)
		{
		selectNormalMode.transform.localScale = new Vector3(0.26f,0.26f,0.26f);
		selectHardMode.transform.localScale = new Vector3(0.2f,0.2f,0.2f);
		}
		
		
		
		if (HardNormalMode == 2)
		{
		selectHardMode.transform.localScale = new Vector3(0.26f,0.26f,0.26f);
		selectNormalMode.transform.localScale = new Vector3(0.2f,0.2f,0.2f);
		}
	
	
	
	}
		
	}

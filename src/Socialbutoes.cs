/*
 * Opens an external video or social page when a touch begins on the matching icon, keeps the
 * screen awake, and stops game time while the application is paused.
 */
using UnityEngine;

[System.Serializable]
public class Socialbutoes : MonoBehaviour {
	
	public bool paused;

 	public GUITexture youtubeicon;
	public GUITexture facebookicon;
	public GUITexture twittericon;
	
	public void Awake () {
		
		// The screen stays on, since tilt play gives no touches.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		youtubeicon = GameObject.Find("botaoyou").guiTexture;
		facebookicon = GameObject.Find("botaoFace").guiTexture;
		twittericon = GameObject.Find("botaoTwit").guiTexture;
	}
	
		
	public void Start () {
	}
	
	public void Update () {
		
	
		
		// Only touches in the Began phase count, so a held finger opens each page once.
		foreach (Touch touch in Input.touches) {
	
    if (touch.phase == TouchPhase.Began && youtubeicon.HitTest(touch.position) )
    Application.OpenURL("https://www.youtube.com/user/ExampleStudioVideos/videos");
	
	if (touch.phase == TouchPhase.Began && facebookicon.HitTest(touch.position) )
    Application.OpenURL("http://www.facebook.com/pages/Example-Studio/000000000000000");
	
	if (touch.phase == TouchPhase.Began && twittericon.HitTest(touch.position) )
    Application.OpenURL("https://twitter.com/ExampleStudio");
	
	}
	
	}
	
	/// <summary>
	/// A timeScale of 0 freezes everything driven by Time.deltaTime until the app resumes. On
	/// resume it is set to 1, whatever it was before the pause.
	/// </summary>
	public void OnApplicationPause (bool pauseStatus) {
	paused = pauseStatus;
	if (paused) {
		Time.timeScale = 0f;
	}
	else {
		Time.timeScale = 1f;
	}  
}
	
	
}

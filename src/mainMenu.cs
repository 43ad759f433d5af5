/*
 * Draws the main menu with immediate-mode GUI, scaling every rectangle from a 1280x800 design to
 * the current screen on each OnGUI call. It shows the saved coin and dollar totals from
 * PlayerPrefs. Its buttons load the car selection scene or open external store pages, and one
 * opens a settings panel. The panel's music and sound toggles only set flags, which Update turns
 * into the AudioListener's enabled state. Pressing Escape quits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainMenu : MonoBehaviour {
	public float addtimer;

	/// <summary>
	/// When true, OnGUI also draws the settings panel and its two toggles; the Sound button flips
	/// it.
	/// </summary>
	public bool settingCheck ;

	public Rect settingPanel;
	public Rect settingB1;
	public Rect settingB2;
	public Rect music;
	public Rect soundOnOff;

	public GUIStyle settingPanelS;
	public GUIStyle settingB1S;
	public GUIStyle settingB2S;
	public GUIStyle musicS;
	public GUIStyle soundOnOffS;

	/// <summary>
	/// Both start true in Start; Update reads them every frame to decide whether the AudioListener
	/// is on.
	/// </summary>
	public bool musicCheck;
	public bool soundCheck;

	public GUIStyle MoreGameS;
	public Rect RateUs, coin, score;

	public GUIStyle RateUsS, coinS, scoreS;

	public GUIStyle musicNotS;

	public bool bol;
	/// <summary>
	/// Design resolution that every Rect field is laid out in; OnGUI scales from it to the real
	/// screen.
	/// </summary>
	public float native_width = 1280;
	public float native_height = 800;
	public Rect MoreGame;
	public GUIStyle SoundS;
	public Rect Sound;
	public GUIStyle PlayButtonS , adsS;
	public GUIStyle soundOnOfNotfS;

	public Rect PlayButton , ads;
	public GUIStyle imageBackS;
	public Rect imageBack;


    // Use this for initialization
	void Start () {
		settingCheck = false ;

		musicCheck = soundCheck = true;
		addtimer = 0.5f;
		bol = true;

	}
	
	// Update is called once per frame
	void Update () {
	
		// Net result of these two checks: the listener ends disabled only when both flags are
		// false, because the second check re-enables it whenever either flag is true.
		if (!musicCheck || !soundCheck) {
			GetComponent<AudioListener>().enabled = false;
		}
		if (musicCheck || soundCheck) {
				GetComponent<AudioListener> ().enabled = true;
		}

		// On Android the back button also reports as Escape, so pressing back on this menu closes
		// the app.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		
		addtimer -= Time.deltaTime;
		if (addtimer <= 0 && bol) {
			bol = false;
		}
		addtimer = 2;
	}

	void OnGUI () {
		// Per-axis scale: for example, a 1920x1080 screen gives rx 1.5 and ry 1.35, so the layout
		// stretches to fill the screen without keeping its aspect ratio.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		//--------------------------------------------------back-----------------------
		GUI.Box( imageBack, "" , imageBackS);
		// GetInt returns 0 for a key that was never saved, so a fresh install shows 0 coins and 0
		// dollars.
		GUI.Box (coin, PlayerPrefs .GetInt("coins").ToString(), coinS);
		GUI.Box (score, PlayerPrefs .GetInt("dollars").ToString(), scoreS);
		
		if (settingCheck) {
			
			GUI.Box (settingPanel, "", settingPanelS);
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 

			// The style shows the state, musicS while on and musicNotS while off; clicking either
			// flips the flag, which takes effect in the next Update.
			if (musicCheck ) {
				
				if (GUI.Button (music, "", musicS)) {
					
					musicCheck = !musicCheck;
				}
				
			} else  {
				
				if (GUI.Button (music, "", musicNotS)) {
					
					musicCheck = !musicCheck;
				}
			}


			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
			
			if (soundCheck ) {
				
				if (GUI.Button (soundOnOff, "", soundOnOffS)) {
					
					soundCheck = !soundCheck;
				}
				
			}else  {
				
				if (GUI.Button (soundOnOff, "", soundOnOfNotfS)) {
					
					soundCheck = !soundCheck;
				}
			}




			
		}
		
		if (GUI.Button (PlayButton, "", PlayButtonS)) {
			// Loads the scene by name, so a scene with exactly this name must be in the build
			// settings.
			Application.LoadLevel ("CarSelection");
		}
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		if (GUI.Button (MoreGame, "", MoreGameS)) {
			
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			
		}
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		if (GUI.Button (Sound, "", SoundS)) {
			
			// The Sound button only opens or closes the settings panel; the actual toggles live
			// inside it.
			settingCheck = !settingCheck;	
		}
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		if (GUI.Button (ads, "", adsS)) {
			
		}
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		if (GUI.Button (RateUs, "", RateUsS)) {
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dragracing");
			
		}
	}
}

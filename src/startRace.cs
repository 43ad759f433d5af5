/*
 * Runs the race scene's start countdown and its pause menu. Both cars' AI controllers start
 * disabled, and Update enables them once a five-second timer runs out, while OnGUI shows the last
 * four seconds as a number. The pause button sets Time.timeScale to 0, which also freezes the
 * countdown. It then shows a scaled pause menu with resume, restart and main-menu buttons, and an
 * ad is requested once per pause.
 */
using UnityEngine;

public class startRace : MonoBehaviour {


	public GameObject player, enemy;
	/// <summary>
	/// Lets the ad call fire only on the first OnGUI pass of each pause; every resume path sets it
	/// back to true.
	/// </summary>
	public bool bolcheck;

	public GUIStyle scoreS, raceStartCounterS, pauseMenuS, pauseMainMenu1S, pauseResumeS, pauseResume1S, pauseS, pauseRestartS, pauseMainMenuS , pauseRestart1S;

	public Rect score, raceStartCounter, pauseMenu, pauseMainMenu1, pauseResume1 , pauseRestart1,
		pauseResume, pause, pauseRestart, pauseMainMenu;
	
	public bool pauseCheck ;

	public float native_width = 1280;
	public float native_height = 800;

	/// <summary>
	/// Seconds until the cars are released; it decreases by Time.deltaTime, so it stops while the
	/// game is paused.
	/// </summary>
	public float timer;

	void Start () {
		bolcheck = true;
		// timeScale is global and persists across scene loads, so the race resets it in case it
		// was left at 0.
		Time.timeScale = 1 ;
		pauseCheck = false ;

		timer = 5;

		player.GetComponent<RCCAICarController>().enabled = false ;
		enemy.GetComponent<RCCAICarController>().enabled = false ;
	
	}


	void Update () {
		timer -= Time.deltaTime;

		// From here on both controllers are enabled again every frame; the timer keeps going
		// negative, which also hides the counter.
		if (timer <= 0) {


			player.GetComponent<RCCAICarController>().enabled = true ;
			enemy.GetComponent<RCCAICarController>().enabled = true ;

		}




	
	}


	void OnGUI () {
		float  rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 

		// Shows 4, 3, 2, 1: for example, a timer of 3.2 rounds up to 4, and nothing appears during
		// the first second while the timer is above 4.
		if (timer >0 && timer <= 4) {
			GUI.Box (raceStartCounter, Mathf.CeilToInt( timer).ToString(), raceStartCounterS);
		}

		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 

		// OnGUI still runs at timeScale 0, so this button keeps working as a pause/resume toggle
		// while paused.
		if (GUI.Button (pause, "", pauseS)) {

			if(!pauseCheck){
				
				pauseCheck = true ;
				Time.timeScale = 0 ;
				
			}else {
				
				bolcheck = true;
				Time.timeScale = 1 ;				
				pauseCheck = false ;				
				
			}
			
		}


		if (pauseCheck) {

			if(bolcheck){

				AdsManager.Instance.ShowUnityAdd ();
				bolcheck = false ;
			}

			GUI.Box (pauseMenu, "", pauseMenuS);
			GUI.Box (score, PlayerPrefs .GetInt("dollars").ToString(), scoreS);

			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
			
			// Both resume buttons do the same thing: restore time, close the menu and re-arm the
			// ad.
			if (GUI.Button (pauseResume, "", pauseResumeS)) {
				
				bolcheck = true;
				Time.timeScale = 1 ;				
				pauseCheck = false ;			
				
			}
			if (GUI.Button (pauseResume1, "", pauseResume1S)) {

				bolcheck = true;

				Time.timeScale = 1 ;				
				pauseCheck = false ;			
				
			}
			
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
			
			if (GUI.Button (pauseRestart, "", pauseRestartS)) {
				// Time is restored before loading because the reloaded scene would otherwise
				// inherit a timeScale of 0.
				Time.timeScale = 1 ;
				pauseCheck = false ;	
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (pauseRestart1, "", pauseRestart1S)) {
				Time.timeScale = 1 ;
				pauseCheck = false ;	
				Application.LoadLevel (Application.loadedLevel);
			}
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
			
			if (GUI.Button (pauseMainMenu, "", pauseMainMenuS)) {
				Time.timeScale = 1 ;
				pauseCheck = false ;	
				// Build index 0 is the first scene in the build list.
				Application.LoadLevel (0);
			}
			if (GUI.Button (pauseMainMenu1, "", pauseMainMenu1S)) {
				Time.timeScale = 1 ;
				pauseCheck = false ;	
				Application.LoadLevel (0);
			}

		}


	
	}
}

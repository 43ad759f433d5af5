/*
 * Runs the level-failed screen. While its own static flag is true, it disables both car
 * controllers and waits five seconds of repaints. It then freezes time, deducts 500 dollars once,
 * shows an ad, and draws a 1280x800-authored menu scaled to the screen. The menu has home, restart
 * and next-level buttons, and each restores the time scale before loading.
 */
using UnityEngine;

public class levelFailed : MonoBehaviour
{
	/// <summary>
	/// This static is separate from levelComplete's flag of the same name, and Start resets it on
	/// each scene load.
	/// </summary>
	public static bool isComplete;

	public static bool spawnButtonCheck = false;

	public GUIStyle pauseMenuS;
	public Rect pauseMenu, coins, scores;
	public GUIStyle pauseHomeS, coinsS, scoresS;
	public Rect pauseHome;
	public GUIStyle pauseRestartS;
	public Rect pauseRestart;
	public Rect pauseRestart1, pauseHome1;
	public GUIStyle pauseNextS;
	public GUIStyle pauseRestart1S,pauseHome1S;
	public Rect pauseNext;
	public bool bol = true,bol2,videoBol;
	public float timer;
	public float native_width = 1280f;
	public float native_height = 800f;

	void Start()
	{
		// Five seconds of repaint time must pass after the flag is raised before the menu appears.
		timer = 5f;
		bol = true;
		bol2=videoBol=true;
		spawnButtonCheck = false;
		isComplete = false;
	}
	
	void Update()
	{
		
	}
	
	void OnGUI ()
	{
		if(isComplete)
		{
			GameObject.Find("Vulcan").GetComponent<RCCCarControllerV2>().enabled = false;
			GameObject.Find("Bullet350").GetComponent<RCCCarControllerV2>().enabled = false;

			// OnGUI runs for several events a frame; the delay counts on the repaint alone.
			if(Event.current.type == EventType.Repaint) timer -= Time.deltaTime;

			if(timer <= 0f)
			{
				// With timeScale at zero, Time.deltaTime is zero too, so the expired timer stays
				// expired.
				Time.timeScale = 0f;
				if(bol)
				{
					// Nothing clamps the saved balance, so 300 dollars becomes -200.
					PlayerPrefs.SetInt("dollars", PlayerPrefs.GetInt("dollars") - 500);
					AdsManager.Instance.ShowHeyzappadd();
					bol = false;
				}
				// The integer screen size is divided by a float, so the ratio is fractional; a
				// 1024-wide screen gives 0.8.
				float r_width = Screen.width / native_width;
				float r_height = Screen.height / native_height; 
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				GUI.depth = 0;

				GUI.Box(pauseMenu, string.Empty, pauseMenuS);
				GUI.Box(coins, PlayerPrefs.GetInt("dollars").ToString(), coinsS);
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				GUI.depth = 0;

				if(GUI.Button(pauseHome, "", pauseHomeS))
				{
					Time.timeScale = 1f;
					isComplete = false;
					Application.LoadLevel(0);
				}
				if(GUI.Button(pauseHome1, "", pauseHome1S))
				{
					Time.timeScale = 1f;
					isComplete = false;
					Application.LoadLevel(0);
				}
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				GUI.depth = 0;
				if(GUI.Button(pauseRestart, "", pauseRestartS))
				{
					Time.timeScale = 1f;
					isComplete = false;

					// Reloading the current build index runs Start again, which resets the timer
					// and flags.
					Application.LoadLevel(Application.loadedLevel);
				}
				if(GUI.Button(pauseRestart1, "", pauseRestart1S))
				{
					Time.timeScale = 1f;
					isComplete = false;
					Application.LoadLevel(Application.loadedLevel);
				}
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				GUI.depth = 0;
				if(GUI.Button(pauseNext, "", pauseNextS))
				{
					Time.timeScale = 1f;
					isComplete = false;
					// Loads the next build index, with time scale restored first so the scene does
					// not start paused.
					Application.LoadLevel(Application.loadedLevel+1);
				}
			}

		}
	}
}

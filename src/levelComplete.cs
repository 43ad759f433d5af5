/*
 * Runs the level-complete screen. While the shared static flag is true, each OnGUI pass disables
 * the controllers on Vulcan and Bullet350 and counts down five seconds. It then freezes game time,
 * grants a one-time reward with an ad, and draws a menu laid out for 1280x800 and scaled to the
 * screen. Every button restores the time scale before it loads a scene.
 */
using UnityEngine;

public class levelComplete : MonoBehaviour
{
	/// <summary>
	/// Static, so any script can raise the screen; Start clears it so a reloaded scene begins
	/// without it.
	/// </summary>
	public static bool isComplete;

	public GUIStyle pauseMenuS;
	public Rect pauseMenu;
	public GUIStyle pauseHomeS;
	public Rect pauseHome;
	public GUIStyle pauseRestartS;
	public Rect pauseRestart;
	public Rect pauseHome1, pauseRestart1;
	public GUIStyle pauseNextS;
	public GUIStyle pauseHome1S;
	public GUIStyle pauseRestart1S;
	public Rect pauseNext;
	public GUIStyle poleS;
	public Rect pole;
	/// <summary>
	/// Stays true until the reward and ad are handed out, so they happen once per scene load.
	/// </summary>
	public bool bol;
	public float timer;
	/// <summary>
	/// The Rect fields are authored in this layout size, and OnGUI scales them to the real screen.
	/// </summary>
	public float native_width = 1280f;
	public float native_height = 800f;
	
	void Start()
	{
		timer = 5f;
		bol = true;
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
				// With timeScale at zero, Time.deltaTime is also zero, so the timer stays expired
				// and the menu keeps drawing.
				Time.timeScale = 0f;
				if(bol)
				{
					AdsManager.Instance.ShowUnityAdd();
					PlayerPrefs.SetInt("dollars", PlayerPrefs.GetInt("dollars") + 1000);
					bol = false;
				}
				// Screen.width is an int divided by a float, so a 1920x1200 screen gives 1.5 and
				// 1.5, and a Rect at x 100 draws at x 150.
				float r_width = Screen.width / native_width;
				float r_height = Screen.height / native_height; 
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				GUI.Box(pauseMenu, string.Empty, pauseMenuS);
				GUI.Box(pole, PlayerPrefs.GetInt("dollars").ToString(), poleS);
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				if(GUI.Button(pauseHome, "", pauseHomeS))
				{
					// Time scale survives a scene load, so it is reset first or the loaded scene
					// would start frozen.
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
				if(GUI.Button(pauseRestart, "", pauseRestartS))
				{
					Time.timeScale = 1f;
					isComplete = false;
					Application.LoadLevel(Application.loadedLevel);
				}
				if(GUI.Button(pauseRestart1, "", pauseRestart1S))
				{
					Time.timeScale = 1f;
					isComplete = false;
					Application.LoadLevel(Application.loadedLevel);
				}
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				if(GUI.Button(pauseNext, "", pauseNextS))
				{
					Time.timeScale = 1f;
					isComplete = false;
					Application.LoadLevel(Application.loadedLevel+1);
				}
				GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(r_width,r_height,1) );
				if(GUI.Button(pole, "", poleS))
				{
				}
			}
		}
	}
}

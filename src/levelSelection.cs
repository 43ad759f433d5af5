/*
 * Shows a level selection screen drawn with immediate-mode GUI scaled from a 1280x800 layout.
 * Three toggle buttons keep at most one of level1C, level2C and level3C true. The play button
 * loads the scene of the one chosen. Coin and dollar totals are read from PlayerPrefs on every
 * OnGUI call. Escape or the back button loads the CarSelection scene.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour {
    /// <summary>
    /// Each level button is drawn with its S style when unselected and its SS style when selected.
    /// </summary>
    public GUIStyle level2S;
    public GUIStyle level3SS;
    public GUIStyle level1SS;
    public GUIStyle level2SS;
    public Rect level2;
    public Rect coin;
    public Rect score;
    public GUIStyle level1S;
    public GUIStyle coinS;
    public GUIStyle scoreS;
    public Rect back;
    public GUIStyle backS;
    public Rect level1;
    public GUIStyle PlayButtonS;
    public GUIStyle level3S;
    public Rect PlayButton;
    public Rect level3;
    public GUIStyle imageBackS;
    public Rect imageBack;
    
    public bool bol;

    public float addtimer;
    
    
    public bool level1C;
    public bool level2C;
    public bool level3C;

    public float native_width= 1280;
    public float native_height= 800;
	// Use this for initialization
	void Start () {
      
        // Nothing is selected at start, so the play button does nothing until a level is picked.
        level1C = level2C = level3C = false;
        addtimer = 0.5f;
        bol = true;
	}
	
	// Update is called once per frame
	void Update () {
        // Escape leads to the same scene as the back button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("CarSelection");
        }

        // addtimer is set back to 2 at the end of every Update, so this check passes only when one
        // frame's deltaTime reaches the time left: 0.5 s on the first frame, 2 s after that. bol
        // then becomes false and is never set true again here.
        addtimer -= Time.deltaTime;
        if (addtimer <= 0)
        {
            if (bol == true)
            {
               
                bol = false;
            }

        }

        addtimer = 2f;
	}

    void OnGUI()
    {

        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        
        GUI.Box(imageBack, "", imageBackS);
        // coins and dollars are separate keys, and a missing key shows 0.
        GUI.Box(coin, PlayerPrefs.GetInt("coins").ToString(), coinS);
        GUI.Box(score, PlayerPrefs.GetInt("dollars").ToString(), scoreS);

        // At most one flag is true, so a press runs at most one Load call.
        if (GUI.Button(PlayButton,"",PlayButtonS))
        {
            if (level1C == true)
            {
                LevelManager.Load("level1");
            }

        if (level2C == true)
            {
                LevelManager.Load("level2");
            }

        if (level3C == true)
            {
                LevelManager.Load("level3");
            }
        }

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        // Pressing an unselected level selects it and clears the other two. Pressing the selected
        // one clears it and leaves no level selected.
        if (level1C == false)
        {
            if (GUI.Button(level1,"", level1S))
            {
                level1C = true;
                level2C = false;
                level3C = false;
            }
        }
        else if( level1C == true)
        {
            if (GUI.Button(level1, "", level1SS))
            {
                level1C = false;
            }
        }

        ///////////////////

        if(level2C == false)
        {
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            if (GUI.Button(level2, "", level2S))
            {
                level2C = true;
                level1C = false;
                level3C = false;
            }
        }
        else if(level2C == true)
        {

            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            if (GUI.Button(level2, "", level2SS))
            {
                level2C = false;
            }

        }

        ////////////////

        if (level3C == false)
        {
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            if (GUI.Button(level3, "", level3S))
            {
                level3C = true;
                level1C = false;
                level2C = false;
            }
        }
        else if (level3C == true)
        {
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            if (GUI.Button(level3, "", level3SS))
            {
                level3C = false;
            }
        }


        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
       
        // Reloads the car selection screen, the same as Escape in Update.
        if (GUI.Button(back, "", backS))
        {
            Application.LoadLevel("CarSelection");
        }
    }
}

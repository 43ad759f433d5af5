/*
 * Runs a car selection screen drawn with immediate-mode GUI scaled from a 1280x800 layout. The
 * left and right buttons step counter and slide this object along x to that car's entry in
 * position, one repaint at a time. Coins and unlock state are loaded from PlayerPrefs in Start,
 * and OnGUI reads them each call. An unlocked car shows a play button that saves the choice and
 * loads the next scene. A locked car shows its price instead. The color, tuning and affordable
 * unlock buttons set waitForUpdate, which draws the wait box.
 */
using UnityEngine;

/// <summary>
/// Car selection screen for five cars. Price, position and unlocked are parallel arrays indexed by
/// counter, which stays within 0 to 4.
/// </summary>
public class carselection : MonoBehaviour
{
   
    public bool level1C ;
    public bool level2C ;
    public bool level3C ;
    /// <summary>
    /// rightButton and leftButton mean a slide toward target is in progress; OnGUI clears each one
    /// once x reaches target.
    /// </summary>
    public bool rightButton;
    public bool leftButton;
    /// <summary>
    /// Read from the "dollars" key in Start, then only displayed and compared against price on this
    /// screen.
    /// </summary>
    public int coins;
    
    /// <summary>
    /// Reference resolution the Rect fields are laid out in; OnGUI scales by screen size over
    /// these, so a 1920x1200 screen gives 1.5 on both axes.
    /// </summary>
    public float native_width = 1280;
    public float native_height = 800;
    
    int[] unlocked;
    int[] price;
    public int counter;
    public Rect right;
    public Rect pricePanel;
    public Rect back;
    public Rect imageBack;
    public Rect color;
    public Rect ads;
    public Rect tuning;
    public Rect left;
    public Rect play;
    public Rect unlock;
    public Rect coinRect;
    public Rect priceRect;
    public Rect downbar;
    public Rect upbar;
    public Rect wait;

    public GUIStyle rightS;
    public GUIStyle pricePanelS;
    public GUIStyle backS;
    public GUIStyle tuningS;
    public GUIStyle colorS;
    public GUIStyle adsS;
    public GUIStyle imageBackS;
    public GUIStyle leftS;
    public GUIStyle playS;
    public GUIStyle unlockS;
    public GUIStyle coinRectS;
    public GUIStyle priceRectS;
    public GUIStyle downbarS;
    public GUIStyle upbarS;
    public GUIStyle waitS;

    float[] position;
    /// <summary>
    /// x positions of the five cars; Start copies x1 to x5 into position in that order.
    /// </summary>
    float x1 = 62f;
    float x2 = 86f;
    float x3 = 110f;
    float x4 = 135f;
    float x5 = 161f;
    
    /// <summary>
    /// Only decides whether the wait box is drawn; the left and right buttons clear it.
    /// </summary>
    public bool waitForUpdate;
    /// <summary>
    /// Keeps the current y and z when set, so each slide moves along x only.
    /// </summary>
    Vector3 target;

    void Start()
    {
        level1C = level2C = level3C = false;
        waitForUpdate = false;
        // With a time scale of 0, Time.deltaTime would be 0 and the slide toward target would stall.
        Time.timeScale = 1;
        // A missing key gives 0, so a first run starts with no coins.
        coins = PlayerPrefs.GetInt("dollars");
        
        rightButton = leftButton = false;

        // Index 0 is the car with price 0, which is always unlocked.
        counter = 0;

        unlocked = new int[5];
        position = new float[5];
        price = new int[5];

        price[0] = 0;
        price[1] = 1000000;
        price[2] = 2000000;
        price[3] = 3000000;
        price[4] = 4000000;
        
        position[0] = x1;
        position[1] = x2;
        position[2] = x3;
        position[3] = x4;
        position[4] = x5;
        
        // unlocked holds 1 for an unlocked car and 0 for a locked one. Car 0 is always set to 1.
        // Only a car never saved is written as locked, so unlocked cars stay unlocked.
        if (!PlayerPrefs.HasKey("car1")) PlayerPrefs.SetInt ("car1", 0);
        if (!PlayerPrefs.HasKey("car2")) PlayerPrefs.SetInt("car2", 0);
        if (!PlayerPrefs.HasKey("car3")) PlayerPrefs.SetInt("car3", 0);
        if (!PlayerPrefs.HasKey("car4")) PlayerPrefs.SetInt("car4", 0);
        
            unlocked [0] = 1;
       
        // These reads come after the defaults above, so a new player gets 0 for cars 1 to 4.
        unlocked [1] = PlayerPrefs.GetInt ("car1");
        unlocked [2] = PlayerPrefs.GetInt ("car2");
        unlocked [3] = PlayerPrefs.GetInt ("car3");
        unlocked [4] = PlayerPrefs.GetInt ("car4");
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnGUI()
    {
        // OnGUI runs for several events a frame; the slide moves on the repaint alone.
        if (rightButton == true && Event.current.type == EventType.Repaint)
        {
            // MoveTowards steps at most 30 units per second (0.5 units in a 60 fps frame) and
            // lands exactly on target, so the exact x test below does end the slide; the 24 units
            // from x1 to x2 take about 0.8 s.
            transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 30f);
            if (transform.position.x == target.x)
            {
                rightButton = false;
            }

        }

        // Both flags share target, so the most recent arrow press decides where the object goes.
        if (leftButton == true && Event.current.type == EventType.Repaint)
        {
            transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 30f);
            if (transform.position.x == target.x)
            {
                leftButton = false;
            }
        }
        // rx and ry are applied separately, so the layout stretches to the screen rather than
        // keeping its aspect ratio.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        if (waitForUpdate == true)
        {

            // Drawn before the other boxes and buttons, so they are drawn over it.
            GUI.Box(wait, "", waitS);
        }

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        
      
        GUI.Box(imageBack, "", imageBackS);
        // Shows the value loaded in Start; it is not read again while this screen is open.
        GUI.Box(coinRect, coins.ToString(), coinRectS);
        
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        if (GUI.Button(right, "", rightS)) 
        {
            
                waitForUpdate = false;
                // The clamp keeps counter a valid index; pressing right on the last car targets
                // its own position, so the slide ends on the next repaint.
                counter++;
                if (counter > 4)
                {
                    counter = 4;
                }
                target = new Vector3(position[counter], transform.position.y, transform.position.z);
                rightButton = true;
            
            
      
        }
        
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        if (GUI.Button(left, "", leftS))
        {
           
           waitForUpdate = false;
                // Same as the right button, clamped at 0 for the first car.
                counter--;
                if (counter < 0)
                {
                    counter = 0;
                }
                target = new Vector3(position[counter], transform.position.y, transform.position.z);
            
                leftButton = true;
        
        
                
        }

        if (GUI.Button(color, "", colorS))
        {
            waitForUpdate = true;
          
         
        }
              
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        if (GUI.Button(back, "", backS))
        {
            LevelManager.Load("MainMenu");
        }

        if (GUI.Button(tuning, "", tuningS))
        {
            waitForUpdate = true;
           
        }

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        if (GUI.Button(ads, "", adsS))
        {
            
        }
       
        // A saved value other than 0 or 1 shows neither the play button nor the price.
        if (unlocked[counter] == 1)
        {
            
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            if (GUI.Button(play, "", playS))
            {
                // The index is saved under "carusing" before loading the scene after this one in
                // build order.
                PlayerPrefs.SetInt("carusing", counter);
                LevelManager.Load(Application.loadedLevel + 1);
            }


        }

        else if (unlocked[counter] == 0 )
       {
            
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            GUI.Box(pricePanel, "", pricePanelS);
            // For counter 2 this reads "Price: 2000000 dollars".
            GUI.Box(priceRect, "Price: "+price[counter].ToString()+" dollars", priceRectS);
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
            if (GUI.Button(unlock, "", unlockS))
            {
               
               
                    // Having enough coins only shows the wait box; coins and unlocked are not
                    // changed here.
                    if (coins >= price[counter])
                    {
                        waitForUpdate = true;

                    }
                

            }
        }

        }
   }

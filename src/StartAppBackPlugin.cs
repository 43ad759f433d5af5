/*
 * Loads an ad at start, and on Escape quits unless the ad wrapper's back-press call returns true.
 */
using UnityEngine;

using StartApp;

public class StartAppBackPlugin : MonoBehaviour
{

	void Start ()
	{
		StartAppWrapper.loadAd ();
	}
	
	void Update ()
	{

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(StartAppWrapper.onBackPressed(gameObject.name) == false)
			{
				exit();
			}
		}
	}

	void exit()
	{
		Application.Quit();
	}
}

// Stands in for the StartApp ad SDK: it reports through Debug.Log what it would do; no ad network
// is reached.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool adShowing;

		public static void loadAd()
		{
			Debug.Log("StartApp ad loaded");
		}

		public static void showAd()
		{
			adShowing = true;
			Debug.Log("StartApp ad shown");
		}

		/// <summary>Closes the ad and returns true while a StartApp ad is showing; false otherwise.</summary>
		public static bool onBackPressed(string gameObjectName)
		{
			if (!adShowing)
			{
				return false;
			}
			adShowing = false;
			Debug.Log("StartApp ad closed");
			return true;
		}
	}
}

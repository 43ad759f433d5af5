// Stands in for the Heyzap ad SDK: it reports through Debug.Log what it would do; no ad network is
// reached.
using UnityEngine;

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static void Show()
		{
			Debug.Log("Heyzap ad shown");
		}
	}
}

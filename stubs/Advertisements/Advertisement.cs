// Stands in for the Unity Ads SDK: it reports through Debug.Log what it would do; no ad network is
// reached.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Debug.Log("Unity ad shown");
		}
	}
}

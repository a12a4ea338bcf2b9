// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not here: no ad is fetched,
// an ad is ready once initialised, and showing one logs its placement.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized;

		public static void Initialize(string gameId) {
			isInitialized = true;
			Debug.Log("Ads initialised with game id " + gameId);
		}

		public static bool IsReady() {
			return isInitialized;
		}

		public static void Show(string placementId) {
			Debug.Log("Ad shown: " + placementId);
		}
	}
}

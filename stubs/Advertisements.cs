// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is ready once initialised unless its placement is loading; a shown ad is logged.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized;

		public static void Initialize(string gameId) {
			isInitialized = true;
			Debug.Log("Ads initialised with game id " + gameId);
		}

		public static string loading;

		public static bool IsReady(string placementId = "video") {
			return isInitialized && placementId != loading;
		}

		public static void Show(string placementId) {
			Debug.Log("Ad shown: " + placementId);
		}
	}
}

/*
 * Static wrappers over Unity Advertisements. initAds starts the SDK once with a platform-specific
 * id. showAds decides from Config's persisted play counter and ads flag whether to play an
 * interstitial video. The rewarded variant plays only when its placement is ready.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Interval used by showAds; a value of zero would make its modulo throw.
    /// </summary>
    public static int eachTimeToShow = 2;

    public static void initAds()
    {
        if (!Advertisement.isInitialized)
        {
            //init advertisement
            if (Config.isAndroid())
            {
                Advertisement.Initialize("YOUR_ANDROID_GAME_ID");
            }
            else if (Config.isIOS())
            {
                Advertisement.Initialize("YOUR_IOS_GAME_ID");
            }
            else
                Advertisement.Initialize("YOUR_ANDROID_GAME_ID");
        }
    }

    public static int getAdsNumber()
    {
        return PlayerPrefs.GetInt("num_of_ads_show", 0);
    }

    public static void addNumberAds()
    {
        int n = getAdsNumber();
        ++n;
        PlayerPrefs.SetInt("num_of_ads_show", n);
    }

    public static void showAds()
    {
        int noOfPlay = Config.getNumOfPlay();
        // Worked example with interval 2: NoOfPlay 7 becomes 6, which is at least 5 and even, so a
        // video shows; NoOfPlay 8 becomes 7, which is odd, so nothing shows.
        noOfPlay--;
        if (!Config.isShowingAds())
            return;
        if (noOfPlay < 5) return;
        if (noOfPlay % eachTimeToShow == 0)
        {
            if (Config.isShowingAds())
                showVideoAds();
        }
    }

    public static void showVideoAds()
    {
        if (isVideoReady())
        {
            Advertisement.Show("video");
        }
    }

    public static void showRewardVideoAds()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo");
        }
    }

    public static bool isVideoReady()
    {
        return Advertisement.IsReady();
    }

}

/*
 * Static game settings and persisted player state. It holds fixed store and social link strings,
 * plus typed getters and setters over PlayerPrefs keys for coins, levels, best run, VIP, coin
 * multiplier, ads flag, tutorials and a play counter. Scene changes go through SceneManager.
 * loadLevel records currentLevel before loading the Game scene. showInfoBox routes a message to
 * whichever canvas handler instance currently exists.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class Config {

	public static string rateiOSURL = "itms-apps://itunes.apple.com/app/idYOUR_IOS_APP_ID";
	public static string rateAndroidURL = "market://details?id=com.example.shadowgame";
	public static string rateWebURL = "http://gamestudio.example/shadow-of-dragon-fighters-saiyan/";
	public static string facebookShareURL   = "https://www.facebook.com/sharer/sharer.php?u=http://gamestudio.example/shadow-of-dragon-fighters-saiyan/";
	public static string twitterShareURL   = "https://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.example.shadowgame";

	public static string facebookPageURL = "https://www.facebook.com/examplegamepage";
	public static string twitterURL   = "https://twitter.com/examplegamestudio";
	public static string facebookGroupURL   = "https://www.facebook.com/groups/000000000000000/";
	public static string googlePlusURL   = "https://plus.google.com/+ExampleGameStudio/posts";
	public static string googlePlusShareURL   = "https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.shadowgame";

    public static int getCoinMultiple()
    {
        // Defaults to 1 when the key has never been written.
        return PlayerPrefs.GetInt("multi_coin_x", 1);
    }

    public static void setCoinMultiple(int x = 1)
    {
        PlayerPrefs.SetInt("multi_coin_x", x);
    }

    public static int getVIP()
    {
        return PlayerPrefs.GetInt("player_vip", 0);
    }

    public static void setVIP(int v = 0)
    {
        PlayerPrefs.SetInt("player_vip", v);
    }
    
    public static void loadScene(string levelString)
    {
        SceneManager.LoadScene(levelString);
    }

    public static int maxLevel
    {
        get
        {
            return PlayerPrefs.GetInt("max_level", 0);
        }
        set
        {
            // The setter only ever raises the stored value: with 3 stored, assigning 2 is ignored
            // and assigning 5 stores 5.
            int v = PlayerPrefs.GetInt("max_level", 0);
            if (value>v)
            PlayerPrefs.SetInt("max_level", value);
        }
        
    }

    public static void loadLevel(int levelVal = 0)
    {
        // Persisted before the scene change so the value is still readable after the Game scene
        // loads.
        currentLevel = levelVal;
        SceneManager.LoadScene("Game");
    }

    public static int currentLevel
    {
        get
        {
            return PlayerPrefs.GetInt("current_level", 0);
        }
        set
        {
             PlayerPrefs.SetInt("current_level", value);
        }
    }

    public static int getTotalCoin()
    {
        // A player with no saved total starts with 200 coins.
        return PlayerPrefs.GetInt("total_coin", 200);
    }

    public static void setTotalCoin(int val)
    {
        PlayerPrefs.SetInt("total_coin", val);
    }

    /// <summary>
    /// There is no lower bound here, so a negative val can push the total below zero, unlike
    /// removeCoin.
    /// </summary>
    public static void addCoin(int val)
    {
        int c = getTotalCoin();
        c = c + val;
        setTotalCoin(c);
    }

    /// <summary>
    /// With 150 coins, removing 200 returns false and leaves the total unchanged; removing 150
    /// leaves 0 and returns true.
    /// </summary>
    public static bool removeCoin(int val)
    {
        bool isEnoughCoin = false;
        int c = getTotalCoin();
        if (c >= val)
        {
            c = c - val;
            setTotalCoin(c);
            isEnoughCoin = true;
        }
        return isEnoughCoin;
    }

    /// <summary>
    /// Only a strictly greater run is saved; an equal run returns false.
    /// </summary>
    public static bool setBestRun(int runNum)
    {
        int bestRun = getBestRun();
        bool isBestNow = false;
        if (runNum > bestRun)
        {
            PlayerPrefs.SetInt("best_run", runNum);
            isBestNow = true;
        }
        return isBestNow;
    }

    public static int getBestRun()
    {
        return PlayerPrefs.GetInt("best_run", 0);
    }

    public static int getIsUsedStarterGiftCode()
    {
        return PlayerPrefs.GetInt("is_used_starter", 0);
    }

    public static void setIsUsedStarterGiftCode()
    {
        PlayerPrefs.SetInt("is_used_starter", 1);
    }

    /// <summary>
    /// The title canvas takes priority; if neither handler instance exists, the message is silently
    /// dropped.
    /// </summary>
    public static void showInfoBox(string s)
    {
        if (TitleCanvasHandler.instance != null)
        {
            TitleCanvasHandler.instance.showInfoBox(s);
        }
        else if(GameCanvasHandler.instance!=null)
        {
            GameCanvasHandler.instance.showInfoBox(s);
        }
        else
        {

        }
    }

    public static bool isShowingAds()
    {
        // Ads are on by default, and only an explicit 0, as written by setNoAds, turns them off.
        int showAds = PlayerPrefs.GetInt("is_showing_ads", 1);
        if (showAds == 0)
            return false;
        return true;
    }

    public static void setNoAds()
    {
        PlayerPrefs.SetInt("is_showing_ads", 0);
    }

    /// <summary>
    /// This flag is held in memory only and resets every launch, unlike isTransformTutorial, which
    /// is saved in PlayerPrefs.
    /// </summary>
    public static bool isTutorial = false;
    public static bool isTransformTutorial
    {
        get
        {
            // Only a stored 1 counts as true; any other value reads as false.
            if (PlayerPrefs.GetInt("is_transform_tutorial", 0) == 1)
                return true;
            else
                return false;
        }
        set
        {
            if (value)
            {
                PlayerPrefs.SetInt("is_transform_tutorial", 1);
            }
            else
            {
                PlayerPrefs.SetInt("is_transform_tutorial", 0);
            }
        }
    }

    public static int maxTransformSupported = 13;


    public static bool isConnectedInternet()
    {
        // This reports only whether a network route exists, not whether any server actually
        // answers.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {

            return false;
        }
        else
        {
            return true;
        }


    }

    public static bool isIOS()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public static bool isAndroid()
    {
        return Application.platform == RuntimePlatform.Android;
    }

    public static int getNumOfPlay()
    {
        // This counter is read by AdsManager.showAds, which subtracts one before testing it.
        return PlayerPrefs.GetInt("NoOfPlay", 0);
    }

    public static void increaseNoOfPlay()
    {
        int n = getNumOfPlay();
        ++n;
        PlayerPrefs.SetInt("NoOfPlay", n);
    }

    public static bool isPlayedTutorial()
    {
        // Any nonzero stored value counts as played.
        int tutNum = PlayerPrefs.GetInt("played_tutorial", 0);
        if (tutNum == 0)
            return false;
        else
            return true;
    }

    public static void setPlayedTutorial()
    {
        PlayerPrefs.SetInt("played_tutorial", 1);
    }
}

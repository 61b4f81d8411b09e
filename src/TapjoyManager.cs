using UnityEngine;

/// <summary>
/// Singleton wrapper over the Java Tapjoy handler. Requests return at once. Their results arrive
/// only by polling DidResponseReceived and DidRequestFailed with one of the kRequest constants.
/// </summary>
public class TapjoyManager {

    private TapjoyManager() {}

    /// <summary>
    /// Distinct powers of two, but the poll methods match a single value only. A combined value
    /// such as 3 hits no case and reads as neither failed nor received.
    /// </summary>
    public const int kRequestFeaturedApp    = 1;
    public const int kRequestDisplayAd      = 2;
    public const int kRequestGetPoints      = 4;
    public const int kRequestSpendPoints    = 8;
    public const int kRequestAwardPoints    = 16;

    private AndroidJavaObject tapjoyConnectObject;
    private bool platformIsAndroid;
    private bool canShowFeaturedApp;
    private bool canDisplayAd;
    private int totalTapPoints;

    private static TapjoyManager _instance = null;

    public static TapjoyManager GetInstance()
    {
        if(_instance == null)
        {
            _instance = new TapjoyManager();
            // The instance is stored before Init runs. If Init throws, later calls get an instance
            // with platformIsAndroid false, and every method quietly does nothing.
            _instance.Init();
        }
        return _instance;
    }

    protected void Init()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            // Attaches the calling thread to the JVM before the Java calls below.
            AndroidJNI.AttachCurrentThread();

            AndroidJavaClass inv = new AndroidJavaClass("com.galbelor.plugins.Invoker");
            AndroidJavaObject invObj = inv.CallStatic<AndroidJavaObject>("getInvoker");
            tapjoyConnectObject = invObj.Call<AndroidJavaObject>("getTapjoyConnectHandler");
            // Set last, so the flag is true only once the handler object was obtained.
            platformIsAndroid = true;
        }
    }

    /// <summary>
    /// Deducts the given amount from the user's TapPoints balance.
    /// </summary>
    public bool RequestSpendTapPoints (int amount)
    {
        if(platformIsAndroid == false)  return false;

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        // A true result means only that the request was sent. The cached total changes only when
        // DidResponseReceived later sees the spend response.
        tapjoyConnectObject.Call("spendTapPoints", new object[] { amount });
        return true;
    }

    /// <summary>
    /// Adds the given amount to the user's TapPoints balance.
    /// </summary>
    public bool RequestAwardTapPoints(int amount)
    {
        if(platformIsAndroid == false)  return false;

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        tapjoyConnectObject.Call("awardTapPoints", new object[] { amount });
        return true;
    }

    /// <summary>
    /// Retrieves the total number of points earned by the user.
    /// </summary>
    public bool RequestGetTapPoints()
    {
        if(platformIsAndroid == false)  return false;

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        tapjoyConnectObject.Call("getTapPoints");
        return true;
    }

    /// <summary>
    /// Requests a display ad for the current user.
    /// </summary>
    public bool RequestDisplayAd()
    {
        if(platformIsAndroid == false)  return false;

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        tapjoyConnectObject.Call("getDisplayAd");
        return true;
    }

    /// <summary>
    /// Requests a featured app ad.
    /// </summary>
    public bool RequestGetFeaturedApp()
    {
        if(platformIsAndroid == false)  return false;

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        tapjoyConnectObject.Call("getFeaturedApp");

        return true;
    }

    /// <summary>
    /// Sets the featured app display count so that the ad will not be shown after each launch
    /// Offers Developers control over the display of the fullscreen offer.
    /// Only passing in 1 means that a given feature app will only be shown once per session.
    /// </summary>
    public void SetFeaturedAppDisplayCount(int count)
    {
        if(platformIsAndroid == false)  return;
        tapjoyConnectObject.Call("setFeaturedAppDisplayCount", new object [] { count });
    }

    /// <summary>
    /// Shows a featured app full screen ad.
    /// </summary>
    public bool ShowFeaturedAppFullScreen()
    {
        if(platformIsAndroid == false)  return false;

        // Stays false until DidResponseReceived(kRequestFeaturedApp) has reported data. Nothing in
        // this class sets it back to false, so one received response allows repeated shows.
        if(canShowFeaturedApp)
        {
            tapjoyConnectObject.Call("showFeaturedAppFullScreenAd");
            return true;
        }

        return false;
    }

    public bool ShowBannerAd(int posX, int posY, int wid, int hei)
    {
        if(platformIsAndroid == false)  return false;

        // Set only by DidResponseReceived(kRequestDisplayAd). There is no reachability check here,
        // unlike the request methods.
        if(canDisplayAd)
        {
            //The position of the origin of the ad relative to its top left corner.
            tapjoyConnectObject.Call("setBannerAdPosition", new object[] { posX, posY });
            //Sets the desired width and height for the ad.
            tapjoyConnectObject.Call("setBannerAdDesiredSize", new object[] { wid, hei });
            tapjoyConnectObject.Call("showBannerAd");

            return true;
        }

        return false;
    }

    public bool ShowBannerAd(int posX, int posY, int wid)
    {
        if(platformIsAndroid == false)  return false;

        if(canDisplayAd)
        {
            //The position of the origin of the ad relative to its top left corner.
            tapjoyConnectObject.Call("setBannerAdPosition", new object[] { posX, posY });
            //Sets the desired width for the ad.
            tapjoyConnectObject.Call("setBannerAdDesiredSize", new object[] { wid });
            tapjoyConnectObject.Call("showBannerAd");

            return true;
        }

        return false;
    }

    /// <summary>
    /// Removes the banner or tall banner ad. Note: once the BannerAd is removed it can not be shown again.
    /// To be used when destroying a ad View, after moving from a screen or after an application pauses
    /// </summary>
    public void RemoveBannerAd()
    {
        if(platformIsAndroid == false)  return;
        tapjoyConnectObject.Call("removeBannerAd");
    }

    public void HideBannerAd()
    {
        if(platformIsAndroid == false)  return;
        tapjoyConnectObject.Call("hideBannerAd");
    }

    /// <summary>
    /// Show offers.
    /// </summary>
    public bool ShowOffers()
    {
        if(platformIsAndroid == false)  return false;

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        tapjoyConnectObject.Call("showOffers");

        return true;
    }

    /// <summary>
    /// Returns the locally cached TapPoints total.
    /// It is updated when DidResponseReceived() reports a points response.
    /// </summary>
    public int GetTotalTapPoints()
    {
        // Holds 0 until a get, spend or award response has been polled, and 0 on every platform
        // but Android.
        return totalTapPoints;
    }

    /// <summary>
    /// Return the Tapjoy version used by this Unity SDK.
    /// </summary>
    public string GetTapjoyVersion()
    {
        if(platformIsAndroid == false)  return string.Empty;
        return tapjoyConnectObject.Call<string>("getTapjoyVersion");
    }

    /// <summary>
    /// Toggle whether Tapjoy SDK information is logged to the debugger.
    /// </summary>
    public void EnableLogging(bool enable)
    {
        if(platformIsAndroid == false)  return;

        AndroidJavaClass j = new AndroidJavaClass("com.tapjoy.TapjoyLog");
        j.CallStatic("enableLogging", new object[] { enable });
    }

    /// <summary>
    /// Polling from library to check if request success or not.
    /// </summary>
    public bool DidRequestFailed (int request)
    {
        // Reports failure off Android, so a loop that waits for either a response or a failure
        // still ends.
        if(platformIsAndroid == false)  return true;

        bool ret = false;

        // Unknown request codes fall through and return false.
        switch(request)
        {
            case kRequestFeaturedApp:
            ret = tapjoyConnectObject.Call<bool>("didFailedFeaturedAppData");
            break;

            case kRequestDisplayAd:
            ret = tapjoyConnectObject.Call<bool>("didFailedDisplayAdData");
            break;

            case kRequestGetPoints:
            ret = tapjoyConnectObject.Call<bool>("didFailedGetTapPointsData");
            break;

            case kRequestSpendPoints:
            ret = tapjoyConnectObject.Call<bool>("didFailedSpendTapPointsData");
            break;

            case kRequestAwardPoints:
            ret = tapjoyConnectObject.Call<bool>("didFailedAwardTapPointsData");
            break;
        }

        return ret;
    }

    /// <summary>
    /// Polling from library to check if there's any response from Tapjoy server.
    /// </summary>
    public bool DidResponseReceived (int request)
    {
        // Reports nothing off Android. Callers should also check DidRequestFailed, or a polling
        // loop never ends.
        if(platformIsAndroid == false)  return false;

        bool ret = false;

        switch(request)
        {
            case kRequestFeaturedApp:
            ret = tapjoyConnectObject.Call<bool>("didReceiveFeaturedAppData");
            if(ret)
            {
                canShowFeaturedApp = true;
            }
            break;
            
            case kRequestDisplayAd:
            ret = tapjoyConnectObject.Call<bool>("didReceiveDisplayAdData");
            if(ret)
            {
                canDisplayAd = true;
            }
            break;
            
            case kRequestGetPoints:
            ret = tapjoyConnectObject.Call<bool>("didReceiveGetTapPointsData");
            if(ret)
            {
                // Spend, award and get all refresh the same cached total from the handler.
                totalTapPoints = tapjoyConnectObject.Call<int>("getTapPointsTotal");
            }
            break;
            
            case kRequestSpendPoints:
            ret = tapjoyConnectObject.Call<bool>("didReceiveSpendTapPointsData");
            if(ret)
            {
                totalTapPoints = tapjoyConnectObject.Call<int>("getTapPointsTotal");
            }
            break;
            
            case kRequestAwardPoints:
            ret = tapjoyConnectObject.Call<bool>("didReceiveAwardTapPointsData");
            if(ret)
            {
                totalTapPoints = tapjoyConnectObject.Call<int>("getTapPointsTotal");
            }
            break;
        }

        return ret;
    }
}

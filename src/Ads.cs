/*
 * Initializes Unity Ads in Awake and shows an ad only when its placement is ready. Two of the show
 * calls name a placement and send the show result to a shared callback.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
    private string gameID = "YOUR_UNITY_ADS_GAME_ID";

    void Awake()
    {
        gameID = "YOUR_UNITY_ADS_GAME_ID";
        // Ad_Plat overwrites the ID assigned just above, so Initialize receives the Ad_Plat value.
        Ad_Plat();
        // The second argument turns on test mode.
        Advertisement.Initialize(gameID, true);
    }

    private void Ad_Plat()
    {
          gameID = "YOUR_UNITY_ADS_PLATFORM_GAME_ID";
    }

    public void DoAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    public void DoAdsTypeOne()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", options);
        }
    }

    public void DoAdsTypeTwo()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", options);
        }
    }
    /// <summary>
    /// Receives the outcome of shows started by DoAdsTypeOne or DoAdsTypeTwo.
    /// </summary>
    void AdCallbackhandler(ShowResult result)
    {
        switch(result)
        {
            case ShowResult.Finished:

                break;
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:

                break;
        }
    }
}

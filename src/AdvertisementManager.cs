/*
 * Plays a rewarded video ad through Unity Ads and passes each show result, with this manager, to
 * whoever subscribed to ShowResults_Action. InitializeAdvertisement starts the SDK only once, then
 * requests the ad at once.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdvertisementManager
{
    string gameId = "YOUR_UNITY_ADS_GAME_ID";

    public Action<ShowResult, AdvertisementManager> ShowResults_Action;

    public void InitializeAdvertisement()
    {
        // Initialize
        if (Advertisement.isInitialized == false)
        {
            Advertisement.Initialize(gameId);

        }

        ShowUnityADS();
    }

    public void ShowUnityADS()
    {
        var options = new ShowOptions
        {
            resultCallback = HandleShowResult
        };
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        // With no subscriber the result is dropped.
        if (ShowResults_Action != null)
            ShowResults_Action(result, this);
    }
}

/*
 * Update shows a rewarded ad once isBuyingTheWing is set, clearing the flag first so that the ad
 * shows once; only a Finished result sets hasBoughtTheWing and saves.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsButton : MonoBehaviour
{

    public static bool isBuyingTheWing = false;

    void Update()
    {
        if (isBuyingTheWing)
        {
            isBuyingTheWing = false;
            Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
        }
    }

    void HandleShowResult(ShowResult result)
    {
        Debug.Log("Ad " + result);

        if (result == ShowResult.Finished)
        {
            BuyVehicle.hasBoughtTheWing = 1;
            SaveInfo.SaveAll();
        }
    }

}

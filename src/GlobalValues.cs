/*
 * Holds app-wide statics: two ad-removal flags kept in PlayerPrefs under different keys, store and
 * social link strings built from the app identifier, and platform and ad toggles.
 */
using UnityEngine;

public class GlobalValues : MonoBehaviour
{

    public static int RemoveAds
    {
        get
        {
            // When the key is absent, the default follows isAdsOn: 0 while ads are on, 1
            // otherwise.
            return PlayerPrefs.GetInt("RemoveAds", isAdsOn ? 0 : 1);
        }
        set
        {
            PlayerPrefs.SetInt("RemoveAds", value);
            PlayerPrefs.Save();
        }
    }

    public static int removeAdsi
    {
        get
        {
            return PlayerPrefs.GetInt("rmvads");
        }
        set
        {

            // Unlike RemoveAds, this setter does not call PlayerPrefs.Save.
            PlayerPrefs.SetInt("rmvads", value);
        }
    }
    public static string AmazonRateUs = "amzn://apps/android?p=" + Application.identifier;
    public static string amazonMoreApps = "amzn://apps/android?p=" + Application.identifier + "&showAll=1";
    public static string GoogleRateUs = "https://play.google.com/store/apps/details?id=" + Application.identifier;
    public static string FacebookWeb = "https://www.facebook.com/SamplePage/";
    public static string FacebookApp = "fb://page/000000000000000";
    public static bool isAmazon = false;
    public static bool isAdsOn = true;
    public static string currentLvlId;
}

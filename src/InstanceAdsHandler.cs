using UnityEngine;

public class InstanceAdsHandler : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Ads_Script.current must be set before this is called, unless rmvads is 1.
    /// </summary>
    public void showInterstitial()
    {
        if (GlobalValues.removeAdsi != 1)
        {
            Ads_Script.current.ShowFullScreenAd();
        }
    }
}

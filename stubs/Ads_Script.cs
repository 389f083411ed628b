// Stand-in for the ad service: it shows no ad, it writes a line where one would be shown.
using UnityEngine;

public class Ads_Script : MonoBehaviour
{
    public static Ads_Script current;

    void Awake()
    {
        current = this;
    }

    public void ShowFullScreenAd()
    {
        Debug.Log("Full-screen ad shown");
    }
}

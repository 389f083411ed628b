using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shared static mission state. Cash, fuel and remaining time are stored in PlayerPrefs.
/// </summary>
public class GameController : MonoBehaviour
{
    //class is for storing various stuff like cash, fuel, time etc

    //these variables are used for giving random destination to player
    //click on GameObject to see how randomness is working
    public static int startingStreet;
    public static int streetNum;
    public static int destinationStreet;
    public static int destinationStreetNum;
    public static bool assignBusPoint;
    public static bool assignDestinationPoint;

    //these variables will be used by TimeController class
    public static bool turnPointController;
    public static bool timeStopper;
    public static int endingStreet;
    public static Transform myBusTransform;
    public static bool calculateTime;
    public static bool targetAchieved;

    public static bool missionCheck;

    //music check
    public static bool playingMusic;

    public static int missionCounter;
    //these properties will be used as an ultimate source for values of our variables
    public static int cashInfo
    {
        get
        {
            return PlayerPrefs.GetInt("cash");
        }
        set
        {
            PlayerPrefs.SetInt("cash", value);
        }
    }

    /// <summary>
    /// Range 0 to 1. Purchases and consumption assume this scale.
    /// </summary>
    public static float fuelInfo
    {
        get
        {
            return PlayerPrefs.GetFloat("fuel");
        }
        set
        {
            PlayerPrefs.SetFloat("fuel", value);
        }
    }

    public static float timeInfo
    {
        get
        {
            return PlayerPrefs.GetFloat("remainingTime");
        }

        set
        {
            PlayerPrefs.SetFloat("remainingTime", value);
        }
    }

    //Reset is invoke when player start a new mission
    public static void Reset()
    {
        startingStreet = 0;
        streetNum = 0;
        destinationStreet = 0;
        destinationStreetNum = 0;

        assignBusPoint = false;
        assignDestinationPoint = false;
        turnPointController = false;
        endingStreet = 0;
        calculateTime = false;
        targetAchieved = false;
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Burns fuel as distance builds up and shows the fuel-out panel once fuel reaches zero.
/// </summary>
public class FuelController : MonoBehaviour {

    public GameObject[] fuelSlider;

    public DistanceCalculator[] myDistanceCalculator;

    public GameObject fuelOutPanal;

    bool runOnce;
    int[] myFuelBurns;
	// Use this for initialization
	void Start () {
        fuelSlider = GameObject.FindGameObjectsWithTag("Fuel Slider");

        myDistanceCalculator = FindObjectsOfType<DistanceCalculator>();
        myFuelBurns = new int[myDistanceCalculator.Length];
        // Uses the "firstTime" key, separate from BusTransformHandler's "FirstPlay", to start with
        // a full tank.
        if (PlayerPrefs.GetInt("firstTime") == 0)
        {
            GameController.fuelInfo = 1f;
            PlayerPrefs.SetInt("firstTime", 1);
        }

    }
	
	// Update is called once per frame
	void Update () {
        FuelCheck();

        // This only ever shows the panel. Hiding it is left to other handlers.
        if (GameController.fuelInfo <= 0)
        {
            fuelOutPanal.SetActive(true);
        }

        for (int i=0; i<myDistanceCalculator.Length; i++)
        {

            // Fires once for each count ending in 1, e.g. 11 or 21, that the count reaches or jumps
            // past. The increment moves the count on by one, as each burn always has.
            if (myDistanceCalculator[i].distanceCovered > myFuelBurns[i] * 10)
            {
                myFuelBurns[i]++;
                runOnce = true;
                myDistanceCalculator[i].distanceCovered++;
                if(runOnce)
                    FuelConsumed();
            }
        }

    }

    /// <summary>
    /// Each loop pass subtracts 0.001, so fuel used per trigger equals the number of tagged
    /// sliders.
    /// </summary>
    void FuelConsumed ()
    {
        for (int i = 0; i < fuelSlider.Length; i ++)
        {

            fuelSlider[i].GetComponent<Slider>().value = GameController.fuelInfo;
            GameController.fuelInfo -= 0.001f;
            runOnce = false;
        }
    }

    void FuelCheck()
    {
        for (int i = 0; i < fuelSlider.Length; i++)
        {
            fuelSlider[i].GetComponent<Slider>().value = GameController.fuelInfo;
        }
    }

}

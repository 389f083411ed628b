/*
 * Sells fuel for cash. Each of the four budget levels checks funds and a fuel ceiling, then adds
 * fuel and takes a fixed price, or briefly shows a tank-full message. Update copies
 * GameController.fuelInfo onto every slider tagged Fuel Slider each frame, and fuelFillAd refills
 * the tank and closes the empty-tank panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuelFilling : MonoBehaviour {

    public GameObject[] fuelSliders;

    public GameObject tankFullText;

    public GameObject fuelEmptyPanal;
    
    /// <summary>
    /// Fuel added per budget unit, so budgets 1, 2 and 3 add 0.25, 0.5 and 0.75 of a full tank.
    /// </summary>
    float fuelCost = 0.25f;
    // Use this for initialization
    void Start () {
        fuelSliders = GameObject.FindGameObjectsWithTag("Fuel Slider");

    }
	
	// Update is called once per frame
	void Update () {
        foreach (GameObject fuelObj in fuelSliders)
        {
            fuelObj.GetComponent<Slider>().value = GameController.fuelInfo;
        }

	}

    public void FillFuelTank(float budget)
    {
        float cost = budget * fuelCost;

        if (budget == 1)
        {
            // With cash below the price nothing happens, and no message is shown.
            if (GameController.cashInfo >= 25)
            {
                // The ceiling keeps the result at or below full: fuel at 0.6 with budget 1 becomes
                // 0.85, but at 0.75 or more the purchase is refused and no cash is taken.
                if (GameController.fuelInfo < 0.75f)
                {
                    GameController.fuelInfo += cost;
                    GameController.cashInfo -= 25;
                }
                else
                {
                    tankFullText.SetActive(true);
                    // Invoke calls wait by name after two seconds, which hides the message again.
                    Invoke("wait", 2);
                }
            }
        }
        else if(budget == 2)
        {
            if (GameController.cashInfo >= 50)
            {
                if (GameController.fuelInfo < 0.5f)
                {
                    GameController.fuelInfo += cost;
                    GameController.cashInfo -= 50;
                }
                else
                {
                    tankFullText.SetActive(true);
                    Invoke("wait", 2);
                }
            }
        }
        else if(budget == 3)
        {
            if (GameController.cashInfo >= 100)
            {
                if (GameController.fuelInfo < 0.25f)
                {
                    GameController.fuelInfo += cost;
                    GameController.cashInfo -= 100;
                }
                else
                {
                    tankFullText.SetActive(true);
                    Invoke("wait", 2);
                }
            }
        }
        else if(budget == 4)
        {
            if (GameController.cashInfo >= 150)
            {
                if (GameController.fuelInfo < 0.15f)
                {
                    // Budget 4 does not use cost and sets the tank straight to full.
                    GameController.fuelInfo = 1f;
                    GameController.cashInfo -= 150;
                }
                else
                {
                    tankFullText.SetActive(true);
                    Invoke("wait", 2);
                }
            }
        }
    }

    void wait ()
    {
        tankFullText.SetActive(false);
    }

    public void fuelFillAd()
    {
        GameController.fuelInfo = 1f;
        fuelEmptyPanal.SetActive(false);
    }

}

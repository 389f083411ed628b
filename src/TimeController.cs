using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Leg timer: each leg gets time from the distance just found and counts it down.
/// </summary>
public class TimeController : MonoBehaviour
{
    public BusPointAssigner myBusPointAssigner;
    public DestinationPointAssignment myDestinationPointAssignment;
    public ButtonsController myButtonsController;
    public Text myTimeText;
    public float secondsPerUnit;

    void Update()
    {
        // turnPointController is true on the way to the pick-up stop, false on the way to the
        // destination.
        if (GameController.calculateTime)
        {
            GameController.calculateTime = false;
            if (GameController.turnPointController)
            {
                GameController.timeInfo = myBusPointAssigner.distance * secondsPerUnit;
            }
            else
            {
                GameController.timeInfo = myDestinationPointAssignment.distance * secondsPerUnit;
            }
            StopMyCoroutine();
            StartCoroutine("CountDown");
        }
    }

    IEnumerator CountDown()
    {
        while (GameController.timeInfo > 0)
        {
            myTimeText.text = ((int)GameController.timeInfo).ToString();
            yield return new WaitForSeconds(1);
            GameController.timeInfo -= 1;
        }
        myTimeText.text = "0";
        myButtonsController.TimeOutPanalEnable();
    }

    public void StopMyCoroutine()
    {
        StopCoroutine("CountDown");
    }
}

/*
 * Each frame sets the shared turnPointController to true when assignBusPoint is set and to false
 * when assignDestinationPoint is set. If both flags are set, false wins, and if neither is set the
 * value stays as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointsTurnController : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        if (GameController.assignBusPoint == true)
        {
            GameController.turnPointController = true;
        }

        if (GameController.assignDestinationPoint == true)
        {
            GameController.turnPointController = false;
        }
    }
}

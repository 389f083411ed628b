/*
 * When the Player stays in this trigger and the dashboard shows zero speed, it hides the passenger
 * marker, shows a panel, holds the brakes, starts the passenger walking and sets
 * GameController.targetAchieved.
 */
using UnityEngine;

public class BusDetection : MonoBehaviour
{
    public GameObject emptyPanal;
    public RCC_CarControllerV3 myRCCController;
    public RCC_UIDashboardDisplay myDashboardDisplay;
    public Animator myPassengerAnimator;
    public GameObject myPassengerCylinder;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Speed is read by comparing the label's exact text, so any other label format never
            // matches.
            if (myDashboardDisplay.KMHLabel.text == "0\nKMH")
            {
                myPassengerCylinder.SetActive(false);
                emptyPanal.SetActive(true);
                myRCCController.brakeInput = myRCCController.brakeTorque;
                myPassengerAnimator.SetBool("walk", true);
                GameController.targetAchieved = true;
            }
        }

    }
}

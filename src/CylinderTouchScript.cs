using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pays the player when the bus stands still inside the stop cylinder.
/// </summary>
public class CylinderTouchScript : MonoBehaviour
{

    //class is for detecting the player touching the BusStopCylinder

    public GameObject myBus;
    public RCC_UIDashboardDisplay myRCC_UIDashboardDisplay;
    public CylinderEnableDisableController myCylinderController;

    public GameObject myEmptyPanal;
    public GameObject missionCompletePanal;
    public GameObject myPassengerCylinder;

    // Use this for initialization
    void Start()
    {
        myBus = FindObjectOfType<RCC_CarControllerV3>().gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    #region touch detection
    /// <summary>
    /// Called on every physics step while the bus is inside. Pays 30 cash once for the passenger
    /// picked up at the stop (targetAchieved).
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        // Being stationary is detected by matching the dashboard text exactly, so changing the
        // label format breaks this check.
        if (other.tag == "Player" && myRCC_UIDashboardDisplay.KMHLabel.text == "0\nKMH" && GameController.targetAchieved)
        {
            GameController.targetAchieved = false;
            myPassengerCylinder.SetActive(true);
            myCylinderController.CylinderCheck(GameController.turnPointController);
            myEmptyPanal.SetActive(false);
            GameController.cashInfo += 30;
            missionCompletePanal.SetActive(true);
            Ads_Script.current.ShowFullScreenAd();
        }

    }
    #endregion

}

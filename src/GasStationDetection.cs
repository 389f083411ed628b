/*
 * Opens the refuel panel and hides both pump markers when the player's vehicle is stopped inside
 * this trigger.
 */
using UnityEngine;

public class GasStationDetection : MonoBehaviour {

    bool canProceed;
    public DistanceCalculator myDistanceCalculator;
    public GameObject gasStationPanal;
    public GameObject detectPump1;
    public GameObject detectPump2;
    public RCC_CarControllerV3 myRCCController;
    public RCC_UIDashboardDisplay inputs;
    // Use this for initialization
    void Start () {
        myDistanceCalculator = FindObjectOfType<DistanceCalculator>();
    }

    private void OnTriggerStay(Collider other)
    {
        // Stopped means the dashboard label reads exactly 0 on one line and KMH on the next, and
        // the check repeats each physics step while that holds.
        if (other.tag == "Player" && inputs.KMHLabel.text == "0\nKMH")
        {
            gasStationPanal.SetActive(true);
            detectPump1.SetActive(false);
            detectPump2.SetActive(false);

        }
    }
}

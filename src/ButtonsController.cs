/*
 * Holds the UI button handlers. Paired methods each show or hide one panel, and LoadScene switches
 * scenes by build index. NewMissionBtn restarts a mission by clearing the shared static state in
 * GameController and running the street assignment again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonsController : MonoBehaviour {

    public GameObject myPausePanal;
    public GameObject myFuelEndPanal;
    public GameObject myGasStationPanal;
    public GameObject myMissionCompletePanal;
    public GameObject myPassengerHitPanal;
    public GameObject myTimeOutPanal;
    public TimeController myTimeController;
    public CylinderEnableDisableController myCylinderEnableDisableController;
    public StreetAssigner myStreetAssigner;

    public void LoadScene(int scene)
    {
        SceneManager.LoadScene(scene);
    }

    public void PauseBtnEnable()
    {
        myPausePanal.SetActive(true);
    }
    
    public void PauseBtnDisable()
    {
        myPausePanal.SetActive(false);
    }

    public void FuelEndPanalEnable()
    {
        myFuelEndPanal.SetActive(true);
    }

    public void FuelEndPanalDisable()
    {
        myFuelEndPanal.SetActive(false);
    }

    public void GasStationPanalEnable()
    {
        myGasStationPanal.SetActive(true);
    }

    public void GasStationPanalDisable()
    {
        myGasStationPanal.SetActive(false);
    }

    public void MissionCompletePanalEnable()
    {
        myMissionCompletePanal.SetActive(true);
    }

    public void MissionCompletePanalDisable()
    {
        myMissionCompletePanal.SetActive(false);
    }

    public void PassengerHitPanalEnable()
    {
        myPassengerHitPanal.SetActive(true);
    }

    public void PassengerHitPanalDisable()
    {
        myPassengerHitPanal.SetActive(false);
    }

    public void TimeOutPanalEnable()
    {
        myTimeOutPanal.SetActive(true);
    }

    public void TimeOutPanalDisable()
    {
        myTimeOutPanal.SetActive(false);
    }

    /// <summary>
    /// The order matters: the timer coroutine stops before Reset clears the statics, and
    /// StartingAssignment then picks new streets. Only after that is the cylinder set from
    /// turnPointController, which Reset has just made false, so the cylinder ends up active unless
    /// StartingAssignment sets the flag back to true.
    /// </summary>
    public void NewMissionBtn()
    {
        myTimeController.StopMyCoroutine();
        GameController.Reset();
        myStreetAssigner.StartingAssignment();
        myCylinderEnableDisableController.CylinderCheck(GameController.turnPointController);
    }
}

/*
 * Drives a mission's stages from the shared GameController.missionCounter, checked every frame.
 * Values 0 to 4 aim the direction arrow at the passenger with that index and have
 * MissionBusDoorTouch show only her. At 5 the destination cylinder appears and the arrow aims
 * there. At 6 the level-complete panel shows, the arrow is hidden and the counter resets. Any
 * other value changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionCounterController : MonoBehaviour
{
    public GameObject[] myHana;
    public GameObject destinationCylinder;
    public DirctionArrow myDirectionArrow;
    public GameObject myLevelCompletePanal;
    public MissionBusDoorTouch myMissionBusDoorTouch;

    void Start()
    {

    }

    void Update()
    {
        switch (GameController.missionCounter)
        {
            case 0:

                // AssignNewHana runs on every frame the counter stays at this value, so the other
                // passengers stay hidden.
                myDirectionArrow.target = myMissionBusDoorTouch.myHanas[0].transform;
                myMissionBusDoorTouch.AssignNewHana();
                break;
            case 1:

                myDirectionArrow.target = myMissionBusDoorTouch.myHanas[1].transform;
                myMissionBusDoorTouch.AssignNewHana();
                break;

            case 2:

                myDirectionArrow.target = myMissionBusDoorTouch.myHanas[2].transform;
                myMissionBusDoorTouch.AssignNewHana();
                break;

            case 3:
                myDirectionArrow.target = myMissionBusDoorTouch.myHanas[3].transform;
                myMissionBusDoorTouch.AssignNewHana();
                break;

            case 4:
                myDirectionArrow.target = myMissionBusDoorTouch.myHanas[4].transform;
                myMissionBusDoorTouch.AssignNewHana();
                break;

            case 5:
                destinationCylinder.SetActive(true);
                myDirectionArrow.target = destinationCylinder.transform;
                destinationCylinder.SetActive(true);
                break;

            case 6:
                myLevelCompletePanal.SetActive(true);
                // After this reset the next frame takes case 0, which points the now hidden arrow
                // at the first passenger again.
                GameController.missionCounter = 0;
                myDirectionArrow.gameObject.SetActive(false);
                break;
        }
    }
}

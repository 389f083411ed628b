/*
 * Each frame sets the shared missionCheck to the opposite of the current passenger's walk flag.
 * When a Hana-tagged collider enters this trigger while missionCheck is true, meaning she is not
 * walking, the hit panel is shown.
 */
using UnityEngine;

public class MissionHitScriptController : MonoBehaviour
{
    public MissionBusDoorTouch myMissionBusDoorTouch;
    public GameObject myHitPanal;

    void Start()
    {

    }

    void Update()
    {
        if (myMissionBusDoorTouch.myHana.GetComponent<Animator>().GetBool("walk") == true)
        {
            GameController.missionCheck = false;
        }
        else if (myMissionBusDoorTouch.myHana.GetComponent<Animator>().GetBool("walk") == false)
        {
            GameController.missionCheck = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hana") && GameController.missionCheck == true)
        {
            myHitPanal.SetActive(true);
        }
    }
}

/*
 * When any collider leaves this trigger, both pump detector objects are activated again.
 */
using UnityEngine;

public class PumpExitController : MonoBehaviour
{
    public GameObject detectPump1;
    public GameObject detectPump2;

    private void OnTriggerExit()
    {
        detectPump1.SetActive(true);
        detectPump2.SetActive(true);
    }


}

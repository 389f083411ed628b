/*
 * Closes the gas station panel by deactivating it when exitStation is called.
 */
using UnityEngine;

public class ExitGasPanal : MonoBehaviour {

    public GameObject gasStationPanal;

    // Use this for initialization
    public void exitStation ()
    {
        gasStationPanal.SetActive(false);
    }
}

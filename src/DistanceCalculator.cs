using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds up horizontal movement, which FuelController uses to burn fuel.
/// </summary>
public class DistanceCalculator : MonoBehaviour {

    public GameObject myBus;

    public float x1, x2, z1, z2,distanceCovered;
    float myCoveredFromReference;
    // Use this for initialization
    void Start () {
        x1 = myBus.transform.position.x;
        z1 = myBus.transform.position.z;
        StartCoroutine("busCoroutine");

    }
	
	// Update is called once per frame
	void FixedUpdate () {
        x2 = myBus.transform.position.x;
        z2 = myBus.transform.position.z;

        // Only X and Z count, so climbing adds nothing. Rounding keeps the total a whole number,
        // which FuelController's count relies on. Only what the distance from the reference grew
        // by since the last step is added, so each stretch counts once.
        float covered = Mathf.Round(Mathf.Sqrt(Mathf.Pow(x2 - x1, 2) + Mathf.Pow(z2 - z1, 2)));
        distanceCovered += covered - myCoveredFromReference;
        myCoveredFromReference = covered;
    }

    /// <summary>
    /// Moves the reference point every 0.1 s; each physics step in between measures from that
    /// point.
    /// </summary>
    IEnumerator busCoroutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            x1 = myBus.transform.position.x;
            z1 = myBus.transform.position.z;
            myCoveredFromReference = 0;
        }
    }
}

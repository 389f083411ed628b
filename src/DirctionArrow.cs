using UnityEngine;

/// <summary>
/// Keeps the guide arrow above the bus and turned along the line to the target.
/// </summary>
public class DirctionArrow : MonoBehaviour {

    public Transform myArrowPos;
    public Transform myCarPos;
    public Transform target;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The direction runs from the target to the arrow, so the forward axis points away from
        // the target. A null target throws here.
        transform.rotation = Quaternion.LookRotation(transform.position - target.position);
        UpdateArrowPos();
    }

    private void UpdateArrowPos()
    {
        // The arrow sits 4 units above the car.
        myArrowPos.position = new Vector3(myCarPos.position.x, myCarPos.position.y + 4,myCarPos.position.z);
    }
}
